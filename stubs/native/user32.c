/* Stand-in for user32.dll and imm32.dll: there are no other windows (FindWindow finds only those OPE_NATIVE_WINDOWS names), messages go nowhere, hooks are not installed. */
#include "native.h"

#include <stdlib.h>
#include <string.h>

/* Not exported, as no code calls it: GetAsyncKeyState. */

typedef struct {
    int32_t left, top, right, bottom;
} RECT;

typedef struct {
    int32_t x, y;
} POINT;

typedef struct {
    uintptr_t dwData;
    uint32_t cbData;
    void *lpData;
} COPYDATASTRUCT;

#define WM_COPYDATA 0x004A

static void log_message(const char *what, intptr_t hwnd, uint32_t msg, intptr_t wp, intptr_t lp)
{
    if (msg == WM_COPYDATA && lp) {
        const COPYDATASTRUCT *cds = (const COPYDATASTRUCT *)lp;
        native_log("%s hwnd=0x%lx msg=0x%x wParam=0x%lx lParam=0x%lx dwData=0x%lx cbData=%u", what, (long)hwnd, msg,
                   (long)wp, (long)lp, (unsigned long)cds->dwData, cds->cbData);
    } else {
        native_log("%s hwnd=0x%lx msg=0x%x wParam=0x%lx lParam=0x%lx", what, (long)hwnd, msg, (long)wp, (long)lp);
    }
}

EXPORT intptr_t SendMessageW(intptr_t hwnd, uint32_t msg, intptr_t wp, intptr_t lp)
{
    log_message("SendMessage", hwnd, msg, wp, lp);
    return 0;
}

EXPORT intptr_t PostMessageW(intptr_t hwnd, uint32_t msg, intptr_t wp, intptr_t lp)
{
    log_message("PostMessage", hwnd, msg, wp, lp);
    return 0;
}

/*
 * Only the windows whose titles OPE_NATIVE_WINDOWS lists ('|' between titles) are found, as made-up
 * handles 0x10001, 0x10002, ... in list order: how a run stands in for a program outside the project
 * (the voice manager OpeFocus speaks through). Each call is logged.
 */
EXPORT intptr_t FindWindow(const u16 *cls, const u16 *title)
{
    const char *list = getenv("OPE_NATIVE_WINDOWS");
    char *c = cls ? w_to_utf8(cls, w_len(cls), NULL) : NULL, *t = title ? w_to_utf8(title, w_len(title), NULL) : NULL;
    intptr_t hwnd = 0;
    if (list && t) {
        size_t n = strlen(t);
        for (int i = 1; *list; i++) {
            const char *end = strchr(list, '|');
            size_t len = end ? (size_t)(end - list) : strlen(list);
            if (len == n && memcmp(list, t, n) == 0) {
                hwnd = 0x10000 + i;
                break;
            }
            list += len + (end ? 1 : 0);
        }
    }
    native_log("FindWindow class=%s title=%s -> 0x%lx", c ? c : "", t ? t : "", (long)hwnd);
    free(c);
    free(t);
    return hwnd;
}

EXPORT int IsWindow(intptr_t hwnd)
{
    (void)hwnd;
    return 0;
}

EXPORT int IsWindowVisible(intptr_t hwnd)
{
    (void)hwnd;
    return 0;
}

EXPORT int IsIconic(intptr_t hwnd)
{
    (void)hwnd;
    return 0;
}

EXPORT int ShowWindowAsync(intptr_t hwnd, int cmd)
{
    (void)hwnd, (void)cmd;
    return 0;
}

EXPORT int SetForegroundWindow(intptr_t hwnd)
{
    (void)hwnd;
    return 0;
}

EXPORT intptr_t GetForegroundWindow(void)
{
    return 0;
}

EXPORT intptr_t WindowFromPoint(POINT pt)
{
    (void)pt;
    return 0;
}

EXPORT intptr_t GetAncestor(intptr_t hwnd, uint32_t flags)
{
    (void)hwnd, (void)flags;
    return 0;
}

EXPORT int GetWindowRect(intptr_t hwnd, RECT *rc)
{
    (void)hwnd;
    if (rc)
        memset(rc, 0, sizeof *rc);
    return 0;
}

/* Real: the overlap of two rectangles, or an empty one (and 0) when they do not overlap. */
EXPORT int IntersectRect(RECT *dst, const RECT *a, const RECT *b)
{
    RECT r;
    r.left = a->left > b->left ? a->left : b->left;
    r.top = a->top > b->top ? a->top : b->top;
    r.right = a->right < b->right ? a->right : b->right;
    r.bottom = a->bottom < b->bottom ? a->bottom : b->bottom;
    if (r.left >= r.right || r.top >= r.bottom) {
        memset(dst, 0, sizeof *dst);
        return 0;
    }
    *dst = r;
    return 1;
}

EXPORT int GetWindowLong(intptr_t hwnd, int index)
{
    (void)hwnd, (void)index;
    return 0;
}

EXPORT int SetWindowLong(intptr_t hwnd, int index, int value)
{
    (void)hwnd, (void)index, (void)value;
    return 0;
}

EXPORT int GetClassName(intptr_t hwnd, u16 *buf, int max)
{
    (void)hwnd;
    if (buf && max > 0)
        buf[0] = 0;
    return 0;
}

EXPORT int GetWindowText(intptr_t hwnd, u16 *buf, int max)
{
    (void)hwnd;
    if (buf && max > 0)
        buf[0] = 0;
    return 0;
}

/* No top-level windows to visit, so the callback is never called. */
EXPORT int EnumWindows(void *callback, intptr_t lp)
{
    (void)callback, (void)lp;
    return 1;
}

EXPORT uint32_t GetWindowThreadProcessId(intptr_t hwnd, uint32_t *pid)
{
    (void)hwnd;
    if (pid)
        *pid = 0;
    return 0;
}

EXPORT int AttachThreadInput(uint32_t from, uint32_t to, int attach)
{
    (void)from, (void)to, (void)attach;
    return 0;
}

/* Fails without touching pv: one C# overload passes a number in its place, not a pointer. */
EXPORT int SystemParametersInfoW(uint32_t action, uint32_t param, void *pv, uint32_t ini)
{
    (void)action, (void)param, (void)pv, (void)ini;
    return 0;
}

EXPORT int SetWindowsHookEx(int id, void *proc, intptr_t module, int thread)
{
    (void)id, (void)proc, (void)module, (void)thread;
    return 0;
}

EXPORT int UnhookWindowsHookEx(int hook)
{
    (void)hook;
    return 0;
}

EXPORT int CallNextHookEx(int hook, int code, intptr_t wp, intptr_t lp)
{
    (void)hook, (void)code, (void)wp, (void)lp;
    return 0;
}

EXPORT intptr_t SetScrollPos(intptr_t hwnd, int bar, int pos, int redraw)
{
    (void)hwnd, (void)bar, (void)pos, (void)redraw;
    return 0;
}

EXPORT int GetScrollPos(intptr_t hwnd, int bar)
{
    (void)hwnd, (void)bar;
    return 0;
}

/* Injected input is not delivered anywhere; each call is logged so a run can see what was sent. */
EXPORT void keybd_event(uint8_t vk, uint8_t scan, uint32_t flags, uintptr_t extra)
{
    (void)extra;
    native_log("keybd_event vk=0x%x scan=0x%x flags=0x%x", vk, scan, flags);
}

EXPORT void mouse_event(uint32_t flags, int32_t dx, int32_t dy, int32_t data, uintptr_t extra)
{
    (void)extra;
    native_log("mouse_event flags=0x%x dx=%d dy=%d data=%d", flags, dx, dy, data);
}

EXPORT int SetCursorPos(int x, int y)
{
    native_log("SetCursorPos x=%d y=%d", x, y);
    return 1;
}

/* Windows are not moved; the request is logged. */
EXPORT int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, uint32_t flags)
{
    native_log("SetWindowPos hwnd=0x%lx after=%ld x=%d y=%d cx=%d cy=%d flags=0x%x", (long)hwnd, (long)after, x, y, cx, cy, flags);
    return 0;
}

EXPORT int SetLayeredWindowAttributes(intptr_t hwnd, uint32_t key, uint8_t alpha, uint32_t flags)
{
    (void)hwnd, (void)key, (void)alpha, (void)flags;
    return 0;
}

/* imm32: there is no IME window. */
EXPORT intptr_t ImmGetDefaultIMEWnd(intptr_t hwnd)
{
    (void)hwnd;
    return 0;
}
