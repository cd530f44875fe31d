/* Stand-in for FuncDll.dll, the native helper of Debug Tray (Windows handles of a process).
   Here a handle is an open file descriptor of the process, read from /proc/PID/fd; its Type is
   "File" ("Event" for an anon_inode) and its Data the link text. ClosePIDHandle closes the
   descriptor inside the process through gdb. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define TYPE_LEN 14
#define DATA_LEN 4096

struct handle { int value; char data[DATA_LEN]; };

static struct handle *list;
static int count, next;

int SetAsDebug(void)
{
    return 1;
}

void FreeHandleList(void)
{
    free(list);
    list = NULL;
    count = next = 0;
}

static int by_value(const void *a, const void *b)
{
    return ((const struct handle *)a)->value - ((const struct handle *)b)->value;
}

int GetHandleList(int pid)
{
    char path[64];
    struct dirent *entry;
    DIR *dir;

    FreeHandleList();
    snprintf(path, sizeof path, "/proc/%d/fd", pid);
    if ((dir = opendir(path)) == NULL)
        return 0;
    while ((entry = readdir(dir)) != NULL) {
        char link[96];
        ssize_t len;
        if (entry->d_name[0] == '.')
            continue;
        list = realloc(list, (count + 1) * sizeof *list);
        list[count].value = atoi(entry->d_name);
        snprintf(link, sizeof link, "%s/%s", path, entry->d_name);
        len = readlink(link, list[count].data, DATA_LEN - 1);
        list[count].data[len < 0 ? 0 : len] = 0;
        count++;
    }
    closedir(dir);
    qsort(list, count, sizeof *list, by_value);
    return 1;
}

/* Copies UTF-8 text into a UTF-16 buffer of size characters, the closing 0 included. */
static void to_utf16(const char *in, uint16_t *out, int size)
{
    const unsigned char *s = (const unsigned char *)in;
    int n = 0;
    while (*s && n < size - 1) {
        unsigned c = *s++;
        if (c >= 0xE0 && s[0] && s[1]) {
            c = ((c & 0x0F) << 12) | ((s[0] & 0x3F) << 6) | (s[1] & 0x3F);
            s += 2;
        } else if (c >= 0xC0 && s[0]) {
            c = ((c & 0x1F) << 6) | (s[0] & 0x3F);
            s += 1;
        }
        out[n++] = (uint16_t)c;
    }
    out[n] = 0;
}

int GetHandle(int pid, int *value, uint16_t *type, uint16_t *data)
{
    (void)pid;
    if (next >= count)
        return 0;
    *value = list[next].value;
    to_utf16(strncmp(list[next].data, "anon_inode:", 11) == 0 ? "Event" : "File", type, TYPE_LEN);
    to_utf16(list[next].data, data, DATA_LEN);
    next++;
    return 1;
}

void ClosePIDHandle(int handle, int pid)
{
    char command[128];
    snprintf(command, sizeof command,
             "gdb -p %d -batch -ex 'call (int)close(%d)' >/dev/null 2>&1", pid, handle);
    if (system(command) != 0)
        fprintf(stderr, "FuncDll: could not close handle %d of process %d\n", handle, pid);
}
