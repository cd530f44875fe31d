/* Stand-in for FuncDll.dll, the native helper of Debug Tray (Windows handles of a process).
   Here a handle is an open file descriptor of the process, read from /proc/PID/fd; its Type is
   "File" ("Event" for an anon_inode) and its Data the link text. ClosePIDHandle closes the
   descriptor inside the process: on x86-64 by running a close system call in it through ptrace
   (gdb's inferior calls fail on processors with AMX state), elsewhere through gdb. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#if defined(__x86_64__)
#include <sys/ptrace.h>
#include <sys/syscall.h>
#include <sys/user.h>
#include <sys/wait.h>
#endif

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

#if defined(__x86_64__)
/* Makes the instruction at the stopped process's pc a syscall for one step, with close(handle) in
   its general registers, then puts code and registers back; an interrupted system call restarts
   as before. Returns 0 when close succeeded. */
static int close_inside(int pid, int handle)
{
    struct user_regs_struct saved, regs;
    long code;
    int status;

    if (ptrace(PTRACE_ATTACH, pid, 0, 0) != 0 || waitpid(pid, &status, 0) != pid)
        return 1;
    ptrace(PTRACE_GETREGS, pid, 0, &saved);
    regs = saved;
    regs.rax = SYS_close;
    regs.rdi = handle;
    regs.orig_rax = -1;
    code = ptrace(PTRACE_PEEKTEXT, pid, saved.rip, 0);
    ptrace(PTRACE_POKETEXT, pid, saved.rip, (code & ~0xffffL) | 0x050f);
    ptrace(PTRACE_SETREGS, pid, 0, &regs);
    ptrace(PTRACE_SINGLESTEP, pid, 0, 0);
    waitpid(pid, &status, 0);
    ptrace(PTRACE_GETREGS, pid, 0, &regs);
    ptrace(PTRACE_POKETEXT, pid, saved.rip, code);
    ptrace(PTRACE_SETREGS, pid, 0, &saved);
    ptrace(PTRACE_DETACH, pid, 0, 0);
    return regs.rax != 0;
}
#endif

void ClosePIDHandle(int handle, int pid)
{
#if defined(__x86_64__)
    /* A helper process traces, so that the stops are not reported to this one, which may be
       the monitored process's parent. */
    int status = 1;
    pid_t helper = fork();
    if (helper == 0)
        _exit(close_inside(pid, handle));
    if (helper > 0)
        waitpid(helper, &status, 0);
    if (status != 0)
#else
    char command[128];
    snprintf(command, sizeof command,
             "gdb -p %d -batch -ex 'call (int)close(%d)' >/dev/null 2>&1", pid, handle);
    if (system(command) != 0)
#endif
        fprintf(stderr, "FuncDll: could not close handle %d of process %d\n", handle, pid);
}
