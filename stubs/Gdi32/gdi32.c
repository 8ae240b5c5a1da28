/* Stand-in for the Windows GDI library (gdi32.dll) that the GDI drawing control calls: pens and
 * brushes are kept as records and selected into device contexts; there is no Windows device to
 * draw on here, so the line and polygon calls only move the current position. */
#include <stdlib.h>

typedef struct { int kind, style, width, color; } GdiObject;   /* kind 1 pen, 2 brush */
typedef struct { void *hdc; GdiObject *pen, *brush; int x, y; } DeviceContext;
typedef struct { int x, y; } POINT;

static DeviceContext contexts[64];

static DeviceContext *context(void *hdc)
{
    int i, free_slot = -1;
    for (i = 0; i < 64; i++) {
        if (contexts[i].hdc == hdc) return &contexts[i];
        if (free_slot < 0 && contexts[i].hdc == 0) free_slot = i;
    }
    if (free_slot < 0) free_slot = 0;
    contexts[free_slot].hdc = hdc;
    contexts[free_slot].pen = contexts[free_slot].brush = 0;
    return &contexts[free_slot];
}

static void *create(int kind, int style, int width, int color)
{
    GdiObject *o = calloc(1, sizeof(GdiObject));
    o->kind = kind; o->style = style; o->width = width; o->color = color;
    return o;
}

void *CreatePen(int style, int width, int color) { return create(1, style, width, color); }
void *CreateSolidBrush(int color) { return create(2, 0, 0, color); }

void *SelectObject(void *hdc, void *object)
{
    DeviceContext *dc = context(hdc);
    GdiObject *o = object, *previous;
    if (o == 0) return 0;
    if (o->kind == 1) { previous = dc->pen; dc->pen = o; }
    else { previous = dc->brush; dc->brush = o; }
    return previous;
}

int DeleteObject(void *object)
{
    int i;
    if (object == 0) return 0;
    for (i = 0; i < 64; i++) {
        if (contexts[i].pen == object) contexts[i].pen = 0;
        if (contexts[i].brush == object) contexts[i].brush = 0;
    }
    free(object);
    return 1;
}

int MoveToEx(void *hdc, int x, int y, POINT *previous)
{
    DeviceContext *dc = context(hdc);
    if (previous) { previous->x = dc->x; previous->y = dc->y; }
    dc->x = x; dc->y = y;
    return 1;
}

int LineTo(void *hdc, int x, int y)
{
    DeviceContext *dc = context(hdc);
    dc->x = x; dc->y = y;
    return 1;
}

int Polygon(void *hdc, const POINT *points, int count)
{
    return hdc != 0 && points != 0 && count >= 2;
}
