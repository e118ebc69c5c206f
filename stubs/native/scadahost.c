/* Stand-in for the SCADA host's windows (the SCADA program itself is not on this machine): a
 * window of class MicroScanV5 and a tray window of class Tray32WndClass on the X display. It
 * exits when either gets the registered message APPCLOSE (a ClientMessage of that atom). */
#include <stdio.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

static Window make(Display *d, const char *cls, const char *title, int x)
{
    Window w = XCreateSimpleWindow(d, DefaultRootWindow(d), x, 400, 200, 60, 1, 0, 0xffffff);
    XClassHint hint = { (char *)cls, (char *)cls };
    XSetClassHint(d, w, &hint);
    XStoreName(d, w, title);
    XMapWindow(d, w);
    return w;
}

int main(void)
{
    Display *d = XOpenDisplay(NULL);
    if (!d) { fprintf(stderr, "scadahost: no X display\n"); return 1; }
    Atom close = XInternAtom(d, "APPCLOSE", False);
    make(d, "MicroScanV5", "Microscan", 600);
    make(d, "Tray32WndClass", "Microscan Tray", 820);
    XFlush(d);
    printf("scadahost: windows MicroScanV5 and Tray32WndClass up\n");
    fflush(stdout);
    for (;;) {
        XEvent e;
        XNextEvent(d, &e);
        if (e.type == ClientMessage && e.xclient.message_type == close) {
            printf("scadahost: APPCLOSE received, closing\n");
            break;
        }
    }
    XCloseDisplay(d);
    return 0;
}
