/*
 * Stand-in for "NativeUtils.dll", the native helper whose BringWndToForeground(HWND) FrameworkUI
 * InitFrameworkUI calls to bring the main window to the front when a second launch selects a
 * page. Under Mono a form's handle is an X11 window: this raises the top-level window that holds
 * it and gives that window the input focus, through libX11 loaded at run time. Returns 0 when
 * there is no display or no such window.
 */
#include <dlfcn.h>
#include <stdlib.h>

typedef unsigned long Window;
typedef void Display;

int BringWndToForeground(void *hWnd)
{
    void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
    if (x11 == NULL || hWnd == NULL) {
        return 0;
    }
    Display *(*openDisplay)(const char *) = dlsym(x11, "XOpenDisplay");
    int (*queryTree)(Display *, Window, Window *, Window *, Window **, unsigned int *) = dlsym(x11, "XQueryTree");
    int (*raiseWindow)(Display *, Window) = dlsym(x11, "XRaiseWindow");
    int (*setInputFocus)(Display *, Window, int, unsigned long) = dlsym(x11, "XSetInputFocus");
    int (*xfree)(void *) = dlsym(x11, "XFree");
    int (*closeDisplay)(Display *) = dlsym(x11, "XCloseDisplay");
    Display *display = openDisplay(NULL);
    if (display == NULL) {
        return 0;
    }
    /* Climb to the child of the root window: the frame a window manager put around the form,
       or the form's own top-level window. */
    Window window = (Window)hWnd, root, parent, *children;
    unsigned int count;
    int found = 0;
    while (queryTree(display, window, &root, &parent, &children, &count)) {
        found = 1;
        if (children != NULL) {
            xfree(children);
        }
        if (parent == root) {
            break;
        }
        window = parent;
    }
    if (found) {
        raiseWindow(display, window);
        setInputFocus(display, window, 2 /* RevertToParent */, 0 /* CurrentTime */);
    }
    closeDisplay(display);
    return found;
}
