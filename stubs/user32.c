/*
 * Stand-in for Windows' user32.dll under Mono (X11): only the two calls that
 * Pdd.common.ShowMsg makes. Mono loads it as libuser32.so, from beside the
 * program or from LD_LIBRARY_PATH.
 *   FindWindow(class, title): the first window whose _NET_WM_NAME (or WM_NAME)
 *     is title (UTF-8), or 0.
 *   EndDialog(hwnd, result): asks that window to close, as the window
 *     manager's close button does (WM_DELETE_WINDOW).
 * Build: gcc -shared -fPIC -o libuser32.so user32.c -lX11
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <stdint.h>
#include <string.h>

static int has_title(Display *dpy, Window w, const char *title)
{
    Atom type;
    int format, same = 0;
    unsigned long count, after;
    unsigned char *name = NULL;
    Atom props[2] = { XInternAtom(dpy, "_NET_WM_NAME", False), XA_WM_NAME };
    for (int i = 0; i < 2 && !same; i++) {
        if (XGetWindowProperty(dpy, w, props[i], 0, 1024, False, AnyPropertyType, &type, &format,
                               &count, &after, &name) == Success && name) {
            same = strcmp((char *)name, title) == 0;
            XFree(name);
            name = NULL;
        }
    }
    return same;
}

static Window find_in(Display *dpy, Window parent, const char *title)
{
    Window root, up, *children = NULL, found = 0;
    unsigned int count = 0;
    if (!XQueryTree(dpy, parent, &root, &up, &children, &count))
        return 0;
    for (unsigned int i = 0; i < count && !found; i++)
        found = has_title(dpy, children[i], title) ? children[i] : find_in(dpy, children[i], title);
    if (children)
        XFree(children);
    return found;
}

intptr_t FindWindow(const char *class_name, const char *title)
{
    (void)class_name;
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy || !title)
        return 0;
    Window found = find_in(dpy, DefaultRootWindow(dpy), title);
    XCloseDisplay(dpy);
    return (intptr_t)found;
}

int EndDialog(intptr_t hwnd, intptr_t *result)
{
    Display *dpy = XOpenDisplay(NULL);
    if (!dpy)
        return 0;
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "WM_PROTOCOLS", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = XInternAtom(dpy, "WM_DELETE_WINDOW", False);
    ev.xclient.data.l[1] = CurrentTime;
    XSendEvent(dpy, (Window)hwnd, False, NoEventMask, &ev);
    XCloseDisplay(dpy);
    if (result)
        *result = 0;
    return 1;
}
