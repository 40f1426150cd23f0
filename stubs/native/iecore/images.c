/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the image side. The image list
 * (multi-image container of IEMulti and IEImageList) with a parameters object per image, the
 * parameters a file fills when loaded (libtiff, libpng, libjpeg read the headers), the vectorial
 * objects of a view. Nothing is drawn: the controls' windows stay as WinForms paints them. */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <setjmp.h>
#include <tiffio.h>
#include <png.h>
#include <jpeglib.h>

/* Parameter slots (IOParams): integers, strings. */
enum { I_BITS = 0, I_SPP = 1, I_WIDTH = 2, I_HEIGHT = 3, I_DPIX = 4, I_DPIY = 5, I_TIFFCOMP = 6,
       I_TIFFCOUNT = 8, I_COUNT = 85, I_FORMAT = 101 };
enum { S_NAME = 0, S_DESC = 1, S_TIFFDOC = 2, S_TIFFDESC = 3, S_EXIFDESC = 9, S_MAKE = 10, S_MODEL = 11,
       S_SOFTWARE = 12, S_DATETIME = 13, S_COPYRIGHT = 14, S_ARTIST = 24 };
enum { F_UNKNOWN = 0, F_TIFF = 1, F_GIF = 2, F_JPEG = 3, F_BMP = 5, F_PNG = 8 };

#define SETI(slot, v) ie_seti("tioparamsvalsvalinteger", params, slot, 0, v)
#define SETS(slot, v) ie_sets8("tioparamsvalsvalstring", params, slot, 0, v)

uint64_t ie_params_new(void) { return ie_newh(); }

/* ---- reading the parameters of a file ---- */
typedef struct { const uint8_t *p; size_t n, pos; } rd;
static tmsize_t r_read(thandle_t h, void *p, tmsize_t n)
{
    rd *r = h;
    if ((size_t)n > r->n - r->pos) n = (tmsize_t)(r->n - r->pos);
    memcpy(p, r->p + r->pos, (size_t)n);
    r->pos += (size_t)n;
    return n;
}
static tmsize_t r_write(thandle_t h, void *p, tmsize_t n) { return 0; }
static toff_t r_seek(thandle_t h, toff_t o, int w) { rd *r = h; return r->pos = w == SEEK_SET ? o : w == SEEK_CUR ? r->pos + o : r->n + o; }
static int r_close(thandle_t h) { return 0; }
static toff_t r_size(thandle_t h) { return ((rd *)h)->n; }
static int r_map(thandle_t h, void **p, toff_t *n) { return 0; }
static void r_unmap(thandle_t h, void *p, toff_t n) {}

static int dpi(double res, int unit_cm) { return (int)(unit_cm ? res * 2.54 + 0.5 : res + 0.5); }

static int load_tiff(uint64_t params, const uint8_t *p, size_t n)
{
    rd r = { p, n, 0 };
    TIFFSetWarningHandler(NULL);
    TIFFSetErrorHandler(NULL);
    TIFF *tif = TIFFClientOpen("iecore", "rm", &r, r_read, r_write, r_seek, r_close, r_size, r_map, r_unmap);
    if (!tif) return 0;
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
int ie_params_load(uint64_t params, const uint8_t *p, size_t n, const ie_wchar *name)
{
    int f = F_UNKNOWN;
    if (n >= 8 && (!memcmp(p, "II*\0", 4) || !memcmp(p, "MM\0*", 4))) f = load_tiff(params, p, n);
    else if (n >= 8 && !memcmp(p, "\x89PNG", 4)) f = load_png(params, p, n);
    else if (n >= 3 && !memcmp(p, "\xFF\xD8\xFF", 3)) f = load_jpeg(params, p, n);
    else if (n >= 30 && !memcmp(p, "BM", 2)) f = load_bmp(params, p, n);
    else if (n >= 10 && !memcmp(p, "GIF8", 4)) f = load_gif(params, p, n);
    SETI(I_FORMAT, f);
    if (name) ie_sets("tioparamsvalsvalstring", params, S_NAME, 0, name);
    return f;
}

IEAPI void TIOParamsValsLoadFromFile(uint64_t params, const ie_wchar *name)
{
    ie_buf b;
    if (ie_file_read_all(name, &b)) ie_params_load(params, b.p, b.n, name);
    free(b.p);
}

IEAPI void TIOParamsValsLoadFromStream(uint64_t params, uint64_t stream)
{
    ie_buf b;
    if (ie_stream_read_all(stream, &b)) ie_params_load(params, b.p, b.n, NULL);
    free(b.p);
}

/* ---- image list ---- */
typedef struct {
    uint64_t params;
} image;

typedef struct {
    image *im;
    int n;
} multi;

#define M(h) ((multi *)(uintptr_t)(h))

IEAPI uint64_t TImageEnMultiContainerCreate(void *parent) { return (uint64_t)(uintptr_t)calloc(1, sizeof(multi)); }

IEAPI void TImageEnMultiContainerDestroy(uint64_t h)
{
    if (!h) return;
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
    m->im[at].params = ie_params_new();
    m->n++;
}

IEAPI int32_t TImageEnMultiAppendImage(uint64_t h)
{
    if (!h) return -1;
    TImageEnMultiInsertImage(h, M(h)->n);
    return M(h)->n - 1;
}

IEAPI void TImageEnMultiDeleteImage(uint64_t h, int32_t i)
{
    multi *m = M(h);
    if (!m || i < 0 || i >= m->n) return;
    memmove(m->im + i, m->im + i + 1, (size_t)(m->n - i - 1) * sizeof *m->im);
    m->n--;
}

IEAPI void TImageEnMultiClear(uint64_t h) { if (h) M(h)->n = 0; }

IEAPI uint64_t TImageEnMViewMIOParams(uint64_t h, int32_t i)
{
    multi *m = M(h);
    return m && i >= 0 && i < m->n ? m->im[i].params : 0;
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
