/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the lists. TStringList (the
 * engine's string list), the string/double/int lists of a handle's array properties, the IPTC
 * items of a parameters object, rectangle lists. */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>

/* ---- string list ---- */
typedef struct {
    ie_wchar **s;
    int n, cap, sorted, casesens;
} strlist;

/* Latin-1 letters folded to their base letter, so accents and case weigh less than the letter. */
static const ie_wchar empty[1];

static const char fold1[] = "AAAAAAACEEEEIIIIDNOOOOO*OUUUUYTSAAAAAAACEEEEIIIIDNOOOOO/OUUUUYTY";

static ie_wchar fold(ie_wchar c, int casesens)
{
    if (c >= 'a' && c <= 'z' && !casesens) return c - 32;
    if (c >= 0xC0 && c <= 0xFF && !casesens) return (ie_wchar)fold1[c - 0xC0];
    return c;
}

static int wcmp(const ie_wchar *a, const ie_wchar *b, int casesens)
{
    size_t i = 0;
    for (; a[i] && b[i]; i++) {
        ie_wchar x = fold(a[i], 0), y = fold(b[i], 0);
        if (x != y) return x < y ? -1 : 1;
    }
    if (a[i] || b[i]) return a[i] ? 1 : -1;
    for (i = 0; a[i]; i++) {
        ie_wchar x = fold(a[i], casesens), y = fold(b[i], casesens);
        if (x != y) return x < y ? -1 : 1;
    }
    return 0;
}

static void sl_insert(strlist *l, int at, const ie_wchar *s)
{
    if (l->n == l->cap) l->s = realloc(l->s, (l->cap = l->cap * 2 + 8) * sizeof *l->s);
    memmove(l->s + at + 1, l->s + at, (size_t)(l->n - at) * sizeof *l->s);
    l->s[at] = ie_wdup(s);
    l->n++;
}

static int cmp_sens(const void *a, const void *b) { return wcmp(*(ie_wchar **)a, *(ie_wchar **)b, 1); }
static int cmp_insens(const void *a, const void *b) { return wcmp(*(ie_wchar **)a, *(ie_wchar **)b, 0); }

IEAPI uint64_t TStringListCreate(void) { return (uint64_t)(uintptr_t)calloc(1, sizeof(strlist)); }

IEAPI void TStringListClear(uint64_t h)
{
    strlist *l = (strlist *)(uintptr_t)h;
    for (int i = 0; l && i < l->n; i++) free(l->s[i]);
    if (l) l->n = 0;
}

IEAPI void TStringListDestroy(uint64_t h)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l) return;
    TStringListClear(h);
    free(l->s);
    free(l);
}

IEAPI int32_t TStringListCount(uint64_t h) { return h ? ((strlist *)(uintptr_t)h)->n : 0; }

IEAPI void *TStringListGetSet(uint64_t h, int32_t write, int32_t index, const ie_wchar *val)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l || index < 0 || index >= l->n) return NULL;
    if (!write) return ie_wdup(l->s[index]);
    free(l->s[index]);
    l->s[index] = ie_wdup(val);
    return NULL;
}

IEAPI int32_t TStringListIndexOf(uint64_t h, const ie_wchar *s)
{
    strlist *l = (strlist *)(uintptr_t)h;
    for (int i = 0; l && i < l->n; i++)
        if (!wcmp(l->s[i], s ? s : empty, l->casesens)) return i;
    return -1;
}

/* In a sorted list the string goes to its place (after its equals); else at the end. */
IEAPI int32_t TStringListAdd(uint64_t h, const ie_wchar *s)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l) return -1;
    int at = l->n;
    if (l->sorted)
        for (at = 0; at < l->n && wcmp(l->s[at], s, l->casesens) <= 0; at++) {}
    sl_insert(l, at, s);
    return at;
}

IEAPI void TStringListInsert(uint64_t h, int32_t index, const ie_wchar *s)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (l && index >= 0 && index <= l->n) sl_insert(l, index, s);
}

IEAPI void TStringListDelete(uint64_t h, int32_t index)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l || index < 0 || index >= l->n) return;
    free(l->s[index]);
    memmove(l->s + index, l->s + index + 1, (size_t)(l->n - index - 1) * sizeof *l->s);
    l->n--;
}

IEAPI int32_t TStringListSorted(uint64_t h, int32_t write, int32_t val)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l) return 0;
    if (write && (l->sorted = val != 0))
        qsort(l->s, (size_t)l->n, sizeof *l->s, l->casesens ? cmp_sens : cmp_insens);
    return l->sorted;
}

IEAPI int32_t TStringListCaseSensitive(uint64_t h, int32_t write, int32_t val)
{
    strlist *l = (strlist *)(uintptr_t)h;
    if (!l) return 0;
    if (write) {
        l->casesens = val != 0;
        if (l->sorted) TStringListSorted(h, 1, 1);
    }
    return l->casesens;
}

/* ---- array properties of a handle: lists named by (handle, context, property) ---- */
typedef struct alist {
    struct alist *next;
    uint64_t h;
    int ctx, prop, kind; /* 0 strings, 1 doubles, 2 ints */
    int n, cap;
    double *v;
    ie_wchar **s;
    double sub[4]; /* range min, max, step, current value */
} alist;

static alist *alists;

static alist *al(uint64_t h, int ctx, int prop, int kind)
{
    for (alist *l = alists; l; l = l->next)
        if (l->h == h && l->ctx == ctx && l->prop == prop && l->kind == kind) return l;
    alist *l = calloc(1, sizeof *l);
    l->h = h; l->ctx = ctx; l->prop = prop; l->kind = kind;
    l->next = alists;
    return alists = l;
}

static int al_add(alist *l, double v)
{
    if (l->n == l->cap) {
        l->cap = l->cap * 2 + 8;
        l->v = realloc(l->v, l->cap * sizeof *l->v);
        l->s = realloc(l->s, l->cap * sizeof *l->s);
    }
    l->v[l->n] = v;
    l->s[l->n] = NULL;
    return l->n++;
}

static void al_delete(alist *l, int i)
{
    if (i < 0 || i >= l->n) return;
    free(l->s[i]);
    memmove(l->v + i, l->v + i + 1, (size_t)(l->n - i - 1) * sizeof *l->v);
    memmove(l->s + i, l->s + i + 1, (size_t)(l->n - i - 1) * sizeof *l->s);
    l->n--;
}

static void al_clear(alist *l) { while (l->n) al_delete(l, l->n - 1); }

/* Sub-property 0..3: range min, max, step, current value; 1000 + i: item i. */
static double al_getsub(alist *l, int sub)
{
    if (sub >= 1000) return sub - 1000 < l->n ? l->v[sub - 1000] : 0;
    return sub >= 0 && sub < 4 ? l->sub[sub] : 0;
}

static void al_setsub(alist *l, int sub, double v)
{
    if (sub >= 1000 && sub - 1000 < l->n) l->v[sub - 1000] = v;
    else if (sub >= 0 && sub < 4) l->sub[sub] = v;
}

IEAPI void *StringListGetValue(uint64_t h, int32_t ctx, int32_t prop, int32_t idx)
{
    alist *l = al(h, ctx, prop, 0);
    return idx >= 0 && idx < l->n ? ie_wdup(l->s[idx]) : NULL;
}

/* Setting the item just past the end appends it. */
IEAPI void StringListSetValue(uint64_t h, int32_t ctx, int32_t prop, int32_t idx, const ie_wchar *s)
{
    alist *l = al(h, ctx, prop, 0);
    if (idx == l->n) al_add(l, 0);
    if (idx < 0 || idx >= l->n) return;
    free(l->s[idx]);
    l->s[idx] = ie_wdup(s);
}

IEAPI int32_t StringListCount(uint64_t h, int32_t ctx, int32_t prop) { return al(h, ctx, prop, 0)->n; }
IEAPI int32_t DoubleListCount(uint64_t h, int32_t ctx, int32_t prop) { return al(h, ctx, prop, 1)->n; }
IEAPI int32_t DoubleListAdd(uint64_t h, int32_t ctx, int32_t prop, double v) { return al_add(al(h, ctx, prop, 1), v); }
IEAPI void DoubleListClear(uint64_t h, int32_t ctx, int32_t prop) { al_clear(al(h, ctx, prop, 1)); }
IEAPI double DoubleListGetSubProp(uint64_t h, int32_t ctx, int32_t prop, int32_t sub) { return al_getsub(al(h, ctx, prop, 1), sub); }
IEAPI void DoubleListSetSubProp(uint64_t h, int32_t ctx, int32_t prop, int32_t sub, double v) { al_setsub(al(h, ctx, prop, 1), sub, v); }
IEAPI void DoubleListDelete(uint64_t h, int32_t ctx, int32_t prop, int32_t i) { al_delete(al(h, ctx, prop, 1), i); }
IEAPI int32_t IntListCount(uint64_t h, int32_t ctx, int32_t prop) { return al(h, ctx, prop, 2)->n; }
IEAPI int32_t IntListAdd(uint64_t h, int32_t ctx, int32_t prop, int32_t v) { return al_add(al(h, ctx, prop, 2), v); }
IEAPI void IntListClear(uint64_t h, int32_t ctx, int32_t prop) { al_clear(al(h, ctx, prop, 2)); }
IEAPI int32_t IntListGetSubProp(uint64_t h, int32_t ctx, int32_t prop, int32_t sub) { return (int32_t)al_getsub(al(h, ctx, prop, 2), sub); }
IEAPI void IntListSetSubProp(uint64_t h, int32_t ctx, int32_t prop, int32_t sub, int32_t v) { al_setsub(al(h, ctx, prop, 2), sub, v); }
IEAPI void IntListDelete(uint64_t h, int32_t ctx, int32_t prop, int32_t i) { al_delete(al(h, ctx, prop, 2), i); }

/* ---- IPTC items of a parameters object: (record, dataset, text) ---- */
#define IPTC(h) al(h, 0, 0, 3) /* v = record << 16 | dataset, s = text */

IEAPI uint64_t TIOParamsValsIPTCInfoList(uint64_t params) { return ie_subh("iptc", params, 0, 0); }
IEAPI int32_t TIOParamsValsIPTCGetCount(uint64_t h) { return IPTC(h)->n; }
IEAPI void TIOParamsValsIPTCClear(uint64_t h) { al_clear(IPTC(h)); }
IEAPI void TIOParamsValsIPTCDeleteItem(uint64_t h, int32_t i) { al_delete(IPTC(h), i); }
IEAPI int32_t TIOParamsValsIPTCGetUserChanged(uint64_t h) { return ie_geti("iptcchanged", h, 0, 0) != 0; }

IEAPI void *TIOParamsValsIPTCGetStringItem(uint64_t h, int32_t i)
{
    alist *l = IPTC(h);
    return i >= 0 && i < l->n ? ie_wdup(l->s[i]) : NULL;
}

IEAPI void TIOParamsValsIPTCSetStringItem(uint64_t h, int32_t i, const ie_wchar *s)
{
    alist *l = IPTC(h);
    if (i < 0 || i >= l->n) return;
    free(l->s[i]);
    l->s[i] = ie_wdup(s);
    ie_seti("iptcchanged", h, 0, 0, 1);
}

static int iptc_field(uint64_t h, int i, int shift)
{
    alist *l = IPTC(h);
    return i >= 0 && i < l->n ? ((int)l->v[i] >> shift) & 0xFFFF : 0;
}

static void iptc_setfield(uint64_t h, int i, int shift, int v)
{
    alist *l = IPTC(h);
    if (i < 0 || i >= l->n) return;
    int old = (int)l->v[i];
    l->v[i] = shift ? (v << 16 | (old & 0xFFFF)) : ((old & ~0xFFFF) | (v & 0xFFFF));
    ie_seti("iptcchanged", h, 0, 0, 1);
}

IEAPI int32_t TIOParamsValsIPTCGetRecordNumber(uint64_t h, int32_t i) { return iptc_field(h, i, 16); }
IEAPI void TIOParamsValsIPTCSetRecordNumber(uint64_t h, int32_t i, int32_t v) { iptc_setfield(h, i, 16, v); }
IEAPI int32_t TIOParamsValsIPTCGetDataSet(uint64_t h, int32_t i) { return iptc_field(h, i, 0); }
IEAPI void TIOParamsValsIPTCSetDataSet(uint64_t h, int32_t i, int32_t v) { iptc_setfield(h, i, 0, v); }

IEAPI void TIOParamsValsIPTCInsertStringItem(uint64_t h, int32_t i, int32_t rec, int32_t ds, const ie_wchar *s)
{
    alist *l = IPTC(h);
    if (i < 0 || i > l->n) return;
    al_add(l, 0);
    memmove(l->v + i + 1, l->v + i, (size_t)(l->n - 1 - i) * sizeof *l->v);
    memmove(l->s + i + 1, l->s + i, (size_t)(l->n - 1 - i) * sizeof *l->s);
    l->v[i] = rec << 16 | (ds & 0xFFFF);
    l->s[i] = ie_wdup(s);
    ie_seti("iptcchanged", h, 0, 0, 1);
}

IEAPI int32_t TIOParamsValsIPTCAddStringItem(uint64_t h, int32_t rec, int32_t ds, const ie_wchar *s)
{
    int i = IPTC(h)->n;
    TIOParamsValsIPTCInsertStringItem(h, i, rec, ds, s);
    return i;
}

IEAPI int32_t TIOParamsValsIPTCIndexOf(uint64_t h, int32_t rec, int32_t ds)
{
    alist *l = IPTC(h);
    for (int i = 0; i < l->n; i++)
        if ((int)l->v[i] == (rec << 16 | (ds & 0xFFFF))) return i;
    return -1;
}

IEAPI void TIOParamsValsIPTCCopyTo(uint64_t h, uint64_t dest)
{
    alist *l = IPTC(h);
    al_clear(IPTC(dest));
    for (int i = 0; i < l->n; i++)
        TIOParamsValsIPTCAddStringItem(dest, (int)l->v[i] >> 16, (int)l->v[i] & 0xFFFF, l->s[i]);
}

/* ---- rectangle lists: handed out by the engine's object detection, none here ---- */
IEAPI int32_t RectList_GetCount(uint64_t h) { return 0; }
IEAPI void RectList_GetItem(uint64_t h, int32_t i, IERect *r) { memset(r, 0, sizeof *r); }
IEAPI void RectList_Free(uint64_t h) {}
