/*
 * Stand-in for Windows' user32.dll input functions, for running the program under Mono on Linux.
 * The X server named by DISPLAY is the host: low-level keyboard and mouse hooks are served by
 * polling the display, SetCursorPos warps the X pointer and mouse_event presses the left button
 * through XTest. Built as libuser32.so beside the program, where Mono finds DllImport("user32.dll").
 * It exports exactly the functions that src/Utils/NativeMethods.cs declares.
 */
#include <X11/XKBlib.h>
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

typedef intptr_t (*HOOKPROC)(int code, intptr_t wParam, void *lParam);

typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;

enum { WH_KEYBOARD_LL = 13, WH_MOUSE_LL = 14, MAX_HOOKS = 16 };
enum { WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105, WM_MOUSEMOVE = 0x200 };
enum { VK_LMENU = 0xA4, VK_RMENU = 0xA5, LLMHF_INJECTED = 1 };
enum { MOUSEEVENTF_LEFTDOWN = 2, MOUSEEVENTF_LEFTUP = 4 };

/* Every X call and the hook table are guarded by this lock; the procedures run outside it. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static struct { int id; HOOKPROC proc; } hooks[MAX_HOOKS];
static int polling;
static int warpX = -1, warpY = -1;

static Display *open_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static uint32_t virtual_key(KeySym sym)
{
    if (sym >= XK_a && sym <= XK_z)
        return 'A' + (uint32_t)(sym - XK_a);
    if ((sym >= XK_A && sym <= XK_Z) || (sym >= XK_0 && sym <= XK_9))
        return (uint32_t)sym;
    if (sym == XK_Alt_R || sym == XK_ISO_Level3_Shift)
        return VK_RMENU;
    if (sym == XK_Alt_L)
        return VK_LMENU;
    return 0;
}

static void call_hooks(int id, intptr_t message, void *data)
{
    HOOKPROC procs[MAX_HOOKS];
    int n = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HOOKS; i++)
        if (hooks[i].proc && hooks[i].id == id)
            procs[n++] = hooks[i].proc;
    pthread_mutex_unlock(&lock);
    for (int i = 0; i < n; i++)
        procs[i](0, message, data);
}

static void *poll_display(void *unused)
{
    char last[32], keys[32];
    int lastX = -1, lastY = -1, first = 1;
    (void)unused;
    for (;; first = 0, usleep(10000)) {
        struct { uint32_t vk; int down; } changes[256];
        int n = 0, x, y, rx, ry, active = 0;
        unsigned int mask;
        Window root, child;

        pthread_mutex_lock(&lock);
        for (int i = 0; i < MAX_HOOKS; i++)
            active |= hooks[i].proc != NULL;
        if (!active) {
            polling = 0;
            pthread_mutex_unlock(&lock);
            return NULL;
        }
        XQueryKeymap(display, keys);
        XQueryPointer(display, DefaultRootWindow(display), &root, &child, &x, &y, &rx, &ry, &mask);
        for (int code = 8; code < 256 && !first; code++) {
            int down = (keys[code / 8] >> (code % 8)) & 1;
            if (down == ((last[code / 8] >> (code % 8)) & 1))
                continue;
            changes[n].vk = virtual_key(XkbKeycodeToKeysym(display, (KeyCode)code, 0, 0));
            changes[n].down = down;
            n += changes[n].vk != 0;
        }
        int injected = x == warpX && y == warpY;
        pthread_mutex_unlock(&lock);
        memcpy(last, keys, sizeof last);

        for (int i = 0; i < n; i++) {
            KBDLLHOOKSTRUCT key = { changes[i].vk, 0, 0, 0, 0 };
            int alt = key.vkCode == VK_LMENU || key.vkCode == VK_RMENU;
            call_hooks(WH_KEYBOARD_LL, changes[i].down ? (alt ? WM_SYSKEYDOWN : WM_KEYDOWN) : (alt ? WM_SYSKEYUP : WM_KEYUP), &key);
        }
        if (!first && (x != lastX || y != lastY)) {
            MSLLHOOKSTRUCT move = { x, y, 0, injected ? LLMHF_INJECTED : 0, 0, 0 };
            call_hooks(WH_MOUSE_LL, WM_MOUSEMOVE, &move);
        }
        lastX = x;
        lastY = y;
    }
}

void *SetWindowsHookEx(int idHook, HOOKPROC proc, void *module, uint32_t threadId)
{
    void *handle = NULL;
    (void)module;
    (void)threadId;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_HOOKS && !handle && open_display(); i++) {
        if (!hooks[i].proc && (idHook == WH_KEYBOARD_LL || idHook == WH_MOUSE_LL)) {
            hooks[i].id = idHook;
            hooks[i].proc = proc;
            handle = (void *)(intptr_t)(i + 1);
        }
    }
    if (handle && !polling) {
        pthread_t thread;
        polling = pthread_create(&thread, NULL, poll_display, NULL) == 0;
        if (polling)
            pthread_detach(thread);
    }
    pthread_mutex_unlock(&lock);
    return handle;
}

int UnhookWindowsHookEx(void *handle)
{
    intptr_t i = (intptr_t)handle - 1;
    if (i < 0 || i >= MAX_HOOKS)
        return 0;
    pthread_mutex_lock(&lock);
    hooks[i].proc = NULL;
    pthread_mutex_unlock(&lock);
    return 1;
}

intptr_t CallNextHookEx(void *handle, int code, intptr_t wParam, void *lParam)
{
    (void)handle;
    (void)code;
    (void)wParam;
    (void)lParam;
    return 0;
}

int SetCursorPos(int x, int y)
{
    pthread_mutex_lock(&lock);
    Display *d = open_display();
    if (d) {
        XWarpPointer(d, None, DefaultRootWindow(d), 0, 0, 0, 0, x, y);
        XFlush(d);
        warpX = x;
        warpY = y;
    }
    pthread_mutex_unlock(&lock);
    return d != NULL;
}

void mouse_event(uint32_t flags, int dx, int dy, uint32_t data, uintptr_t extra)
{
    (void)dx;
    (void)dy;
    (void)data;
    (void)extra;
    pthread_mutex_lock(&lock);
    Display *d = open_display();
    if (d && (flags & MOUSEEVENTF_LEFTDOWN))
        XTestFakeButtonEvent(d, Button1, True, CurrentTime);
    if (d && (flags & MOUSEEVENTF_LEFTUP))
        XTestFakeButtonEvent(d, Button1, False, CurrentTime);
    if (d)
        XFlush(d);
    pthread_mutex_unlock(&lock);
}
