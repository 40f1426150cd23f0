/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the image side. The image list
 * (multi-image container of IEMulti and IEImageList): its images with their pixels (codec.c) and a
 * parameters object each, loaded from and saved to files, streams and snapshots; the gallery's
 * selection, grid and events (raised through the callbacks the controls register). The parameters a
 * file fills when loaded (libtiff, libpng, libjpeg read the headers). The vectorial objects of a view.
 * Nothing is drawn: the controls' windows stay as WinForms paints them. */
#define _GNU_SOURCE
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <setjmp.h>
#include <dirent.h>
#include <fnmatch.h>
#include <glob.h>
#include <tiffio.h>
#include <png.h>
#include <jpeglib.h>

/* Parameter slots (IOParams): integers, strings. */
enum { I_BITS = 0, I_SPP = 1, I_WIDTH = 2, I_HEIGHT = 3, I_DPIX = 4, I_DPIY = 5, I_TIFFCOMP = 6, I_TIFFINDEX = 7,
       I_TIFFCOUNT = 8, I_GIFINDEX = 17, I_GIFCOUNT = 18, I_INDEX = 84, I_COUNT = 85, I_FORMAT = 101 };
enum { S_NAME = 0, S_DESC = 1, S_TIFFDOC = 2, S_TIFFDESC = 3, S_EXIFDESC = 9, S_MAKE = 10, S_MODEL = 11,
       S_SOFTWARE = 12, S_DATETIME = 13, S_COPYRIGHT = 14, S_ARTIST = 24 };

#define SETI(slot, v) ie_seti("tioparamsvalsvalinteger", params, slot, 0, v)
#define SETS(slot, v) ie_sets8("tioparamsvalsvalstring", params, slot, 0, v)

uint64_t ie_params_new(void) { return ie_newh(); }

/* ---- reading the parameters of a file ---- */
typedef struct { const uint8_t *p; size_t n, pos; } rd;

static int dpi(double res, int unit_cm) { return (int)(unit_cm ? res * 2.54 + 0.5 : res + 0.5); }

static int load_tiff(uint64_t params, const uint8_t *p, size_t n, int page)
{
    ie_mem m = { { (uint8_t *)p, n, n }, 0 };
    TIFF *tif = ie_tiff_open(&m, "rm");
    if (!tif) return 0;
    TIFFSetDirectory(tif, (tdir_t)page);
    uint32_t w = 0, h = 0;
    uint16_t bps = 1, spp = 1, unit = RESUNIT_INCH, comp = COMPRESSION_NONE;
    float xr = 0, yr = 0;
    TIFFGetField(tif, TIFFTAG_IMAGEWIDTH, &w);
    TIFFGetField(tif, TIFFTAG_IMAGELENGTH, &h);
    TIFFGetFieldDefaulted(tif, TIFFTAG_BITSPERSAMPLE, &bps);
    TIFFGetFieldDefaulted(tif, TIFFTAG_SAMPLESPERPIXEL, &spp);
    TIFFGetFieldDefaulted(tif, TIFFTAG_RESOLUTIONUNIT, &unit);
    TIFFGetFieldDefaulted(tif, TIFFTAG_COMPRESSION, &comp);
    TIFFGetField(tif, TIFFTAG_XRESOLUTION, &xr);
    TIFFGetField(tif, TIFFTAG_YRESOLUTION, &yr);
    SETI(I_WIDTH, w); SETI(I_HEIGHT, h); SETI(I_BITS, bps); SETI(I_SPP, spp);
    SETI(I_DPIX, dpi(xr, unit == RESUNIT_CENTIMETER)); SETI(I_DPIY, dpi(yr, unit == RESUNIT_CENTIMETER));
    SETI(I_TIFFCOMP, comp == 1 ? 0 : comp == 2 ? 1 : comp == 3 ? 2 : comp == 4 ? 4 : comp == 5 ? 5 : comp == 6 ? 6 :
                     comp == 7 ? 7 : comp == 32773 ? 8 : comp == 8 ? 9 : comp == 32946 ? 10 : 11);
    SETI(I_COUNT, TIFFNumberOfDirectories(tif));
    SETI(I_TIFFCOUNT, TIFFNumberOfDirectories(tif));
    SETI(I_TIFFINDEX, page);
    static const struct { int tag, slot; } text[] = {
        { TIFFTAG_DOCUMENTNAME, S_TIFFDOC }, { TIFFTAG_IMAGEDESCRIPTION, S_TIFFDESC }, { TIFFTAG_IMAGEDESCRIPTION, S_EXIFDESC },
        { TIFFTAG_MAKE, S_MAKE }, { TIFFTAG_MODEL, S_MODEL }, { TIFFTAG_SOFTWARE, S_SOFTWARE },
        { TIFFTAG_DATETIME, S_DATETIME }, { TIFFTAG_COPYRIGHT, S_COPYRIGHT }, { TIFFTAG_ARTIST, S_ARTIST } };
    for (size_t i = 0; i < sizeof text / sizeof *text; i++) {
        char *s = NULL;
        if (TIFFGetField(tif, text[i].tag, &s) && s) SETS(text[i].slot, s);
    }
    TIFFClose(tif);
    SETS(S_DESC, "TIFF Bitmap");
    return F_TIFF;
}

static void png_read_mem(png_structp png, png_bytep out, png_size_t n)
{
    rd *r = png_get_io_ptr(png);
    if (n > r->n - r->pos) png_error(png, "truncated");
    memcpy(out, r->p + r->pos, n);
    r->pos += n;
}

static int load_png(uint64_t params, const uint8_t *p, size_t n)
{
    rd r = { p, n, 0 };
    png_structp png = png_create_read_struct(PNG_LIBPNG_VER_STRING, NULL, NULL, NULL);
    png_infop info = png_create_info_struct(png);
    if (setjmp(png_jmpbuf(png))) { png_destroy_read_struct(&png, &info, NULL); return 0; }
    png_set_read_fn(png, &r, png_read_mem);
    png_read_info(png, info);
    png_uint_32 rx = 0, ry = 0;
    int unit = 0;
    png_get_pHYs(png, info, &rx, &ry, &unit);
    SETI(I_WIDTH, png_get_image_width(png, info)); SETI(I_HEIGHT, png_get_image_height(png, info));
    SETI(I_BITS, png_get_bit_depth(png, info)); SETI(I_SPP, png_get_channels(png, info));
    SETI(I_DPIX, unit == PNG_RESOLUTION_METER ? (int)(rx * 0.0254 + 0.5) : 0);
    SETI(I_DPIY, unit == PNG_RESOLUTION_METER ? (int)(ry * 0.0254 + 0.5) : 0);
    SETI(I_COUNT, 1);
    png_destroy_read_struct(&png, &info, NULL);
    SETS(S_DESC, "Portable Network Graphics");
    return F_PNG;
}

typedef struct { struct jpeg_error_mgr mgr; jmp_buf jb; } jerr;
static void jpeg_fail(j_common_ptr c) { longjmp(((jerr *)c->err)->jb, 1); }

static int load_jpeg(uint64_t params, const uint8_t *p, size_t n)
{
    struct jpeg_decompress_struct j;
    jerr e;
    j.err = jpeg_std_error(&e.mgr);
    e.mgr.error_exit = jpeg_fail;
    if (setjmp(e.jb)) { jpeg_destroy_decompress(&j); return 0; }
    jpeg_create_decompress(&j);
    jpeg_mem_src(&j, p, (unsigned long)n);
    jpeg_read_header(&j, TRUE);
    SETI(I_WIDTH, j.image_width); SETI(I_HEIGHT, j.image_height);
    SETI(I_BITS, 8); SETI(I_SPP, j.num_components);
    SETI(I_DPIX, j.density_unit ? dpi(j.X_density, j.density_unit == 2) : 0);
    SETI(I_DPIY, j.density_unit ? dpi(j.Y_density, j.density_unit == 2) : 0);
    SETI(I_COUNT, 1);
    jpeg_destroy_decompress(&j);
    SETS(S_DESC, "JPEG Bitmap");
    return F_JPEG;
}

static int32_t le32(const uint8_t *p) { return (int32_t)(p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24); }

static int load_bmp(uint64_t params, const uint8_t *p, size_t n)
{
    int bits = p[28] | p[29] << 8, h = le32(p + 22);
    SETI(I_WIDTH, le32(p + 18)); SETI(I_HEIGHT, h < 0 ? -h : h);
    SETI(I_BITS, bits >= 24 ? 8 : bits); SETI(I_SPP, bits >= 24 ? bits / 8 : 1);
    SETI(I_DPIX, n >= 46 ? (int)(le32(p + 38) * 0.0254 + 0.5) : 0);
    SETI(I_DPIY, n >= 46 ? (int)(le32(p + 42) * 0.0254 + 0.5) : 0);
    SETI(I_COUNT, 1);
    SETS(S_DESC, "Windows Bitmap");
    return F_BMP;
}

static int load_gif(uint64_t params, const uint8_t *p, size_t n)
{
    SETI(I_WIDTH, p[6] | p[7] << 8); SETI(I_HEIGHT, p[8] | p[9] << 8);
    SETI(I_BITS, 8); SETI(I_SPP, 1);
    SETS(S_DESC, "CompuServe Bitmap");
    return F_GIF;
}

/* Fills the parameters from the file's content; returns the format (0 unknown). */
int ie_params_load(uint64_t params, const uint8_t *p, size_t n, const ie_wchar *name, int page)
{
    int f = F_UNKNOWN;
    if (n >= 8 && (!memcmp(p, "II*\0", 4) || !memcmp(p, "MM\0*", 4))) f = load_tiff(params, p, n, page);
    else if (n >= 8 && !memcmp(p, "\x89PNG", 4)) f = load_png(params, p, n);
    else if (n >= 3 && !memcmp(p, "\xFF\xD8\xFF", 3)) f = load_jpeg(params, p, n);
    else if (n >= 30 && !memcmp(p, "BM", 2)) f = load_bmp(params, p, n);
    else if (n >= 10 && !memcmp(p, "GIF8", 4)) f = load_gif(params, p, n);
    SETI(I_FORMAT, f);
    SETI(I_INDEX, page);
    if (name) ie_sets("tioparamsvalsvalstring", params, S_NAME, 0, name);
    return f;
}

/* IOParams.Load: the parameters IOParams.Save wrote (core.c's "IEPARAMS1" text), or those of an image file. */
static void params_read(uint64_t params, ie_buf *b, const ie_wchar *name)
{
    if (b->n < 9 || memcmp(b->p, "IEPARAMS1", 9)) { ie_params_load(params, b->p, b->n, name, 0); return; }
    ie_buf_add(b, "", 1);
    const char *p = (const char *)b->p;
    ie_props_read(params, &p, p + b->n - 1);
}

IEAPI void TIOParamsValsLoadFromFile(uint64_t params, const ie_wchar *name)
{
    ie_buf b;
    if (ie_file_read_all(name, &b)) params_read(params, &b, name);
    free(b.p);
}

IEAPI void TIOParamsValsLoadFromStream(uint64_t params, uint64_t stream)
{
    ie_buf b;
    if (ie_stream_read_all(stream, &b)) params_read(params, &b, NULL);
    free(b.p);
}

IEAPI void TIOParamsValsSaveToFile(uint64_t params, const ie_wchar *name)
{
    ie_buf o = { NULL, 0, 0 };
    ie_props_write(params, &o);
    ie_file_write(name, o.p, o.n);
    free(o.p);
}

IEAPI void TIOParamsValsSaveToStream(uint64_t params, uint64_t stream)
{
    ie_buf o = { NULL, 0, 0 };
    ie_props_write(params, &o);
    ie_stream_write(stream, o.p, o.n);
    free(o.p);
}

/* ---- image list ---- */
typedef struct {
    uint64_t params;
    ie_bmp *b;          /* NULL until given or asked for through its ID */
    int id, tag;
    unsigned sel;       /* 0, or the order in which it was selected */
    double delay;       /* milliseconds */
    ie_wchar *name, *text[3];
} image;

typedef struct {
    image *im;
    int n, lock, w, h;
    unsigned stamp;
} multi;

#define M(h) ((multi *)(uintptr_t)(h))
#define GETI(h, k) ((int)ie_geti(k, h, 0, 0))
#define OK(m, i) ((m) && (i) >= 0 && (i) < (m)->n)

static void free_image(image *im)
{
    ie_bmp_free(im->b);
    free(im->name);
    for (int i = 0; i < 3; i++) free(im->text[i]);
}

static void progress(uint64_t h, int pct)
{
    void (*f)(int32_t) = ie_getp("timageenmultionprogress", h, 0, 0);
    if (f) f(pct);
}

static void finish(uint64_t h)
{
    void (*f)(void) = ie_getp("timageenmultionfinishwork", h, 0, 0);
    if (f) f();
}

IEAPI uint64_t TImageEnMultiContainerCreate(void *parent)
{
    uint64_t h = (uint64_t)(uintptr_t)calloc(1, sizeof(multi));
    static const char *defaults[][2] = { { "timageenmultithumbwidth", "100" }, { "timageenmultithumbheight", "100" },
        { "timageenmultihorizborder", "4" }, { "timageenmultivertborder", "4" }, { "timageenmultistyle", "1" },
        { "timageenmultienableresamplingonminor", "1" }, { "timageenmultigridwidth", "-1" } };
    for (size_t i = 0; i < sizeof defaults / sizeof *defaults; i++) ie_seti(defaults[i][0], h, 0, 0, atoi(defaults[i][1]));
    return h;
}

IEAPI void TImageEnMultiContainerDestroy(uint64_t h)
{
    if (!h) return;
    for (int i = 0; i < M(h)->n; i++) free_image(&M(h)->im[i]);
    free(M(h)->im);
    free(M(h));
}

IEAPI int32_t TImageEnMultiGetImageCount(uint64_t h) { return h ? M(h)->n : 0; }

IEAPI void TImageEnMultiInsertImage(uint64_t h, int32_t at)
{
    multi *m = M(h);
    if (!m || at < 0 || at > m->n) return;
    m->im = realloc(m->im, (size_t)(m->n + 1) * sizeof *m->im);
    memmove(m->im + at + 1, m->im + at, (size_t)(m->n - at) * sizeof *m->im);
    memset(m->im + at, 0, sizeof *m->im);
    m->im[at].params = ie_params_new();
    m->im[at].id = -1;
    m->n++;
}

IEAPI void TImageEnMultiInsertImageEx(uint64_t h, int32_t at) { TImageEnMultiInsertImage(h, at); }

IEAPI int32_t TImageEnMultiAppendImage(uint64_t h)
{
    if (!h) return -1;
    TImageEnMultiInsertImage(h, M(h)->n);
    return M(h)->n - 1;
}

IEAPI void TImageEnMultiDeleteImage(uint64_t h, int32_t i)
{
    multi *m = M(h);
    if (!OK(m, i)) return;
    free_image(&m->im[i]);
    memmove(m->im + i, m->im + i + 1, (size_t)(m->n - i - 1) * sizeof *m->im);
    m->n--;
}

IEAPI void TImageEnMultiClear(uint64_t h)
{
    while (h && M(h)->n) TImageEnMultiDeleteImage(h, M(h)->n - 1);
}

IEAPI void TImageEnMultiMoveImage(uint64_t h, int32_t i, int32_t to)
{
    multi *m = M(h);
    if (!OK(m, i) || to < 0) return;
    if (to >= m->n) to = m->n - 1;
    image im = m->im[i];
    memmove(m->im + i, m->im + i + 1, (size_t)(m->n - i - 1) * sizeof im);
    memmove(m->im + to + 1, m->im + to, (size_t)(m->n - 1 - to) * sizeof im);
    m->im[to] = im;
}

IEAPI uint64_t TImageEnMViewMIOParams(uint64_t h, int32_t i) { return OK(M(h), i) ? M(h)->im[i].params : 0; }

/* The pixels of image i; an image with an ID and no pixels asks for them (OnImageIDRequest). */
static ie_bmp *pixels(uint64_t h, int i)
{
    image *im = &M(h)->im[i];
    uint64_t (*ask)(int32_t) = ie_getp("timageenmultionimageidrequest", h, 0, 0);
    if (!im->b && im->id >= 0 && ask) {
        uint64_t hview = ask(im->id);
        if (hview && ie_view_bmp(hview)) im->b = ie_bmp_dup(ie_view_bmp(hview));
    }
    return im->b;
}

static void set_pixels(uint64_t h, int i, ie_bmp *b)
{
    if (!OK(M(h), i)) { ie_bmp_free(b); return; }
    image *im = &M(h)->im[i];
    ie_bmp_free(im->b);
    im->b = b;
    if (b) {
        ie_seti("tioparamsvalsvalinteger", im->params, I_WIDTH, 0, b->w);
        ie_seti("tioparamsvalsvalinteger", im->params, I_HEIGHT, 0, b->h);
    }
}

/* Puts the pages of an encoded file at at (all of them, or only page); returns how many. */
static int put_file(uint64_t h, int at, const ie_buf *f, const ie_wchar *name, int page, int report)
{
    ie_bmp **fr;
    double *d;
    int k = ie_decode(f->p, f->n, &fr, &d), put = 0;
    for (int i = 0; i < k; i++) {
        if (page < 0 || i == page) {
            TImageEnMultiInsertImage(h, at + put);
            image *im = &M(h)->im[at + put++];
            im->b = fr[i]; fr[i] = NULL;
            uint64_t params = im->params;
            int format = ie_params_load(params, f->p, f->n, name, i);
            SETI(I_WIDTH, im->b->w); SETI(I_HEIGHT, im->b->h); SETI(I_COUNT, k);
            if (format == F_GIF) { SETI(I_GIFINDEX, i); SETI(I_GIFCOUNT, k); }
            im->delay = d ? d[i] : 0;
            im->name = name ? ie_wdup(name) : NULL;
            if (report) progress(h, (i + 1) * 100 / k);
        }
        ie_bmp_free(fr[i]);
    }
    free(fr);
    free(d);
    return put;
}

static void load_all(uint64_t h, ie_buf *f, const ie_wchar *name, int ok)
{
    TImageEnMultiClear(h);
    if (ok) put_file(h, 0, f, name, -1, 1);
    free(f->p);
    finish(h);
}

IEAPI void TImageEnMultiLoadFromFile(uint64_t h, const ie_wchar *name)
{
    ie_buf f;
    load_all(h, &f, name, ie_file_read_all(name, &f));
}

IEAPI void TImageEnMViewMIOLoadFromFileAuto(uint64_t h, const ie_wchar *name) { TImageEnMultiLoadFromFile(h, name); }
IEAPI void TImageEnMViewMIOLoadFromFileFormat(uint64_t h, const ie_wchar *name, int32_t format) { TImageEnMultiLoadFromFile(h, name); }

IEAPI void TImageEnMViewMIOLoadFromStreamTIFF(uint64_t h, uint64_t stream)
{
    ie_buf f;
    load_all(h, &f, NULL, ie_stream_read_all(stream, &f));
}

IEAPI void TImageEnMViewMIOLoadFromStreamGif(uint64_t h, uint64_t stream) { TImageEnMViewMIOLoadFromStreamTIFF(h, stream); }

IEAPI void TImageEnMIOLoadFromBuffer(uint64_t h, void *buffer, int32_t size, int32_t format)
{
    ie_buf f = { NULL, 0, 0 };
    if (buffer && size > 0) ie_buf_add(&f, buffer, (size_t)size);
    load_all(h, &f, NULL, buffer && size > 0);
}

IEAPI int32_t TImageEnMultiAppendImage2(uint64_t h, const ie_wchar *name)
{
    ie_buf f;
    int at = h ? M(h)->n : -1;
    if (!h || !ie_file_read_all(name, &f)) return -1;
    int put = put_file(h, at, &f, name, 0, 0);
    free(f.p);
    progress(h, 100);
    finish(h);
    return put ? at : -1;
}

IEAPI int32_t TImageEnMultiAppendImage3(uint64_t h, int32_t w, int32_t ht, int32_t pf)
{
    int i = TImageEnMultiAppendImage(h);
    set_pixels(h, i, ie_bmp_new(w, ht, pf));
    return i;
}

IEAPI int32_t TImageEnMViewAppendImage4(uint64_t h, uint64_t hview)
{
    int i = TImageEnMultiAppendImage(h);
    set_pixels(h, i, ie_bmp_dup(ie_view_bmp(hview)));
    return i;
}

IEAPI void TImageEnMViewSetImage(uint64_t h, int32_t i, int32_t w, int32_t ht, int32_t pf) { set_pixels(h, i, ie_bmp_new(w, ht, pf)); }
IEAPI void TImageEnMultiSetImage(uint64_t h, int32_t i, uint64_t hview) { set_pixels(h, i, ie_bmp_dup(ie_view_bmp(hview))); }
IEAPI void TImageEnMultiSetImageEx(uint64_t h, int32_t i, uint64_t hview) { TImageEnMultiSetImage(h, i, hview); }

IEAPI void TImageEnMultiSetImageRect(uint64_t h, int32_t i, uint64_t hview, int32_t x1, int32_t y1, int32_t x2, int32_t y2)
{
    ie_bmp *b = ie_view_bmp(hview);
    set_pixels(h, i, b ? ie_bmp_crop(b, x1, y1, x2, y2) : NULL);
}

/* Replaces image i by page `page` of an encoded file, keeping its place. */
static void set_file(uint64_t h, int i, ie_buf *f, int ok, const ie_wchar *name, int page)
{
    if (ok && OK(M(h), i) && put_file(h, i + 1, f, name, page, 0)) {
        TImageEnMultiDeleteImage(h, i);
        finish(h);
    }
    free(f->p);
}

IEAPI void TImageEnMultiSetImageFromFile2(uint64_t h, int32_t i, const ie_wchar *name, int32_t page)
{
    ie_buf f;
    set_file(h, i, &f, ie_file_read_all(name, &f), name, page);
}

IEAPI void TImageEnMultiSetImageFromFile(uint64_t h, int32_t i, const ie_wchar *name) { TImageEnMultiSetImageFromFile2(h, i, name, 0); }

IEAPI void TImageEnMViewSetImageFromStream(uint64_t h, int32_t i, uint64_t stream)
{
    ie_buf f;
    set_file(h, i, &f, ie_stream_read_all(stream, &f), NULL, 0);
}

IEAPI void TImageEnMultiCopyImageToView(uint64_t h, int32_t i, uint64_t hview)
{
    if (OK(M(h), i) && pixels(h, i)) ie_view_set(hview, ie_bmp_dup(pixels(h, i)));
}

IEAPI uint64_t TImageEnMViewGetTIEBitmap(uint64_t h, int32_t i)
{
    if (!OK(M(h), i)) return 0;
    if (!pixels(h, i)) set_pixels(h, i, ie_bmp_new(1, 1, PF_RGB24));
    return (uint64_t)(uintptr_t)M(h)->im[i].b;
}

/* LoadFromFiles: the files fileName names (a name, or a pattern with wildcards), in name order, each
 * put as the single-file load puts one (every page); without autoDetect only the files of a known
 * extension. They are read at once (loadWhenViewed: nothing is viewed here). */
IEAPI void TImageEnMIOLoadFromFiles(uint64_t h, const ie_wchar *name, int32_t detect, int32_t whenViewed)
{
    char *pattern = ie_u8(name);
    glob_t g;
    if (!h) { free(pattern); return; }
    TImageEnMultiClear(h);
    if (!glob(pattern, 0, NULL, &g)) {
        for (size_t i = 0; i < g.gl_pathc; i++) {
            ie_wchar *w = ie_w(g.gl_pathv[i]);
            ie_buf f;
            if ((detect || ie_ext_format(w) != F_UNKNOWN) && ie_file_read_all(w, &f)) {
                put_file(h, M(h)->n, &f, w, -1, 0);
                free(f.p);
            }
            progress(h, (int)((i + 1) * 100 / g.gl_pathc));
            free(w);
        }
        globfree(&g);
    }
    free(pattern);
    finish(h);
}

/* ReloadImage: image i read again from its page of the file it came from; it keeps its place. */
IEAPI void TImageEnMultiReloadImage(uint64_t h, int32_t i)
{
    ie_buf f;
    if (!OK(M(h), i) || !M(h)->im[i].name || !ie_file_read_all(M(h)->im[i].name, &f)) return;
    if (put_file(h, i + 1, &f, M(h)->im[i].name, (int)ie_geti("tioparamsvalsvalinteger", M(h)->im[i].params, I_INDEX, 0), 0)) {
        image *im = &M(h)->im[i], *again = im + 1, t = *im;
        im->b = again->b; im->params = again->params; im->delay = again->delay;
        again->b = t.b; again->params = t.params;
        TImageEnMultiDeleteImage(h, i + 1);
    }
    free(f.p);
}

/* ---- saving ---- */
static int encode(uint64_t h, int format, int selected, int only, ie_buf *out)
{
    multi *m = M(h);
    int k = 0;
    ie_bmp **f = calloc((size_t)m->n + 1, sizeof *f);
    uint64_t *params = calloc((size_t)m->n + 1, sizeof *params);
    double *delays = calloc((size_t)m->n + 1, sizeof *delays);
    for (int i = 0; i < m->n; i++)
        if ((only < 0 || i == only) && (!selected || m->im[i].sel) && pixels(h, i)) {
            f[k] = m->im[i].b; params[k] = m->im[i].params; delays[k++] = m->im[i].delay;
        }
    int ok = ie_encode(f, params, delays, k, format, out);
    free(f); free(params); free(delays);
    return ok;
}

static void save_file(uint64_t h, const ie_wchar *name, int format, int selected, int only)
{
    ie_buf b;
    if (h && encode(h, format, selected, only, &b)) ie_file_write(name, b.p, b.n);
    free(b.p);
}

static void save_stream(uint64_t h, uint64_t stream, int format)
{
    ie_buf b;
    if (h && encode(h, format, 0, -1, &b)) ie_stream_write(stream, b.p, b.n);
    free(b.p);
}

IEAPI void TImageEnMultiSaveToFile(uint64_t h, const ie_wchar *name) { save_file(h, name, ie_ext_format(name), 0, -1); }
IEAPI void TImageEnMViewMIOSaveToFileTIFF(uint64_t h, const ie_wchar *name, int32_t selected) { save_file(h, name, F_TIFF, selected, -1); }
IEAPI void TImageEnMViewMIOSaveToStreamTIFF(uint64_t h, uint64_t stream) { save_stream(h, stream, F_TIFF); }
IEAPI void TImageEnMViewMIOSaveToStreamGif(uint64_t h, uint64_t stream) { save_stream(h, stream, F_GIF); }
IEAPI void TImageEnMViewGetImageToFile(uint64_t h, int32_t i, const ie_wchar *name) { if (OK(M(h), i)) save_file(h, name, ie_ext_format(name), 0, i); }

/* ---- snapshot: "IESNAP1 <images> <with params>\n", then each image as "<png length> <name length>
 * <delay>\n", its name (UTF-8), its pixels as PNG (none: length 0) and, with params, its parameters
 * (core.c's "IEPARAMS1" text). saveCache and compressed change nothing: there is no thumbnail cache. */
IEAPI void TImageEnMViewSaveSnapshot(uint64_t h, const ie_wchar *name, int32_t cache, int32_t compressed, int32_t with)
{
    ie_buf o = { NULL, 0, 0 };
    char t[128];
    if (!h) return;
    ie_buf_add(&o, t, (size_t)snprintf(t, sizeof t, "IESNAP1 %d %d\n", M(h)->n, with != 0));
    for (int i = 0; i < M(h)->n; i++) {
        ie_bmp *b = pixels(h, i);
        ie_buf png = { NULL, 0, 0 };
        char *n8 = ie_u8(M(h)->im[i].name);
        if (b) ie_encode(&b, NULL, NULL, 1, F_PNG, &png);
        ie_buf_add(&o, t, (size_t)snprintf(t, sizeof t, "%zu %zu %.17g\n", png.n, strlen(n8), M(h)->im[i].delay));
        ie_buf_add(&o, n8, strlen(n8));
        ie_buf_add(&o, png.p, png.n);
        if (with) ie_props_write(M(h)->im[i].params, &o);
        free(png.p);
        free(n8);
    }
    ie_file_write(name, o.p, o.n);
    free(o.p);
}

/* LoadSnapshot: the list becomes the snapshot's images; 0 when the file is no snapshot. */
IEAPI int32_t TImageEnMViewLoadSnapshot(uint64_t h, const ie_wchar *name)
{
    ie_buf b = { NULL, 0, 0 };
    int n, with, used, ok = h && ie_file_read_all(name, &b);
    ie_buf_add(&b, "", 1);
    const char *p = (const char *)b.p, *end = p + b.n - 1;
    ok = ok && sscanf(p, "IESNAP1 %d %d\n%n", &n, &with, &used) == 2;
    if (ok) TImageEnMultiClear(h);
    for (int i = 0; ok && i < n; i++) {
        size_t png, len;
        double delay;
        p += used;
        if (!(ok = sscanf(p, "%zu %zu %lf%n", &png, &len, &delay, &used) == 3 && ++used && len + png <= (size_t)(end - p - used))) break;
        int k = TImageEnMultiAppendImage(h);
        char *n8 = strndup(p + used, len);
        M(h)->im[k].name = len ? ie_w(n8) : NULL;
        M(h)->im[k].delay = delay;
        free(n8);
        p += used + len;
        ie_bmp **f = NULL;
        double *d = NULL;
        int frames = png ? ie_decode((const uint8_t *)p, png, &f, &d) : 0;
        if (frames) set_pixels(h, k, f[0]);
        for (int j = 1; j < frames; j++) ie_bmp_free(f[j]);
        free(f); free(d);
        p += png;
        used = 0;
        if (with) ok = ie_props_read(M(h)->im[k].params, &p, end);
    }
    free(b.p);
    return ok;
}

/* ---- a folder: one image per file (its first page), in name order ---- */
static int by_name(const void *a, const void *b) { return strcmp(*(char *const *)a, *(char *const *)b); }

static int masked(const char *name, const char *mask)
{
    if (!*mask) return 1;
    char *m = strdup(mask), *save = NULL;
    int ok = 0;
    for (char *t = strtok_r(m, ";|,", &save); t && !ok; t = strtok_r(NULL, ";|,", &save)) ok = !fnmatch(t, name, FNM_CASEFOLD);
    free(m);
    return ok;
}

IEAPI void TImageEnMViewFillFromDirectory(uint64_t h, const ie_wchar *dir, int32_t unknown, int32_t detect, const ie_wchar *mask)
{
    char *d8 = ie_u8(dir), *m8 = ie_u8(mask), **names = NULL;
    int n = 0;
    DIR *dp = h ? opendir(d8) : NULL;
    for (struct dirent *e; dp && (e = readdir(dp));)
        if (e->d_name[0] != '.' && masked(e->d_name, m8)) { names = realloc(names, (size_t)(n + 1) * sizeof *names); names[n++] = strdup(e->d_name); }
    if (dp) closedir(dp);
    qsort(names, (size_t)n, sizeof *names, by_name);
    for (int i = 0; i < n; i++) {
        char *path = malloc(strlen(d8) + strlen(names[i]) + 2);
        sprintf(path, "%s/%s", d8, names[i]);
        ie_wchar *w = ie_w(path);
        ie_buf f;
        int known = detect || ie_ext_format(w) != F_UNKNOWN;
        if ((known || unknown) && ie_file_read_all(w, &f)) {
            if (!put_file(h, M(h)->n, &f, w, 0, 0) && unknown) {
                int k = TImageEnMultiAppendImage(h);
                M(h)->im[k].name = ie_wdup(w);
            }
            free(f.p);
        }
        progress(h, (i + 1) * 100 / n);
        free(w); free(path); free(names[i]);
    }
    free(names); free(d8); free(m8);
    finish(h);
}

/* ---- per-image values ---- */
IEAPI int32_t TImageEnMultiGetImageParamsInt(uint64_t h, int32_t i, int32_t sel);

IEAPI double TImageEnMultiGetImageParamsDouble(uint64_t h, int32_t i, int32_t sel) { return OK(M(h), i) && sel == 7 ? M(h)->im[i].delay : 0; }
IEAPI void TImageEnMultiSetImageParamsDouble(uint64_t h, int32_t i, int32_t sel, double v) { if (OK(M(h), i) && sel == 7) M(h)->im[i].delay = v; }
IEAPI void TImageEnMultiSetImageParamsInt(uint64_t h, int32_t i, int32_t sel, int32_t v) { if (OK(M(h), i) && sel == 6) M(h)->im[i].id = v; }
IEAPI void *TImageEnMultiGetImageParamsStr(uint64_t h, int32_t i, int32_t sel) { return ie_wdup(OK(M(h), i) && !sel ? M(h)->im[i].name : NULL); }

IEAPI void TImageEnMultiSetImageParamsStr(uint64_t h, int32_t i, int32_t sel, const ie_wchar *v)
{
    if (!OK(M(h), i) || sel) return;
    free(M(h)->im[i].name);
    M(h)->im[i].name = ie_wdup(v);
}

IEAPI void *TImageEnMultiGetImageTextCaption(uint64_t h, int32_t i, int32_t sel) { return ie_wdup(OK(M(h), i) && sel >= 0 && sel < 3 ? M(h)->im[i].text[sel] : NULL); }

IEAPI void TImageEnMultiSetImageTextCaption(uint64_t h, int32_t i, int32_t sel, const ie_wchar *v)
{
    if (!OK(M(h), i) || sel < 0 || sel > 2) return;
    free(M(h)->im[i].text[sel]);
    M(h)->im[i].text[sel] = ie_wdup(v);
}

IEAPI int32_t TImageEnMViewImageTag_GetSet(uint64_t h, int32_t write, int32_t i, int32_t v)
{
    if (!OK(M(h), i)) return 0;
    if (write) M(h)->im[i].tag = v;
    return M(h)->im[i].tag;
}

IEAPI int32_t TImageEnMViewImageOriginalWidthHeight(uint64_t h, int32_t i, int32_t sel)
{
    return OK(M(h), i) ? (int32_t)ie_geti("tioparamsvalsvalinteger", M(h)->im[i].params, sel ? I_HEIGHT : I_WIDTH, 0) : 0;
}

/* ---- the grid: thumbnails ThumbWidth x ThumbHeight, HorizBorder/VertBorder apart ---- */
IEAPI void TImageEnMultiSetBounds(uint64_t h, int32_t x, int32_t y, int32_t w, int32_t ht) { if (h) { M(h)->w = w; M(h)->h = ht; } }

IEAPI int32_t TImageEnMViewCalcGridWidth(uint64_t h)
{
    int gw = GETI(h, "timageenmultigridwidth"), cw = GETI(h, "timageenmultithumbwidth") + GETI(h, "timageenmultihorizborder");
    if (gw > 0) return gw;
    gw = cw > 0 ? (M(h)->w - GETI(h, "timageenmultihorizborder")) / cw : 1;
    return gw > 0 ? gw : 1;
}

IEAPI int32_t TImageEnMultiGetImageParamsInt(uint64_t h, int32_t i, int32_t sel)
{
    if (!OK(M(h), i)) return 0;
    int cols = TImageEnMViewCalcGridWidth(h), row = i / cols, col = i % cols;
    int hb = GETI(h, "timageenmultihorizborder"), vb = GETI(h, "timageenmultivertborder");
    ie_bmp *b = M(h)->im[i].b;
    switch (sel) {
    case 0: return b ? b->w : TImageEnMViewImageOriginalWidthHeight(h, i, 0);
    case 1: return b ? b->h : TImageEnMViewImageOriginalWidthHeight(h, i, 1);
    case 2: return hb + col * (GETI(h, "timageenmultithumbwidth") + hb) - GETI(h, "timageenmultiviewx");
    case 3: return vb + row * (GETI(h, "timageenmultithumbheight") + vb) - GETI(h, "timageenmultiviewy");
    case 4: return row;
    case 5: return col;
    case 6: return M(h)->im[i].id;
    }
    return 0;
}

IEAPI int32_t TImageEnMultiImageAtGridPos(uint64_t h, int32_t row, int32_t col)
{
    int cols = TImageEnMViewCalcGridWidth(h), i = row * cols + col;
    return row >= 0 && col >= 0 && col < cols && OK(M(h), i) ? i : -1;
}

IEAPI int32_t TImageEnMultiImageAtPos(uint64_t h, int32_t x, int32_t y)
{
    int hb = GETI(h, "timageenmultihorizborder"), vb = GETI(h, "timageenmultivertborder");
    int cw = GETI(h, "timageenmultithumbwidth") + hb, ch = GETI(h, "timageenmultithumbheight") + vb;
    int X = x + GETI(h, "timageenmultiviewx") - hb, Y = y + GETI(h, "timageenmultiviewy") - vb;
    int i = X < 0 || Y < 0 || cw <= 0 || ch <= 0 || X % cw >= cw - hb || Y % ch >= ch - vb ? -1 : TImageEnMultiImageAtGridPos(h, Y / ch, X / cw);
    int32_t (*query)(int32_t, int32_t, int32_t) = ie_getp("timageenmultionimageatposquery", h, 0, 0);
    return i >= 0 && query ? query(i, x, y) : i;
}

static void view_change(uint64_t h, int what)
{
    void (*f)(int32_t) = ie_getp("timageenmultionviewchange", h, 0, 0);
    if (f) f(what);
}

IEAPI void TImageEnMultiSetViewX(uint64_t h, int32_t v) { ie_seti("timageenmultiviewx", h, 0, 0, v); view_change(h, 0); }
IEAPI void TImageEnMultiSetViewY(uint64_t h, int32_t v) { ie_seti("timageenmultiviewy", h, 0, 0, v); view_change(h, 0); }

/* ---- selection: an image's sel is the order it was selected in; SelectedImage the last one ---- */
IEAPI int32_t TImageEnMultiGetSelectedImage(uint64_t h)
{
    int r = -1;
    for (int i = 0; h && i < M(h)->n; i++) if (M(h)->im[i].sel && (r < 0 || M(h)->im[i].sel > M(h)->im[r].sel)) r = i;
    return r;
}

IEAPI void TImageEnMultiDeselect(uint64_t h) { for (int i = 0; h && i < M(h)->n; i++) M(h)->im[i].sel = 0; }

IEAPI void TImageEnMultiSetSelectedImage(uint64_t h, int32_t i)
{
    if (!h) return;
    if (!GETI(h, "timageenmultimultiselecting") || !GETI(h, "timageenmultienablemultiselect") || !OK(M(h), i)) TImageEnMultiDeselect(h);
    if (!OK(M(h), i)) return;
    M(h)->im[i].sel = ++M(h)->stamp;
    void (*f)(int32_t) = ie_getp("timageenmultionimageselect", h, 0, 0);
    if (f) f(i);
}

IEAPI int32_t TImageEnMViewIsSelected(uint64_t h, int32_t i) { return OK(M(h), i) && M(h)->im[i].sel; }
IEAPI void TImageEnMultiUnSelectImage(uint64_t h, int32_t i) { if (OK(M(h), i)) M(h)->im[i].sel = 0; }
IEAPI void TImageEnMultiSelectAll(uint64_t h) { for (int i = 0; h && i < M(h)->n; i++) M(h)->im[i].sel = ++M(h)->stamp; }

IEAPI int32_t TImageEnMultiGetMultiSelectedImagesCount(uint64_t h)
{
    int k = 0;
    for (int i = 0; h && i < M(h)->n; i++) k += M(h)->im[i].sel != 0;
    return k;
}

/* The k-th selected image, in the order they were selected. */
IEAPI int32_t TImageEnMultiGetMultiSelectedImages(uint64_t h, int32_t k)
{
    unsigned last = 0;
    for (int j = 0; j <= k; j++) {
        int best = -1;
        for (int i = 0; h && i < M(h)->n; i++)
            if (M(h)->im[i].sel > last && (best < 0 || M(h)->im[i].sel < M(h)->im[best].sel)) best = i;
        if (best < 0) return -1;
        if (j == k) return best;
        last = M(h)->im[best].sel;
    }
    return -1;
}

IEAPI void TImageEnMViewMultiSelectSortList(uint64_t h) { for (int i = 0; h && i < M(h)->n; i++) if (M(h)->im[i].sel) M(h)->im[i].sel = ++M(h)->stamp; }

IEAPI void TImageEnMultiDeleteSelectedImages(uint64_t h)
{
    for (int i = h ? M(h)->n - 1 : -1; i >= 0; i--) if (M(h)->im[i].sel) TImageEnMultiDeleteImage(h, i);
}

IEAPI void TImageEnMViewMoveSelectedImagesTo(uint64_t h, int32_t before)
{
    multi *m = M(h);
    if (!m) return;
    image *moved = malloc(((size_t)m->n + 1) * sizeof *moved);
    int k = 0, j = 0, at = before;
    for (int i = 0; i < m->n; i++)
        if (m->im[i].sel) { moved[k++] = m->im[i]; at -= i < before; }
        else m->im[j++] = m->im[i];
    if (at < 0) at = 0;
    if (at > j) at = j;
    memmove(m->im + at + k, m->im + at, (size_t)(j - at) * sizeof *moved);
    memcpy(m->im + at, moved, (size_t)k * sizeof *moved);
    free(moved);
}

IEAPI void TImageEnMultiSelectSeek(uint64_t h, int32_t pos)
{
    if (!h || !M(h)->n) return;
    int cur = TImageEnMultiGetSelectedImage(h), cols = TImageEnMViewCalcGridWidth(h), n = M(h)->n;
    int rows = M(h)->h / (GETI(h, "timageenmultithumbheight") + GETI(h, "timageenmultivertborder") + 1);
    int step[] = { -1, 1, -cols, cols, 0, 0, cols * (rows > 0 ? rows : 1), -cols * (rows > 0 ? rows : 1) };
    int i = pos == 4 ? 0 : pos == 5 ? n - 1 : pos >= 0 && pos < 8 ? cur + step[pos] : cur;
    TImageEnMultiSetSelectedImage(h, i < 0 ? 0 : i >= n ? n - 1 : i);
}

IEAPI int32_t TImageEnMViewLockUpdate(uint64_t h, int32_t mode)
{
    if (!h) return 0;
    if (mode == 0) M(h)->lock++;
    else if (mode == 1 && M(h)->lock > 0) M(h)->lock--;
    return M(h)->lock;
}

/* ---- vectorial objects of a view: a new object takes the kind set on object -1 ---- */
IEAPI int32_t TImageEnVectAddNewObject(uint64_t hview)
{
    int hobj = (int)ie_geti("vectobjects", hview, 0, 0);
    ie_seti("vectobjects", hview, 0, 0, hobj + 1);
    ie_seti("timageenvectobjkind", hview, hobj, 0, ie_geti("timageenvectobjkind", hview, -1, 0));
    return hobj;
}

IEAPI int32_t TImageEnVectGetObjectsCount(uint64_t hview) { return (int32_t)ie_geti("vectobjects", hview, 0, 0); }
