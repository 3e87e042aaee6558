/* Stand-in for Windows' user32.dll on Linux: the five functions that
   ScreenDetection.FullScreen imports, answered from the X server named by DISPLAY. */
#include <string.h>
#include <X11/Xlib.h>

typedef struct { int Left, Top, Right, Bottom; } RECT;

static Display *display(void)
{
    static Display *dpy;
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    return dpy;
}

Window GetDesktopWindow(void)
{
    return display() ? DefaultRootWindow(display()) : 0;
}

/* X has no shell window */
Window GetShellWindow(void)
{
    return 0;
}

/* the top-level window that holds the focus, or under the pointer when the focus is PointerRoot */
Window GetForegroundWindow(void)
{
    Window root, parent, *children, window = 0;
    unsigned int count;
    int revert, x, y;
    if (!display())
        return 0;
    XGetInputFocus(display(), &window, &revert);
    if (window == PointerRoot)
        XQueryPointer(display(), DefaultRootWindow(display()), &root, &window, &x, &y, &x, &y, &count);
    while (window != None && XQueryTree(display(), window, &root, &parent, &children, &count)) {
        if (children)
            XFree(children);
        if (parent == root)
            return window;
        window = parent;
    }
    return 0;
}

int GetWindowRect(Window window, RECT *rc)
{
    XWindowAttributes attributes;
    Window child;
    int x, y;
    if (!display() || !XGetWindowAttributes(display(), window, &attributes)
        || !XTranslateCoordinates(display(), window, attributes.root, 0, 0, &x, &y, &child))
        return 0;
    rc->Left = x - attributes.border_width;
    rc->Top = y - attributes.border_width;
    rc->Right = x + attributes.width + attributes.border_width;
    rc->Bottom = y + attributes.height + attributes.border_width;
    return 1;
}

int GetWindowText(Window window, char *text, int count)
{
    char *name = NULL;
    int length = 0;
    if (display() && count > 0 && XFetchName(display(), window, &name)) {
        strncpy(text, name, count - 1);
        text[count - 1] = '\0';
        length = strlen(text);
        XFree(name);
    }
    return length;
}
