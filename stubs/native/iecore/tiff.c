/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the TIFF handler
 * (TIETIFFHandler). A file's pages are read with libtiff into tag lists (code, type, values) and
 * their strips or tiles as stored; pages and tags are edited there and written back with libtiff
 * (tags through TIFFSetField, image data through TIFFWriteRawStrip/Tile). */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <tiffio.h>

typedef struct {
    uint16_t code, type;
    uint32_t count;
    double *num; /* numeric types, one double per value */
    char *str;   /* ASCII, count bytes with the NUL */
} ttag;

typedef struct {
    ttag *t;
    int n, tiled, nchunk;
    ie_buf *chunk; /* strips or tiles as stored (compressed) */
} tpage;

typedef struct {
    tpage *p;
    int n, big_endian, version;
} thandler;

#define TH(h) ((thandler *)(uintptr_t)(h))

/* ---- libtiff over memory ---- */
typedef ie_mem mem;
static tmsize_t m_read(thandle_t h, void *p, tmsize_t n)
{
    mem *m = h;
    if (m->pos >= m->b.n) return 0;
    if ((toff_t)n > m->b.n - m->pos) n = (tmsize_t)(m->b.n - m->pos);
    memcpy(p, m->b.p + m->pos, (size_t)n);
    m->pos += (toff_t)n;
    return n;
}
static tmsize_t m_write(thandle_t h, void *p, tmsize_t n)
{
    mem *m = h;
    size_t end = (size_t)m->pos + (size_t)n;
    if (end > m->b.cap) m->b.p = realloc(m->b.p, m->b.cap = end * 2 + 4096);
    if (m->pos > m->b.n) memset(m->b.p + m->b.n, 0, (size_t)m->pos - m->b.n);
    memcpy(m->b.p + m->pos, p, (size_t)n);
    if (end > m->b.n) m->b.n = end;
    m->pos = end;
    return n;
}
static toff_t m_seek(thandle_t h, toff_t off, int whence)
{
    mem *m = h;
    m->pos = whence == SEEK_SET ? off : whence == SEEK_CUR ? m->pos + off : m->b.n + off;
    return m->pos;
}
static int m_close(thandle_t h) { return 0; }
static toff_t m_size(thandle_t h) { return ((mem *)h)->b.n; }
static int m_map(thandle_t h, void **p, toff_t *n) { return 0; }
static void m_unmap(thandle_t h, void *p, toff_t n) {}

TIFF *ie_tiff_open(ie_mem *m, const char *mode)
{
    TIFFSetWarningHandler(NULL);
    TIFFSetErrorHandler(NULL);
    return TIFFClientOpen("iecore", mode, m, m_read, m_write, m_seek, m_close, m_size, m_map, m_unmap);
}

/* ---- model ---- */
static int type_size(int type)
{
    static const int sz[] = { 1, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8, 4, 0, 0, 8, 8, 8 };
    return type >= 0 && type < 19 ? sz[type] : 1;
}

static void tag_free(ttag *t) { free(t->num); free(t->str); }

static void tag_copy(ttag *d, const ttag *s)
{
    *d = *s;
    d->num = s->num ? memcpy(malloc(s->count * sizeof(double)), s->num, s->count * sizeof(double)) : NULL;
    d->str = s->str ? memcpy(malloc(s->count + 1), s->str, s->count + 1) : NULL;
}

static void page_free(tpage *p)
{
    for (int i = 0; i < p->n; i++) tag_free(&p->t[i]);
    for (int i = 0; i < p->nchunk; i++) free(p->chunk[i].p);
    free(p->t);
    free(p->chunk);
    memset(p, 0, sizeof *p);
}

static void page_copy(tpage *d, const tpage *s)
{
    *d = *s;
    d->t = malloc((size_t)s->n * sizeof *d->t + 1);
    for (int i = 0; i < s->n; i++) tag_copy(&d->t[i], &s->t[i]);
    d->chunk = calloc((size_t)s->nchunk + 1, sizeof *d->chunk);
    for (int i = 0; i < s->nchunk; i++) ie_buf_add(&d->chunk[i], s->chunk[i].p, s->chunk[i].n);
}

static tpage *page_insert(thandler *h, int at)
{
    if (at < 0 || at > h->n) at = h->n;
    h->p = realloc(h->p, (size_t)(h->n + 1) * sizeof *h->p);
    memmove(h->p + at + 1, h->p + at, (size_t)(h->n - at) * sizeof *h->p);
    h->n++;
    memset(&h->p[at], 0, sizeof h->p[at]);
    return &h->p[at];
}

static tpage *page(thandler *h, int i) { return h && i >= 0 && i < h->n ? &h->p[i] : NULL; }
static ttag *tag(thandler *h, int pg, int i) { tpage *p = page(h, pg); return p && i >= 0 && i < p->n ? &p->t[i] : NULL; }

/* The tag with this code on the page, made (empty, in code order) when missing. */
static ttag *tag_put(tpage *p, int code, int type, uint32_t count)
{
    int i = 0;
    while (i < p->n && p->t[i].code < code) i++;
    if (i == p->n || p->t[i].code != code) {
        p->t = realloc(p->t, (size_t)(p->n + 1) * sizeof *p->t);
        memmove(p->t + i + 1, p->t + i, (size_t)(p->n - i) * sizeof *p->t);
        p->n++;
    } else
        tag_free(&p->t[i]);
    ttag *t = &p->t[i];
    memset(t, 0, sizeof *t);
    t->code = (uint16_t)code; t->type = (uint16_t)type; t->count = count;
    if (type != TIFF_ASCII) t->num = calloc(count ? count : 1, sizeof(double));
    return t;
}

static double tag_num(const ttag *t, int i) { return t->num && i >= 0 && (uint32_t)i < t->count ? t->num[i] : 0; }

/* ---- read: each directory's entries as found, read as a custom directory of unknown tags ---- */
static void tag_value(int type, const void *data, uint32_t i, double *d)
{
    switch (type) {
    case TIFF_SBYTE: *d = ((const int8_t *)data)[i]; break;
    case TIFF_SHORT: *d = ((const uint16_t *)data)[i]; break;
    case TIFF_SSHORT: *d = ((const int16_t *)data)[i]; break;
    case TIFF_LONG: case TIFF_IFD: *d = ((const uint32_t *)data)[i]; break;
    case TIFF_SLONG: *d = ((const int32_t *)data)[i]; break;
    case TIFF_RATIONAL: case TIFF_SRATIONAL: case TIFF_FLOAT: *d = ((const float *)data)[i]; break;
    case TIFF_DOUBLE: *d = ((const double *)data)[i]; break;
    case TIFF_LONG8: case TIFF_IFD8: *d = (double)((const uint64_t *)data)[i]; break;
    case TIFF_SLONG8: *d = (double)((const int64_t *)data)[i]; break;
    default: *d = ((const uint8_t *)data)[i];
    }
}

static int read_tiff(thandler *h, mem *m, int at, int first_only)
{
    TIFF *tif = ie_tiff_open(m, "rm");
    if (!tif) return 0;
    if (at < 0 || at > h->n) at = h->n;
    h->big_endian = TIFFIsBigEndian(tif);
    int pages = TIFFNumberOfDirectories(tif);
    if (first_only && pages > 1) pages = 1;
    for (int pg = 0; pg < pages; pg++) {
        if (!TIFFSetDirectory(tif, (tdir_t)pg) || !TIFFReadGPSDirectory(tif, TIFFCurrentDirOffset(tif))) break;
        tpage *p = page_insert(h, at + pg);
        for (int j = 0, n = TIFFGetTagListCount(tif); j < n; j++) {
            uint32_t code = TIFFGetTagListEntry(tif, j), count = 0;
            const TIFFField *f = TIFFFindField(tif, code, TIFF_ANY);
            void *data = NULL;
            if (!f || code < 32 || !TIFFGetField(tif, code, &count, &data)) continue;
            int type = TIFFFieldDataType(f);
            ttag *t = tag_put(p, (int)code, type, count);
            if (type == TIFF_ASCII) {
                t->str = calloc(count + 1, 1);
                memcpy(t->str, data, count);
            }
            for (uint32_t i = 0; type != TIFF_ASCII && i < count; i++) tag_value(type, data, i, &t->num[i]);
            if (code == TIFFTAG_TILEOFFSETS) p->tiled = 1;
        }
        /* the image data as stored, from the offsets and byte counts */
        int oi = -1, ci = -1;
        for (int j = 0; j < p->n; j++) {
            int c = p->t[j].code;
            if (c == TIFFTAG_STRIPOFFSETS || c == TIFFTAG_TILEOFFSETS) oi = j;
            if (c == TIFFTAG_STRIPBYTECOUNTS || c == TIFFTAG_TILEBYTECOUNTS) ci = j;
        }
        if (oi >= 0 && ci >= 0) {
            p->nchunk = (int)p->t[oi].count;
            p->chunk = calloc((size_t)p->nchunk + 1, sizeof *p->chunk);
            for (int k = 0; k < p->nchunk; k++) {
                uint64_t o = (uint64_t)tag_num(&p->t[oi], k), n = (uint64_t)tag_num(&p->t[ci], k);
                if (o + n <= m->b.n) ie_buf_add(&p->chunk[k], m->b.p + o, (size_t)n);
            }
        }
    }
    TIFFClose(tif);
    return 1;
}

/* ---- write ---- */
static void set_tag(TIFF *tif, const ttag *t)
{
    const TIFFField *f = TIFFFindField(tif, t->code, TIFF_ANY);
    if (!f) {
        TIFFFieldInfo info = { t->code, TIFF_VARIABLE2, TIFF_VARIABLE2, (TIFFDataType)t->type, FIELD_CUSTOM, 1, 1, "Tag" };
        TIFFMergeFieldInfo(tif, &info, 1);
        f = TIFFFindField(tif, t->code, TIFF_ANY);
    }
    int type = TIFFFieldDataType(f), rc = TIFFFieldReadCount(f), n = (int)t->count;
    if (type == TIFF_ASCII || t->str) {
        if (TIFFFieldPassCount(f)) TIFFSetField(tif, t->code, (uint32_t)(t->str ? strlen(t->str) + 1 : 1), t->str ? t->str : "");
        else TIFFSetField(tif, t->code, t->str ? t->str : "");
        return;
    }
    if (!TIFFFieldPassCount(f) && (rc == 1 || rc == TIFF_SPP || (rc == 2 && type <= TIFF_LONG))) {
        if (type == TIFF_RATIONAL || type == TIFF_SRATIONAL || type == TIFF_FLOAT || type == TIFF_DOUBLE)
            TIFFSetField(tif, t->code, tag_num(t, 0));
        else if (type == TIFF_LONG8 || type == TIFF_IFD8)
            TIFFSetField(tif, t->code, (uint64_t)tag_num(t, 0));
        else if (rc == 2)
            TIFFSetField(tif, t->code, (int)tag_num(t, 0), (int)tag_num(t, 1));
        else
            TIFFSetField(tif, t->code, (uint32_t)tag_num(t, 0));
        return;
    }
    /* arrays, in the field's own type */
    int sz = type == TIFF_RATIONAL || type == TIFF_SRATIONAL ? 4 : type_size(type);
    uint8_t *a = calloc((size_t)(n > 0 ? n : 1), (size_t)sz);
    for (int i = 0; i < n; i++) {
        double v = t->num[i];
        if (type == TIFF_DOUBLE) ((double *)a)[i] = v;
        else if (type == TIFF_RATIONAL || type == TIFF_SRATIONAL || type == TIFF_FLOAT) ((float *)a)[i] = (float)v;
        else if (sz == 8) ((int64_t *)a)[i] = (int64_t)v;
        else if (sz == 4) ((int32_t *)a)[i] = (int32_t)(int64_t)v;
        else if (sz == 2) ((int16_t *)a)[i] = (int16_t)(int64_t)v;
        else a[i] = (uint8_t)(int64_t)v;
    }
    if (t->code == TIFFTAG_COLORMAP) {
        TIFFSetField(tif, t->code, a, a + n / 3 * 2, a + n / 3 * 4);
    } else if (TIFFFieldPassCount(f))
        TIFFSetField(tif, t->code, rc == TIFF_VARIABLE2 ? (uint32_t)n : (uint32_t)(uint16_t)n, a);
    else
        TIFFSetField(tif, t->code, a);
    free(a);
}

static int skip_on_write(int code)
{
    return code == TIFFTAG_STRIPOFFSETS || code == TIFFTAG_STRIPBYTECOUNTS || code == TIFFTAG_TILEOFFSETS ||
           code == TIFFTAG_TILEBYTECOUNTS || code == TIFFTAG_SUBIFD || code == TIFFTAG_EXIFIFD ||
           code == TIFFTAG_GPSIFD || code == TIFFTAG_TRANSFERFUNCTION;
}

static int write_tiff(thandler *h, int only, mem *m)
{
    memset(m, 0, sizeof *m);
    TIFF *tif = ie_tiff_open(m, h->version == 43 ? "w8" : h->big_endian ? "wb" : "wl");
    if (!tif) return 0;
    for (int pg = 0; pg < h->n; pg++) {
        tpage *p = &h->p[pg];
        if (only >= 0 && pg != only) continue;
        for (int pass = 0; pass < 2; pass++) /* the compression first: it chooses the codec */
            for (int i = 0; i < p->n; i++)
                if ((p->t[i].code == TIFFTAG_COMPRESSION) == !pass && !skip_on_write(p->t[i].code)) set_tag(tif, &p->t[i]);
        for (int k = 0; k < p->nchunk; k++) {
            if (p->tiled) TIFFWriteRawTile(tif, (uint32_t)k, p->chunk[k].p, (tmsize_t)p->chunk[k].n);
            else TIFFWriteRawStrip(tif, (uint32_t)k, p->chunk[k].p, (tmsize_t)p->chunk[k].n);
        }
        TIFFWriteDirectory(tif);
    }
    TIFFClose(tif);
    return 1;
}

/* ---- entry points ---- */
IEAPI uint64_t TIETIFFHandlerCreate(void)
{
    thandler *h = calloc(1, sizeof *h);
    h->version = 42;
    return (uint64_t)(uintptr_t)h;
}

IEAPI void TIETIFFHandlerFreeData(uint64_t hh)
{
    thandler *h = TH(hh);
    for (int i = 0; h && i < h->n; i++) page_free(&h->p[i]);
    if (h) { free(h->p); h->p = NULL; h->n = 0; }
}

IEAPI void TIETIFFHandlerDestroy(uint64_t hh)
{
    TIETIFFHandlerFreeData(hh);
    free(TH(hh));
}

static int read_into(uint64_t hh, ie_buf *b, int at, int replace, int first_only)
{
    mem m = { *b, 0 };
    if (replace) TIETIFFHandlerFreeData(hh);
    int ok = hh && b->n && read_tiff(TH(hh), &m, at, first_only);
    free(b->p);
    return ok;
}

IEAPI int32_t TIETIFFHandlerReadFile(uint64_t hh, const ie_wchar *name)
{
    ie_buf b;
    return ie_file_read_all(name, &b) && read_into(hh, &b, 0, 1, 0);
}

IEAPI int32_t TIETIFFHandlerReadStream(uint64_t hh, uint64_t stream)
{
    ie_buf b;
    return ie_stream_read_all(stream, &b) && read_into(hh, &b, 0, 1, 0);
}

IEAPI int32_t TIETIFFHandlerInsertTIFFFile(uint64_t hh, const ie_wchar *name, int32_t at)
{
    ie_buf b;
    return ie_file_read_all(name, &b) && read_into(hh, &b, at, 0, 0);
}

IEAPI int32_t TIETIFFHandlerInsertTIFFStream(uint64_t hh, uint64_t stream, int32_t at)
{
    ie_buf b;
    return ie_stream_read_all(stream, &b) && read_into(hh, &b, at, 0, 0);
}

/* A page from an image file: the first page of a TIFF (other formats are not encoded here). */
IEAPI int32_t TIETIFFHandlerInsertPageAsFile(uint64_t hh, const ie_wchar *name, int32_t at)
{
    ie_buf b;
    return ie_file_read_all(name, &b) && read_into(hh, &b, at, 0, 1);
}

IEAPI int32_t TIETIFFHandlerInsertPageAsStream(uint64_t hh, uint64_t stream, int32_t at)
{
    ie_buf b;
    return ie_stream_read_all(stream, &b) && read_into(hh, &b, at, 0, 1);
}

IEAPI void TIETIFFHandlerWriteFile(uint64_t hh, const ie_wchar *name, int32_t pg)
{
    mem m;
    if (hh && write_tiff(TH(hh), pg, &m)) ie_file_write(name, m.b.p, m.b.n);
    if (hh) free(m.b.p);
}

IEAPI void TIETIFFHandlerWriteStream(uint64_t hh, uint64_t stream, int32_t pg)
{
    mem m;
    if (hh && write_tiff(TH(hh), pg, &m)) ie_stream_write(stream, m.b.p, m.b.n);
    if (hh) free(m.b.p);
}

IEAPI int32_t TIETIFFHandlerGetPagesCount(uint64_t hh) { return hh ? TH(hh)->n : 0; }
IEAPI int32_t TIETIFFHandlerGetTagsCount(uint64_t hh, int32_t pg) { tpage *p = page(TH(hh), pg); return p ? p->n : 0; }
IEAPI int32_t TIETIFFHandlerGetTagCode(uint64_t hh, int32_t pg, int32_t i) { ttag *t = tag(TH(hh), pg, i); return t ? t->code : 0; }
IEAPI int32_t TIETIFFHandlerGetTagType(uint64_t hh, int32_t pg, int32_t i) { ttag *t = tag(TH(hh), pg, i); return t ? t->type : 0; }
IEAPI int32_t TIETIFFHandlerGetTagLength(uint64_t hh, int32_t pg, int32_t i) { ttag *t = tag(TH(hh), pg, i); return t ? (int32_t)t->count : 0; }
IEAPI int32_t TIETIFFHandlerGetTagLengthInBytes(uint64_t hh, int32_t pg, int32_t i) { ttag *t = tag(TH(hh), pg, i); return t ? (int32_t)t->count * type_size(t->type) : 0; }
IEAPI int32_t TIETIFFHandlerGetInteger(uint64_t hh, int32_t pg, int32_t i, int32_t k) { ttag *t = tag(TH(hh), pg, i); return t ? (int32_t)(int64_t)tag_num(t, k) : 0; }
IEAPI double TIETIFFHandlerGetFloat(uint64_t hh, int32_t pg, int32_t i, int32_t k) { ttag *t = tag(TH(hh), pg, i); return t ? tag_num(t, k) : 0; }
IEAPI void *TIETIFFHandlerGetString(uint64_t hh, int32_t pg, int32_t i) { ttag *t = tag(TH(hh), pg, i); return ie_w(t && t->str ? t->str : ""); }
IEAPI void TIETIFFHandlerChangeTagCode(uint64_t hh, int32_t pg, int32_t i, int32_t code) { ttag *t = tag(TH(hh), pg, i); if (t) t->code = (uint16_t)code; }
IEAPI int32_t TIETIFFHandlerLittleEndian(uint64_t hh) { return hh && !TH(hh)->big_endian; }

IEAPI int32_t TIETIFFHandlerVersion(uint64_t hh, int32_t doset, int32_t v)
{
    if (hh && doset) TH(hh)->version = v;
    return hh ? TH(hh)->version : 0;
}

IEAPI int32_t TIETIFFHandlerFindTag(uint64_t hh, int32_t pg, int32_t code)
{
    tpage *p = page(TH(hh), pg);
    for (int i = 0; p && i < p->n; i++)
        if (p->t[i].code == code) return i;
    return -1;
}

IEAPI void *TIETIFFHandlerGetTagDescription(uint64_t hh, int32_t pg, int32_t i)
{
    static TIFF *names;
    static mem m;
    ttag *t = tag(TH(hh), pg, i);
    if (!names) names = ie_tiff_open(&m, "w");
    const TIFFField *f = t && names ? TIFFFindField(names, t->code, TIFF_ANY) : NULL;
    return ie_w(f ? TIFFFieldName(f) : "Unknown");
}

IEAPI void TIETIFFHandlerDeleteTag(uint64_t hh, int32_t pg, int32_t i)
{
    tpage *p = page(TH(hh), pg);
    if (!tag(TH(hh), pg, i)) return;
    tag_free(&p->t[i]);
    memmove(p->t + i, p->t + i + 1, (size_t)(p->n - i - 1) * sizeof *p->t);
    p->n--;
}

IEAPI void TIETIFFHandlerSetInteger(uint64_t hh, int32_t pg, int32_t code, int32_t type, int32_t v)
{
    tpage *p = page(TH(hh), pg);
    if (p) tag_put(p, code, type, 1)->num[0] = v;
}

IEAPI void TIETIFFHandlerSetFloat(uint64_t hh, int32_t pg, int32_t code, int32_t type, double v)
{
    tpage *p = page(TH(hh), pg);
    if (p) tag_put(p, code, type, 1)->num[0] = v;
}

IEAPI void TIETIFFHandlerSetString(uint64_t hh, int32_t pg, int32_t code, int32_t type, const ie_wchar *v)
{
    tpage *p = page(TH(hh), pg);
    if (!p) return;
    char *s = ie_u8(v);
    tag_put(p, code, TIFF_ASCII, (uint32_t)strlen(s) + 1)->str = s;
}

/* The tag's values as the file stores them (little endian). */
IEAPI void TIETIFFHandlerSaveTagToFile(uint64_t hh, int32_t pg, int32_t i, const ie_wchar *name)
{
    ttag *t = tag(TH(hh), pg, i);
    if (!t) return;
    int sz = type_size(t->type);
    uint8_t *b = calloc(t->count + 1, (size_t)sz);
    for (uint32_t k = 0; t->str && k < t->count; k++) b[k] = (uint8_t)t->str[k];
    for (uint32_t k = 0; t->num && k < t->count; k++) {
        double v = t->num[k];
        uint8_t *o = b + k * sz;
        if (t->type == TIFF_RATIONAL || t->type == TIFF_SRATIONAL) {
            int32_t num = (int32_t)(v * 10000), den = 10000;
            memcpy(o, &num, 4); memcpy(o + 4, &den, 4);
        } else if (t->type == TIFF_FLOAT) { float f = (float)v; memcpy(o, &f, 4); }
        else if (t->type == TIFF_DOUBLE) memcpy(o, &v, 8);
        else { int64_t x = (int64_t)v; memcpy(o, &x, (size_t)sz); }
    }
    ie_file_write(name, b, t->count * (size_t)sz);
    free(b);
}

IEAPI void TIETIFFHandlerDeletePage(uint64_t hh, int32_t pg)
{
    thandler *h = TH(hh);
    if (!page(h, pg)) return;
    page_free(&h->p[pg]);
    memmove(h->p + pg, h->p + pg + 1, (size_t)(h->n - pg - 1) * sizeof *h->p);
    h->n--;
}

IEAPI void TIETIFFHandlerMovePage(uint64_t hh, int32_t from, int32_t to)
{
    thandler *h = TH(hh);
    if (!page(h, from) || !page(h, to)) return;
    tpage p = h->p[from];
    memmove(h->p + from, h->p + from + 1, (size_t)(h->n - from - 1) * sizeof p);
    memmove(h->p + to + 1, h->p + to, (size_t)(h->n - 1 - to) * sizeof p);
    h->p[to] = p;
}

IEAPI void TIETIFFHandlerExchangePage(uint64_t hh, int32_t a, int32_t b)
{
    thandler *h = TH(hh);
    if (!page(h, a) || !page(h, b)) return;
    tpage p = h->p[a];
    h->p[a] = h->p[b];
    h->p[b] = p;
}

IEAPI int32_t TIETIFFHandlerInsertPage1(uint64_t hh, int32_t at)
{
    thandler *h = TH(hh);
    if (!h) return -1;
    if (at < 0 || at > h->n) at = h->n;
    page_insert(h, at);
    return at;
}

IEAPI int32_t TIETIFFHandlerInsertPage2(uint64_t hh, int32_t at, uint64_t src, int32_t srcPage)
{
    tpage *s = page(TH(src), srcPage), copy;
    if (!s || !hh) return -1;
    page_copy(&copy, s);
    if (at < 0 || at > TH(hh)->n) at = TH(hh)->n;
    *page_insert(TH(hh), at) = copy;
    return at;
}

IEAPI void TIETIFFHandlerCopyTag(uint64_t hh, int32_t srcPage, int32_t srcTag, uint64_t src, int32_t dstPage)
{
    ttag *s = tag(TH(src), srcPage, srcTag);
    tpage *p = page(TH(hh), dstPage);
    if (!s || !p) return;
    ttag *d = tag_put(p, s->code, s->type, s->count);
    tag_free(d);
    tag_copy(d, s);
}

/* Encoding an image into a page belongs to the image part of the engine. */
IEAPI int32_t TIETIFFHandlerInsertPageAsImage(uint64_t hh, uint64_t hview, int32_t at) { return 0; }
