/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the view behind IEViewer and
 * IEImage. It holds a bitmap (its own, another view's or an image list's), the zoom and scroll a
 * window of the given bounds would show it with, the selection (polygons in bitmap coordinates,
 * a stack of saved ones), the state saved to and loaded from streams, the layers, the pixel calls
 * and the print-preview and dialog parameters' files. Nothing is painted: the view has no window;
 * the events go to the callbacks the viewer registers. */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <math.h>

typedef struct { int n; IEPoint *p; } poly;
typedef struct { int n; poly *pg; } selection;

typedef struct view {
    ie_bmp *own, *extb;
    uint64_t extv;
    int cw, ch, vx, vy;
    double zx, zy;
    selection sel, *saved;
    int nsaved, open; /* open: a polygon is being built with AddSelPoint */
    uint64_t *ly;
    int nly, cur;
} view;

#define V(h) ((view *)(uintptr_t)(h))
#define FLAG(h, k) ie_geti(k, h, 0, 0)

static void call0(uint64_t h, const char *k) { void (*f)(void) = ie_getp(k, h, 0, 0); if (f) f(); }
static void call1(uint64_t h, const char *k, int a) { void (*f)(int32_t) = ie_getp(k, h, 0, 0); if (f) f(a); }

ie_bmp *ie_view_bmp(uint64_t h)
{
    view *v = V(h);
    return !v ? NULL : v->extv ? ie_view_bmp(v->extv) : v->extb ? v->extb : v->own;
}

/* ---- layers: layer 0 is the background image ---- */
static int add_layer(uint64_t h, int kind, int w, int ht)
{
    view *v = V(h);
    uint64_t l = ie_newh();
    v->ly = realloc(v->ly, (size_t)(v->nly + 1) * sizeof *v->ly);
    v->ly[v->nly] = l;
    ie_seti("tielayerkind", l, 0, 0, kind);
    ie_setp("tielayerview", l, 0, 0, v);
    ie_seti("tielayerwidth", l, 0, 0, w);
    ie_seti("tielayerheight", l, 0, 0, ht);
    ie_seti("tielayervisible", l, 0, 0, 1);
    ie_seti("tielayerselectable", l, 0, 0, 1);
    ie_setd("tielayeropacity", l, 0, 0, 1.0);
    return v->cur = v->nly++;
}

IEAPI int32_t TImageEnViewLayersAdd(uint64_t h, int32_t kind)
{
    ie_bmp *b = ie_view_bmp(h);
    return add_layer(h, kind, kind == 0 && b ? b->w : 100, kind == 0 && b ? b->h : 100);
}

IEAPI int32_t TImageEnViewLayersAdd5(uint64_t h, int32_t shape, int32_t x, int32_t y, int32_t w, int32_t ht)
{
    int i = add_layer(h, 1, w, ht);
    ie_seti("tieshapelayershape", V(h)->ly[i], 0, 0, shape);
    ie_seti("tielayerposx", V(h)->ly[i], 0, 0, x);
    ie_seti("tielayerposy", V(h)->ly[i], 0, 0, y);
    return i;
}

IEAPI int32_t TImageEnViewLayersGetCount(uint64_t h) { return h ? V(h)->nly : 0; }
IEAPI int32_t TImageEnViewLayersGetCurrent(uint64_t h) { return h ? V(h)->cur : -1; }
IEAPI void TImageEnViewLayersSetCurrent(uint64_t h, int32_t i) { if (h && i >= 0 && i < V(h)->nly) V(h)->cur = i; }
IEAPI uint64_t TImageEnViewGetLayer(uint64_t h, int32_t i) { return h && i >= 0 && i < V(h)->nly ? V(h)->ly[i] : 0; }
IEAPI int32_t TIELayerKind(uint64_t l) { return (int32_t)ie_geti("tielayerkind", l, 0, 0); }

IEAPI int32_t TIELayerGetIndex(uint64_t l)
{
    view *v = ie_getp("tielayerview", l, 0, 0);
    for (int i = 0; v && i < v->nly; i++) if (v->ly[i] == l) return i;
    return -1;
}

IEAPI void TImageEnViewLayersRemove(uint64_t h, int32_t i)
{
    view *v = V(h);
    if (!v || i <= 0 || i >= v->nly) return;
    memmove(v->ly + i, v->ly + i + 1, (size_t)(v->nly - i - 1) * sizeof *v->ly);
    if (v->cur >= --v->nly) v->cur = v->nly - 1;
}

IEAPI void TImageEnViewLayersClear(uint64_t h) { if (h) { V(h)->nly = 1; V(h)->cur = 0; } }

/* ---- zoom and scroll, as a window of the bounds would show the bitmap ---- */
static int ext(uint64_t h, int y) { ie_bmp *b = ie_view_bmp(h); return b ? (int)floor((y ? b->h * V(h)->zy : b->w * V(h)->zx) / 100 + 0.5) : 0; }
static int off(uint64_t h, int y) { int e = ext(h, y), c = y ? V(h)->ch : V(h)->cw; return FLAG(h, "timageenviewcenter") && e < c ? (c - e) / 2 : 0; }

IEAPI int32_t TImageEnViewExtentX(uint64_t h) { return h ? ext(h, 0) : 0; }
IEAPI int32_t TImageEnViewExtentY(uint64_t h) { return h ? ext(h, 1) : 0; }
IEAPI int32_t TImageEnViewOffsetX(uint64_t h) { return h ? off(h, 0) : 0; }
IEAPI int32_t TImageEnViewOffsetY(uint64_t h) { return h ? off(h, 1) : 0; }

static void scroll(uint64_t h, int x, int y, int what)
{
    view *v = V(h);
    int mx = ext(h, 0) - v->cw, my = ext(h, 1) - v->ch;
    v->vx = x < 0 || mx <= 0 ? 0 : x > mx ? mx : x;
    v->vy = y < 0 || my <= 0 ? 0 : y > my ? my : y;
    call1(h, "timageenviewonviewchange", what);
}

static void zoom(uint64_t h, double zx, double zy, int vx, int vy)
{
    if (zx <= 0 || zy <= 0) return;
    V(h)->zx = zx; V(h)->zy = zy;
    scroll(h, vx, vy, 1);
}

IEAPI double TImageEnViewGetZoom(uint64_t h, int32_t t) { return !h ? 0 : t == 2 ? V(h)->zy : V(h)->zx; }

IEAPI void TImageEnViewSetZoom(uint64_t h, double z, int32_t t)
{
    if (h) zoom(h, t == 2 ? V(h)->zx : z, t == 1 ? V(h)->zy : z, V(h)->vx, V(h)->vy);
}

IEAPI int32_t TImageEnViewXScr2Bmp(uint64_t h, int32_t x) { return h ? (int)floor((x - off(h, 0) + V(h)->vx) * 100 / V(h)->zx) : 0; }
IEAPI int32_t TImageEnViewYScr2Bmp(uint64_t h, int32_t y) { return h ? (int)floor((y - off(h, 1) + V(h)->vy) * 100 / V(h)->zy) : 0; }
IEAPI int32_t TImageEnViewXBmp2Scr(uint64_t h, int32_t x) { return h ? (int)floor(x * V(h)->zx / 100 + 0.5) - V(h)->vx + off(h, 0) : 0; }
IEAPI int32_t TImageEnViewYBmp2Scr(uint64_t h, int32_t y) { return h ? (int)floor(y * V(h)->zy / 100 + 0.5) - V(h)->vy + off(h, 1) : 0; }

IEAPI void TImageEnViewSetViewX(uint64_t h, int32_t x) { if (h) scroll(h, x, V(h)->vy, 0); }
IEAPI void TImageEnViewSetViewY(uint64_t h, int32_t y) { if (h) scroll(h, V(h)->vx, y, 0); }
IEAPI int32_t TImageEnViewGetViewX(uint64_t h) { return h ? V(h)->vx : 0; }
IEAPI int32_t TImageEnViewGetViewY(uint64_t h) { return h ? V(h)->vy : 0; }
IEAPI void TImageEnViewSetViewXYSmooth(uint64_t h, int32_t x, int32_t y) { if (h) scroll(h, x, y, 0); }
IEAPI void TImageEnViewCenterImage(uint64_t h) { if (h) scroll(h, (ext(h, 0) - V(h)->cw) / 2, (ext(h, 1) - V(h)->ch) / 2, 0); }

/* Zooms to fit w x h bitmap pixels starting at (x, y) into the window. */
static void fit_rect(uint64_t h, int x, int y, int w, int ht, int aspect, int enlarge, int shrink)
{
    view *v = V(h);
    if (w <= 0 || ht <= 0 || v->cw <= 0 || v->ch <= 0) return;
    double zx = 100.0 * v->cw / w, zy = 100.0 * v->ch / ht;
    if (aspect) zx = zy = zx < zy ? zx : zy;
    if ((!enlarge && zx > 100) || (!shrink && zx < 100)) return;
    zoom(h, zx, zy, (int)(x * zx / 100), (int)(y * zy / 100));
}

static void auto_fit(uint64_t h)
{
    ie_bmp *b = ie_view_bmp(h);
    int fit = (int)FLAG(h, "timageenviewautofit");
    if (b && (fit || FLAG(h, "timageenviewautoshrink") || FLAG(h, "timageenviewautostretch")))
        fit_rect(h, 0, 0, b->w, b->h, 1, fit || FLAG(h, "timageenviewautostretch"), fit || FLAG(h, "timageenviewautoshrink"));
}

IEAPI void TImageEnViewFit(uint64_t h, int32_t small)
{
    ie_bmp *b = ie_view_bmp(h);
    if (!b) return;
    fit_rect(h, 0, 0, b->w, b->h, 1, 1, 1);
    if (!small && V(h)->zx > 100) zoom(h, 100, 100, 0, 0);
}

IEAPI void TImageEnViewFitToWidth(uint64_t h) { ie_bmp *b = ie_view_bmp(h); if (b && V(h)->cw > 0) { double z = 100.0 * V(h)->cw / b->w; zoom(h, z, z, 0, 0); } }
IEAPI void TImageEnViewFitToHeight(uint64_t h) { ie_bmp *b = ie_view_bmp(h); if (b && V(h)->ch > 0) { double z = 100.0 * V(h)->ch / b->h; zoom(h, z, z, 0, 0); } }
IEAPI void TImageEnViewStretch(uint64_t h) { ie_bmp *b = ie_view_bmp(h); if (b) fit_rect(h, 0, 0, b->w, b->h, 0, 1, 1); }

IEAPI void TImageEnViewZoomAt(uint64_t h, int32_t x, int32_t y, double z, int32_t center)
{
    if (!h || z <= 0) return;
    double bx = (x - off(h, 0) + V(h)->vx) * 100 / V(h)->zx, by = (y - off(h, 1) + V(h)->vy) * 100 / V(h)->zy;
    V(h)->zx = V(h)->zy = z;
    scroll(h, (int)(bx * z / 100) - (center ? V(h)->cw / 2 : x - off(h, 0)), (int)(by * z / 100) - (center ? V(h)->ch / 2 : y - off(h, 1)), 1);
}

IEAPI void TImageEnViewSetZoomSmooth(uint64_t h, double z, int32_t x, int32_t y)
{
    if (x < 0 || y < 0) TImageEnViewSetZoom(h, z, 0);
    else TImageEnViewZoomAt(h, x, y, z, 0);
}

IEAPI void TImageEnViewSetBounds(uint64_t h, int32_t x, int32_t y, int32_t w, int32_t ht)
{
    if (!h) return;
    V(h)->cw = w; V(h)->ch = ht;
    auto_fit(h);
}

/* ---- the bitmap ---- */
void ie_view_set(uint64_t h, ie_bmp *b)
{
    view *v = V(h);
    if (!v) { ie_bmp_free(b); return; }
    if (v->extv) { ie_view_set(v->extv, b); return; }
    if (v->extb && b) { free(v->extb->px); *v->extb = *b; free(b); }
    else { ie_bmp_free(v->own); v->own = b; }
    b = ie_view_bmp(h);
    ie_seti("tielayerwidth", v->ly[0], 0, 0, b ? b->w : 0);
    ie_seti("tielayerheight", v->ly[0], 0, 0, b ? b->h : 0);
    auto_fit(h);
    call1(h, "timageenviewonimagechange", 0);
}

IEAPI uint64_t TImageEnViewContainerCreate(void *parent)
{
    view *v = calloc(1, sizeof *v);
    v->zx = v->zy = 100;
    add_layer((uint64_t)(uintptr_t)v, 0, 0, 0);
    return (uint64_t)(uintptr_t)v;
}

static void sel_free(selection *s)
{
    for (int i = 0; i < s->n; i++) free(s->pg[i].p);
    free(s->pg);
    memset(s, 0, sizeof *s);
}

IEAPI void TImageEnViewContainerDestroy(uint64_t h)
{
    view *v = V(h);
    if (!v) return;
    ie_bmp_free(v->own);
    sel_free(&v->sel);
    for (int i = 0; i < v->nsaved; i++) sel_free(&v->saved[i]);
    free(v->saved);
    free(v->ly);
    free(v);
}

static void changed_external(uint64_t h)
{
    ie_bmp *b = ie_view_bmp(h);
    ie_seti("tielayerwidth", V(h)->ly[0], 0, 0, b ? b->w : 0);
    ie_seti("tielayerheight", V(h)->ly[0], 0, 0, b ? b->h : 0);
    auto_fit(h);
    call1(h, "timageenviewonimagechange", 0);
}

IEAPI void TImageEnViewSetExternalBitmap(uint64_t h, uint64_t ext_view) { if (h && ext_view != h) { V(h)->extv = ext_view; V(h)->extb = NULL; changed_external(h); } }
IEAPI void TImageEnViewSetExternalBitmap2(uint64_t h, uint64_t bmp) { if (h) { V(h)->extb = (ie_bmp *)(uintptr_t)bmp; V(h)->extv = 0; changed_external(h); } }
IEAPI void TImageEnViewCopyImage(uint64_t src, uint64_t dst) { if (ie_view_bmp(src)) ie_view_set(dst, ie_bmp_dup(ie_view_bmp(src))); }

IEAPI int32_t TImageEnViewGetBitmapWidth(uint64_t h) { ie_bmp *b = ie_view_bmp(h); return b ? b->w : 0; }
IEAPI int32_t TImageEnViewGetBitmapHeight(uint64_t h) { ie_bmp *b = ie_view_bmp(h); return b ? b->h : 0; }
IEAPI int32_t TImageEnViewGetPixelFormat(uint64_t h) { ie_bmp *b = ie_view_bmp(h); return b ? b->pf : PF_NONE; }
IEAPI int32_t TImageEnViewIsEmpty(uint64_t h, int32_t quick) { ie_bmp *b = ie_view_bmp(h); return !b || b->w * b->h <= 1; }

static uint8_t *pixel(uint64_t h, int x, int y)
{
    ie_bmp *b = ie_view_bmp(h);
    return b && x >= 0 && y >= 0 && x < b->w && y < b->h ? b->px + ((size_t)y * b->w + x) * 4 : NULL;
}

IEAPI void TImageEnViewGetPixelRGBA(uint64_t h, int32_t x, int32_t y, IERGBA *r) { uint8_t *p = pixel(h, x, y); if (p && r) memcpy(r, p, 4); }
IEAPI void TImageEnViewSetPixelRGBA(uint64_t h, int32_t x, int32_t y, IERGBA c) { uint8_t *p = pixel(h, x, y); if (p) memcpy(p, &c, 4); }

/* ---- selection: polygons in bitmap coordinates ---- */
static IEPoint to_bmp(uint64_t h, int x, int y)
{
    IEPoint p = { x, y };
    if (!FLAG(h, "timageenviewselectionbase")) { p.X = TImageEnViewXScr2Bmp(h, x); p.Y = TImageEnViewYScr2Bmp(h, y); }
    return p;
}

static void sel_changed(uint64_t h) { call0(h, "timageenviewonselectionchanged"); }

static poly *new_poly(uint64_t h, int op)
{
    selection *s = &V(h)->sel;
    call0(h, "timageenviewonselectionchanging");
    if (!op) sel_free(s);
    s->pg = realloc(s->pg, (size_t)(s->n + 1) * sizeof *s->pg);
    memset(&s->pg[s->n], 0, sizeof *s->pg);
    return &s->pg[s->n++];
}

static void add_point(poly *p, IEPoint q)
{
    p->p = realloc(p->p, (size_t)(p->n + 1) * sizeof *p->p);
    p->p[p->n++] = q;
}

IEAPI void TImageEnViewSelect(uint64_t h, int32_t x1, int32_t y1, int32_t x2, int32_t y2, int32_t op)
{
    if (!h) return;
    poly *p = new_poly(h, op);
    IEPoint a = to_bmp(h, x1, y1), b = to_bmp(h, x2, y2);
    IEPoint c[4] = { { a.X, a.Y }, { b.X, a.Y }, { b.X, b.Y }, { a.X, b.Y } };
    for (int i = 0; i < 4; i++) add_point(p, c[i]);
    V(h)->open = 0;
    sel_changed(h);
}

IEAPI void TImageEnViewSelectEllipse(uint64_t h, int32_t cx, int32_t cy, int32_t w, int32_t ht, int32_t op)
{
    if (!h) return;
    poly *p = new_poly(h, op);
    IEPoint c = to_bmp(h, cx, cy);
    double rx = w * 50.0 / V(h)->zx, ry = ht * 50.0 / V(h)->zy;
    for (int i = 0; i < 64; i++) {
        IEPoint q = { c.X + (int)lround(rx * cos(i * M_PI / 32)), c.Y + (int)lround(ry * sin(i * M_PI / 32)) };
        add_point(p, q);
    }
    V(h)->open = 0;
    sel_changed(h);
}

IEAPI void TImageEnViewAddSelPoint(uint64_t h, int32_t x, int32_t y)
{
    if (!h) return;
    selection *s = &V(h)->sel;
    poly *p = V(h)->open && s->n ? &s->pg[s->n - 1] : new_poly(h, 1);
    V(h)->open = 1;
    add_point(p, to_bmp(h, x, y));
}

IEAPI void TImageEnViewEndSelect(uint64_t h) { if (h && V(h)->open) { V(h)->open = 0; sel_changed(h); } }
IEAPI int32_t TImageEnViewGetSelected(uint64_t h) { return h && V(h)->sel.n > 0; }

IEAPI void TImageEnViewDeselect(uint64_t h)
{
    if (!h || !V(h)->sel.n) return;
    call0(h, "timageenviewonselectionchanging");
    sel_free(&V(h)->sel);
    sel_changed(h);
}

/* Bounding box of the selection: pos 0..3 gives x1, y1, x2, y2 (bitmap). */
IEAPI int32_t TImageEnViewGetSelectBoundingBox(uint64_t h, int32_t pos)
{
    int r[4] = { 0, 0, 0, 0 }, first = 1;
    for (int i = 0; h && i < V(h)->sel.n; i++)
        for (int j = 0; j < V(h)->sel.pg[i].n; j++, first = 0) {
            IEPoint q = V(h)->sel.pg[i].p[j];
            if (first || q.X < r[0]) r[0] = q.X;
            if (first || q.Y < r[1]) r[1] = q.Y;
            if (first || q.X > r[2]) r[2] = q.X;
            if (first || q.Y > r[3]) r[3] = q.Y;
        }
    return pos >= 0 && pos < 4 ? r[pos] : 0;
}

/* Area (what == 0), perimeter (1), or area-weighted centroid x (2) / y (3) of the polygons. */
static double measure(uint64_t h, int what)
{
    double area = 0, len = 0, cx = 0, cy = 0;
    for (int i = 0; h && i < V(h)->sel.n; i++) {
        poly *p = &V(h)->sel.pg[i];
        for (int j = 0; j < p->n; j++) {
            IEPoint a = p->p[j], b = p->p[(j + 1) % p->n];
            double c = (double)a.X * b.Y - (double)b.X * a.Y;
            area += c / 2;
            cx += (a.X + b.X) * c / 6;
            cy += (a.Y + b.Y) * c / 6;
            len += hypot(b.X - a.X, b.Y - a.Y);
        }
    }
    return what == 0 ? fabs(area) : what == 1 ? len : area ? (what == 2 ? cx : cy) / area : 0;
}

IEAPI double TImageEnVectGetSelectionArea(uint64_t h) { return measure(h, 0); }
IEAPI double TImageEnVectGetSelectionLen(uint64_t h) { return measure(h, 1); }
IEAPI int32_t TImageEnVectGetSelectionCentroidX(uint64_t h) { return (int32_t)lround(measure(h, 2)); }
IEAPI int32_t TImageEnVectGetSelectionCentroidY(uint64_t h) { return (int32_t)lround(measure(h, 3)); }

IEAPI void TImageEnViewZoomSelection(uint64_t h, int32_t aspect)
{
    if (!TImageEnViewGetSelected(h)) return;
    int x1 = TImageEnViewGetSelectBoundingBox(h, 0), y1 = TImageEnViewGetSelectBoundingBox(h, 1);
    fit_rect(h, x1, y1, TImageEnViewGetSelectBoundingBox(h, 2) - x1, TImageEnViewGetSelectBoundingBox(h, 3) - y1, aspect, 1, 1);
}

static selection sel_copy(const selection *s)
{
    selection c = { s->n, calloc((size_t)s->n + 1, sizeof *s->pg) };
    for (int i = 0; i < s->n; i++) {
        c.pg[i].n = s->pg[i].n;
        c.pg[i].p = malloc((size_t)s->pg[i].n * sizeof *s->pg[i].p + 1);
        memcpy(c.pg[i].p, s->pg[i].p, (size_t)s->pg[i].n * sizeof *s->pg[i].p);
    }
    return c;
}

IEAPI void TImageEnViewSaveSelection(uint64_t h)
{
    if (!h) return;
    view *v = V(h);
    v->saved = realloc(v->saved, (size_t)(v->nsaved + 1) * sizeof *v->saved);
    v->saved[v->nsaved++] = sel_copy(&v->sel);
}

IEAPI int32_t TImageEnViewGetSavedSelectionsCount(uint64_t h) { return h ? V(h)->nsaved : 0; }

IEAPI int32_t TImageEnViewDiscardSavedSelection(uint64_t h)
{
    if (!h || !V(h)->nsaved) return 0;
    sel_free(&V(h)->saved[--V(h)->nsaved]);
    return 1;
}

IEAPI int32_t TImageEnViewRestoreSelection(uint64_t h)
{
    if (!h || !V(h)->nsaved) return 0;
    call0(h, "timageenviewonselectionchanging");
    sel_free(&V(h)->sel);
    V(h)->sel = V(h)->saved[--V(h)->nsaved];
    sel_changed(h);
    return 1;
}

/* Selection text: "IESEL1 <polygons>" then "<points> x y x y..." per polygon. */
static void sel_write(const selection *s, ie_buf *o)
{
    char t[64];
    ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, "IESEL1 %d\n", s->n));
    for (int i = 0; i < s->n; i++) {
        ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, "%d", s->pg[i].n));
        for (int j = 0; j < s->pg[i].n; j++) ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, " %d %d", s->pg[i].p[j].X, s->pg[i].p[j].Y));
        ie_buf_add(o, "\n", 1);
    }
}

/* Reads a selection text at *p; returns 0 on anything else. */
static int sel_read(const char **p, selection *s)
{
    int n, k, used;
    memset(s, 0, sizeof *s);
    if (sscanf(*p, " IESEL1 %d%n", &n, &used) != 1 || n < 0) return 0;
    *p += used;
    s->pg = calloc((size_t)n + 1, sizeof *s->pg);
    for (s->n = 0; s->n < n; s->n++) {
        if (sscanf(*p, "%d%n", &k, &used) != 1 || k < 0) { sel_free(s); return 0; }
        *p += used;
        poly *q = &s->pg[s->n];
        q->p = calloc((size_t)k + 1, sizeof *q->p);
        for (q->n = 0; q->n < k; q->n++, *p += used)
            if (sscanf(*p, "%d %d%n", &q->p[q->n].X, &q->p[q->n].Y, &used) != 2) { s->n++; sel_free(s); return 0; }
    }
    return 1;
}

static void sel_set(uint64_t h, selection *s)
{
    call0(h, "timageenviewonselectionchanging");
    sel_free(&V(h)->sel);
    V(h)->sel = *s;
    sel_changed(h);
}

IEAPI void TImageEnViewSaveSelectionToStream(uint64_t h, uint64_t stream)
{
    ie_buf o = { NULL, 0, 0 };
    if (!h) return;
    sel_write(&V(h)->sel, &o);
    ie_stream_write(stream, o.p, o.n);
    free(o.p);
}

IEAPI int32_t TImageEnViewLoadSelectionFromStream(uint64_t h, uint64_t stream)
{
    ie_buf b = { NULL, 0, 0 };
    selection s;
    int ok = h && ie_stream_read_all(stream, &b);
    if (ok) ie_buf_add(&b, "", 1);
    const char *p = ok ? (const char *)b.p : NULL;
    ok = ok && sel_read(&p, &s);
    if (ok) sel_set(h, &s);
    free(b.p);
    return ok;
}

/* ---- state: "IESTATE1 zoomx zoomy viewx viewy <png bytes>", the selection, then the bitmap as PNG ---- */
static void state_write(uint64_t h, ie_buf *o)
{
    ie_bmp *b = ie_view_bmp(h);
    ie_buf png = { NULL, 0, 0 };
    char t[128];
    if (b) ie_encode(&b, NULL, NULL, 1, F_PNG, &png);
    ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, "IESTATE1 %.17g %.17g %d %d %zu\n", V(h)->zx, V(h)->zy, V(h)->vx, V(h)->vy, png.n));
    sel_write(&V(h)->sel, o);
    ie_buf_add(o, png.p, png.n);
    free(png.p);
}

static void state_read(uint64_t h, ie_buf *b)
{
    double zx, zy;
    int vx, vy, used;
    size_t n;
    selection s;
    ie_buf_add(b, "", 1);
    const char *p = (const char *)b->p;
    if (sscanf(p, "IESTATE1 %lf %lf %d %d %zu%n", &zx, &zy, &vx, &vy, &n, &used) != 5 || n > b->n - 1) return;
    p += used;
    if (!sel_read(&p, &s)) return;
    if (n) {
        ie_bmp **f;
        double *d;
        int k = ie_decode(b->p + b->n - 1 - n, n, &f, &d);
        if (k) ie_view_set(h, f[0]);
        for (int i = 1; i < k; i++) ie_bmp_free(f[i]);
        free(f); free(d);
    }
    zoom(h, zx, zy, vx, vy);
    sel_set(h, &s);
}

IEAPI void TImageEnViewSaveState2(uint64_t h, uint64_t stream)
{
    ie_buf o = { NULL, 0, 0 };
    if (!h) return;
    state_write(h, &o);
    ie_stream_write(stream, o.p, o.n);
    free(o.p);
}

IEAPI void TImageEnViewSaveState1(uint64_t h, const ie_wchar *name)
{
    ie_buf o = { NULL, 0, 0 };
    if (!h) return;
    state_write(h, &o);
    ie_file_write(name, o.p, o.n);
    free(o.p);
}

IEAPI void TImageEnViewLoadState2(uint64_t h, uint64_t stream)
{
    ie_buf b = { NULL, 0, 0 };
    if (h && ie_stream_read_all(stream, &b)) state_read(h, &b);
    free(b.p);
}

IEAPI void TImageEnViewLoadState1(uint64_t h, const ie_wchar *name)
{
    ie_buf b = { NULL, 0, 0 };
    if (h && ie_file_read_all(name, &b)) state_read(h, &b);
    free(b.p);
}

/* ---- print-preview parameters (slots 0..17) as "slot=value" lines ---- */
#define PP_SLOTS 18

static void pp_write(uint64_t h, ie_buf *o)
{
    char t[64];
    for (int i = 0; i < PP_SLOTS; i++) ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, "%d=%.17g\n", i, ie_getd("tioprintpreviewparams", h, i, 0)));
}

static void pp_read(uint64_t h, ie_buf *b)
{
    int i, used;
    double d;
    ie_buf_add(b, "", 1);
    for (const char *p = (const char *)b->p; sscanf(p, "%d=%lf%n", &i, &d, &used) == 2; p += used)
        if (i >= 0 && i < PP_SLOTS) ie_setd("tioprintpreviewparams", h, i, 0, d);
}

IEAPI void TIOPrintPreviewParamsSaveToFile(uint64_t h, const ie_wchar *name) { ie_buf o = { NULL, 0, 0 }; pp_write(h, &o); ie_file_write(name, o.p, o.n); free(o.p); }
IEAPI void TIOPrintPreviewParamsSaveToStream(uint64_t h, uint64_t s) { ie_buf o = { NULL, 0, 0 }; pp_write(h, &o); ie_stream_write(s, o.p, o.n); free(o.p); }
IEAPI void TIOPrintPreviewParamsLoadFromFile(uint64_t h, const ie_wchar *name) { ie_buf b = { NULL, 0, 0 }; if (ie_file_read_all(name, &b)) pp_read(h, &b); free(b.p); }
IEAPI void TIOPrintPreviewParamsLoadFromStream(uint64_t h, uint64_t s) { ie_buf b = { NULL, 0, 0 }; if (ie_stream_read_all(s, &b)) pp_read(h, &b); free(b.p); }

/* ---- dialog parameters: named strings, kept with the list of names, as "name=value" lines ---- */
static char *dlg_key(const char *param)
{
    char *k = malloc(strlen(param) + 8);
    sprintf(k, "ipdlg:%s", param);
    return k;
}

IEAPI void TIPDialogParamsSet(uint64_t h, const char *param, const char *value)
{
    if (!param || !*param || strlen(param) > 256 || strchr(param, '=') || strchr(param, '\n')) return;
    char *k = dlg_key(param);
    if (!ie_has(k, h, 0, 0)) {
        char names[4096];
        ie_gets8buf("tipdialogparamsnames", h, 0, 0, names, sizeof names - strlen(param) - 2);
        strcat(strcat(names, param), "\n");
        ie_sets8("tipdialogparamsnames", h, 0, 0, names);
    }
    ie_sets8(k, h, 0, 0, value ? value : "");
    free(k);
}

/* The caller reads one byte per character (the ANSI code page): the text is given as Latin-1. */
IEAPI void TIPDialogParamsGet(uint64_t h, const char *param, void *out)
{
    char *k = dlg_key(param ? param : "");
    ie_wchar *w = ie_getsdup(k, h, 0, 0);
    size_t i = 0;
    for (; out && w[i] && i < 511; i++) ((uint8_t *)out)[i] = w[i] < 256 ? (uint8_t)w[i] : '?';
    if (out) ((uint8_t *)out)[i] = 0;
    free(w);
    free(k);
}

static void dlg_write(uint64_t h, ie_buf *o)
{
    char names[4096], value[512];
    ie_gets8buf("tipdialogparamsnames", h, 0, 0, names, sizeof names);
    for (char *save = NULL, *n = strtok_r(names, "\n", &save); n; n = strtok_r(NULL, "\n", &save)) {
        char *k = dlg_key(n);
        ie_gets8buf(k, h, 0, 0, value, sizeof value);
        free(k);
        ie_buf_add(o, n, strlen(n)); ie_buf_add(o, "=", 1); ie_buf_add(o, value, strlen(value)); ie_buf_add(o, "\n", 1);
    }
}

static void dlg_read(uint64_t h, ie_buf *b)
{
    ie_buf_add(b, "", 1);
    for (char *save = NULL, *l = strtok_r((char *)b->p, "\r\n", &save); l; l = strtok_r(NULL, "\r\n", &save)) {
        char *eq = strchr(l, '=');
        if (eq) { *eq = 0; TIPDialogParamsSet(h, l, eq + 1); }
    }
}

IEAPI void TIPDialogParamsSetDefaultParams(uint64_t h)
{
    char names[4096];
    ie_gets8buf("tipdialogparamsnames", h, 0, 0, names, sizeof names);
    for (char *save = NULL, *n = strtok_r(names, "\n", &save); n; n = strtok_r(NULL, "\n", &save)) TIPDialogParamsSet(h, n, "");
}

IEAPI void TIPDialogParamsSaveToFile(uint64_t h, const char *name) { ie_buf o = { NULL, 0, 0 }; ie_wchar *w = ie_w(name); dlg_write(h, &o); ie_file_write(w, o.p, o.n); free(w); free(o.p); }
IEAPI void TIPDialogParamsSaveToStream(uint64_t h, uint64_t s) { ie_buf o = { NULL, 0, 0 }; dlg_write(h, &o); ie_stream_write(s, o.p, o.n); free(o.p); }
IEAPI void TIPDialogParamsLoadFromFile(uint64_t h, const char *name) { ie_buf b = { NULL, 0, 0 }; ie_wchar *w = ie_w(name); if (ie_file_read_all(w, &b)) dlg_read(h, &b); free(w); free(b.p); }
IEAPI void TIPDialogParamsLoadFromStream(uint64_t h, uint64_t s) { ie_buf b = { NULL, 0, 0 }; if (ie_stream_read_all(s, &b)) dlg_read(h, &b); free(b.p); }
