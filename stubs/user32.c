/* Stand-in for user32.dll, the parts Debug Tray calls: the work area (SystemParametersInfo with
   SPI_GETWORKAREA / SPI_SETWORKAREA) and SetForegroundWindow. The work area is the X display's
   whole size until SPI_SETWORKAREA sets another in this process. */
#include <X11/Xlib.h>

#define SPI_SETWORKAREA 47
#define SPI_GETWORKAREA 48

struct rect { int left, top, right, bottom; };

static struct rect work_area;
static int work_area_set;

int SystemParametersInfo(int action, int param, struct rect *value, int win_ini)
{
    (void)param;
    (void)win_ini;
    if (action == SPI_SETWORKAREA) {
        work_area = *value;
        work_area_set = 1;
        return 1;
    }
    if (action != SPI_GETWORKAREA)
        return 0;
    if (!work_area_set) {
        Display *display = XOpenDisplay(NULL);
        if (display == NULL)
            return 0;
        work_area.left = work_area.top = 0;
        work_area.right = DisplayWidth(display, DefaultScreen(display));
        work_area.bottom = DisplayHeight(display, DefaultScreen(display));
        XCloseDisplay(display);
    }
    *value = work_area;
    return 1;
}

int SetForegroundWindow(void *window)
{
    (void)window;
    return 1;
}
