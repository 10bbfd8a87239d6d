/* Stand-in for gdi32.dll's rectangle regions (CreateRectRgn, CombineRgn with RGN_DIFF, DeleteObject) and user32.dll's
   SetWindowRgn, as OpeFocus shapes its ring window: a region is a rectangle less at most one hole. Windows are not
   reshaped; SetWindowRgn logs the region asked for. */
#include "native.h"

#include <stdlib.h>

#define RGN_DIFF 4
#define COMPLEXREGION 3

typedef struct {
    int left, top, right, bottom;
    int hleft, htop, hright, hbottom;
} Rgn;

EXPORT intptr_t CreateRectRgn(int left, int top, int right, int bottom)
{
    Rgn *r = calloc(1, sizeof *r);
    if (r) {
        r->left = left, r->top = top, r->right = right, r->bottom = bottom;
    }
    return (intptr_t)r;
}

/* RGN_DIFF only (the one mode called): dst becomes src1 with src2's rectangle as its hole. */
EXPORT int CombineRgn(intptr_t dst, intptr_t src1, intptr_t src2, int mode)
{
    Rgn *d = (Rgn *)dst, *a = (Rgn *)src1, *b = (Rgn *)src2;
    if (!d || !a || !b || mode != RGN_DIFF)
        return 0;
    *d = *a;
    d->hleft = b->left, d->htop = b->top, d->hright = b->right, d->hbottom = b->bottom;
    return COMPLEXREGION;
}

/* The window owns the region afterwards, as on Windows. */
EXPORT int SetWindowRgn(intptr_t hwnd, intptr_t rgn, int redraw)
{
    Rgn *r = (Rgn *)rgn;
    (void)redraw;
    if (r)
        native_log("SetWindowRgn hwnd=0x%lx rgn=(%d,%d,%d,%d) hole=(%d,%d,%d,%d)", (long)hwnd, r->left, r->top, r->right,
                   r->bottom, r->hleft, r->htop, r->hright, r->hbottom);
    return 1;
}

EXPORT int DeleteObject(intptr_t obj)
{
    free((Rgn *)obj);
    return 1;
}
