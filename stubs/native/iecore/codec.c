/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the pixels. Bitmaps (32-bit
 * BGRA rows, top down) and the codecs that fill and write them: TIFF (libtiff, every page), GIF
 * (giflib, every frame), PNG (libpng), JPEG (libjpeg), BMP (read and written here). */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <setjmp.h>
#include <stdio.h>
#include <tiffio.h>
#include <png.h>
#include <jpeglib.h>
#include <gif_lib.h>

ie_bmp *ie_bmp_new(int w, int h, int pf)
{
    ie_bmp *b = calloc(1, sizeof *b);
    b->w = w > 0 ? w : 0; b->h = h > 0 ? h : 0; b->pf = pf;
    b->px = calloc((size_t)b->w * b->h + 1, 4);
    for (size_t i = 0; i < (size_t)b->w * b->h; i++) b->px[i * 4 + 3] = 255;
    return b;
}

ie_bmp *ie_bmp_dup(const ie_bmp *s)
{
    if (!s) return NULL;
    ie_bmp *b = ie_bmp_new(s->w, s->h, s->pf);
    memcpy(b->px, s->px, (size_t)s->w * s->h * 4);
    return b;
}

void ie_bmp_free(ie_bmp *b)
{
    if (b) free(b->px);
    free(b);
}

ie_bmp *ie_bmp_crop(const ie_bmp *s, int x1, int y1, int x2, int y2)
{
    if (x1 < 0) x1 = 0;
    if (y1 < 0) y1 = 0;
    if (x2 > s->w) x2 = s->w;
    if (y2 > s->h) y2 = s->h;
    ie_bmp *b = ie_bmp_new(x2 - x1, y2 - y1, s->pf);
    for (int y = 0; y < b->h; y++) memcpy(b->px + (size_t)y * b->w * 4, s->px + ((size_t)(y1 + y) * s->w + x1) * 4, (size_t)b->w * 4);
    return b;
}

static int opaque(const ie_bmp *b)
{
    for (size_t i = 0; i < (size_t)b->w * b->h; i++) if (b->px[i * 4 + 3] != 255) return 0;
    return 1;
}

static int grey(const uint8_t *q) { return (q[0] * 114 + q[1] * 587 + q[2] * 299) / 1000; }

typedef struct { const uint8_t *p; size_t n, pos; } rd;

static void add(ie_bmp ***out, int *k, ie_bmp *b)
{
    *out = realloc(*out, (size_t)(*k + 1) * sizeof **out);
    (*out)[(*k)++] = b;
}

/* ---- TIFF ---- */
static int dec_tiff(const uint8_t *p, size_t n, ie_bmp ***out, double **delay)
{
    ie_mem m = { { (uint8_t *)p, n, n }, 0 };
    TIFF *t = ie_tiff_open(&m, "rm");
    int k = 0;
    if (!t) return 0;
    do {
        uint32_t w = 0, h = 0;
        uint16_t bps = 1, spp = 1;
        TIFFGetField(t, TIFFTAG_IMAGEWIDTH, &w);
        TIFFGetField(t, TIFFTAG_IMAGELENGTH, &h);
        TIFFGetFieldDefaulted(t, TIFFTAG_BITSPERSAMPLE, &bps);
        TIFFGetFieldDefaulted(t, TIFFTAG_SAMPLESPERPIXEL, &spp);
        ie_bmp *b = ie_bmp_new((int)w, (int)h, spp == 1 ? bps == 1 ? PF_BW : bps == 8 ? PF_GRAY8 : PF_RGB24 : PF_RGB24);
        if (!TIFFReadRGBAImageOriented(t, w, h, (uint32_t *)b->px, ORIENTATION_TOPLEFT, 0)) { ie_bmp_free(b); continue; }
        for (size_t i = 0; i < (size_t)w * h; i++) { uint8_t c = b->px[i * 4]; b->px[i * 4] = b->px[i * 4 + 2]; b->px[i * 4 + 2] = c; }
        add(out, &k, b);
    } while (TIFFReadDirectory(t));
    TIFFClose(t);
    return k;
}

static uint16_t tiff_comp(int c, int bw)
{
    static const uint16_t map[] = { COMPRESSION_NONE, COMPRESSION_CCITTRLE, COMPRESSION_CCITTFAX3, COMPRESSION_CCITTFAX3,
        COMPRESSION_CCITTFAX4, COMPRESSION_LZW, COMPRESSION_JPEG, COMPRESSION_JPEG, COMPRESSION_PACKBITS,
        COMPRESSION_ADOBE_DEFLATE, COMPRESSION_DEFLATE };
    if (c < 0 || c > 10) return COMPRESSION_NONE;
    if (c >= 1 && c <= 4 && !bw) return COMPRESSION_NONE;
    if ((c == 6 || c == 7) && bw) return COMPRESSION_NONE;
    return map[c];
}

static int enc_tiff(ie_bmp **f, const uint64_t *params, int n, ie_buf *out)
{
    ie_mem m = { { NULL, 0, 0 }, 0 };
    TIFF *t = ie_tiff_open(&m, "w");
    if (!t) return 0;
    for (int i = 0; i < n; i++) {
        ie_bmp *b = f[i];
        int bw = b->pf == PF_BW, gr = b->pf == PF_GRAY8, alpha = !bw && !gr && !opaque(b);
        int spp = bw || gr ? 1 : alpha ? 4 : 3;
        int dx = params ? (int)ie_geti("tioparamsvalsvalinteger", params[i], 4, 0) : 0;
        int dy = params ? (int)ie_geti("tioparamsvalsvalinteger", params[i], 5, 0) : 0;
        TIFFSetField(t, TIFFTAG_IMAGEWIDTH, (uint32_t)b->w);
        TIFFSetField(t, TIFFTAG_IMAGELENGTH, (uint32_t)b->h);
        TIFFSetField(t, TIFFTAG_BITSPERSAMPLE, bw ? 1 : 8);
        TIFFSetField(t, TIFFTAG_SAMPLESPERPIXEL, spp);
        TIFFSetField(t, TIFFTAG_PHOTOMETRIC, spp == 1 ? PHOTOMETRIC_MINISBLACK : PHOTOMETRIC_RGB);
        TIFFSetField(t, TIFFTAG_PLANARCONFIG, PLANARCONFIG_CONTIG);
        TIFFSetField(t, TIFFTAG_COMPRESSION, tiff_comp(params ? (int)ie_geti("tioparamsvalsvalinteger", params[i], 6, 0) : 0, bw));
        TIFFSetField(t, TIFFTAG_ROWSPERSTRIP, TIFFDefaultStripSize(t, 0));
        if (alpha) { uint16_t ex = EXTRASAMPLE_UNASSALPHA; TIFFSetField(t, TIFFTAG_EXTRASAMPLES, 1, &ex); }
        if (dx > 0 && dy > 0) {
            TIFFSetField(t, TIFFTAG_XRESOLUTION, (float)dx);
            TIFFSetField(t, TIFFTAG_YRESOLUTION, (float)dy);
            TIFFSetField(t, TIFFTAG_RESOLUTIONUNIT, RESUNIT_INCH);
        }
        if (n > 1) {
            TIFFSetField(t, TIFFTAG_SUBFILETYPE, FILETYPE_PAGE);
            TIFFSetField(t, TIFFTAG_PAGENUMBER, (uint16_t)i, (uint16_t)n);
        }
        uint8_t *row = calloc((size_t)b->w * 4 + 1, 1);
        for (int y = 0; y < b->h; y++) {
            const uint8_t *q = b->px + (size_t)y * b->w * 4;
            if (bw) memset(row, 0, (size_t)(b->w + 7) / 8);
            for (int x = 0; x < b->w; x++, q += 4) {
                if (bw) { if (grey(q) >= 128) row[x / 8] |= (uint8_t)(0x80 >> (x % 8)); }
                else if (gr) row[x] = (uint8_t)grey(q);
                else { uint8_t *o = row + x * spp; o[0] = q[2]; o[1] = q[1]; o[2] = q[0]; if (alpha) o[3] = q[3]; }
            }
            TIFFWriteScanline(t, row, (uint32_t)y, 0);
        }
        free(row);
        TIFFWriteDirectory(t);
    }
    TIFFClose(t);
    *out = m.b;
    return 1;
}

/* ---- GIF ---- */
static int gif_in(GifFileType *g, GifByteType *p, int n)
{
    rd *r = g->UserData;
    if ((size_t)n > r->n - r->pos) n = (int)(r->n - r->pos);
    memcpy(p, r->p + r->pos, (size_t)n);
    r->pos += (size_t)n;
    return n;
}

static int dec_gif(const uint8_t *p, size_t n, ie_bmp ***out, double **delay)
{
    rd r = { p, n, 0 };
    int err, k = 0;
    GifFileType *g = DGifOpen(&r, gif_in, &err);
    if (!g) return 0;
    if (DGifSlurp(g) != GIF_OK) { DGifCloseFile(g, &err); return 0; }
    ie_bmp *c = ie_bmp_new(g->SWidth, g->SHeight, PF_RGB24);
    uint8_t bg[4] = { 0, 0, 0, 255 };
    if (g->SColorMap && g->SBackGroundColor < g->SColorMap->ColorCount) {
        GifColorType *e = &g->SColorMap->Colors[g->SBackGroundColor];
        bg[0] = e->Blue; bg[1] = e->Green; bg[2] = e->Red;
    }
    for (int i = 0; i < c->w * c->h; i++) memcpy(c->px + i * 4, bg, 4);
    for (int i = 0; i < g->ImageCount; i++) {
        SavedImage *s = &g->SavedImages[i];
        GifImageDesc *d = &s->ImageDesc;
        ColorMapObject *cm = d->ColorMap ? d->ColorMap : g->SColorMap;
        GraphicsControlBlock gcb = { DISPOSAL_UNSPECIFIED, false, 0, NO_TRANSPARENT_COLOR };
        DGifSavedExtensionToGCB(g, i, &gcb);
        if (!cm) continue;
        ie_bmp *prev = gcb.DisposalMode == DISPOSE_PREVIOUS ? ie_bmp_dup(c) : NULL;
        for (int y = 0; y < d->Height; y++)
            for (int x = 0; x < d->Width; x++) {
                int v = s->RasterBits[y * d->Width + x], X = d->Left + x, Y = d->Top + y;
                if (v == gcb.TransparentColor || v >= cm->ColorCount || X >= c->w || Y >= c->h) continue;
                uint8_t *o = c->px + ((size_t)Y * c->w + X) * 4;
                o[0] = cm->Colors[v].Blue; o[1] = cm->Colors[v].Green; o[2] = cm->Colors[v].Red; o[3] = 255;
            }
        add(out, &k, ie_bmp_dup(c));
        *delay = realloc(*delay, (size_t)k * sizeof **delay);
        (*delay)[k - 1] = gcb.DelayTime * 10.0;
        if (prev) { ie_bmp_free(c); c = prev; }
        else if (gcb.DisposalMode == DISPOSE_BACKGROUND)
            for (int y = d->Top; y < d->Top + d->Height && y < c->h; y++)
                for (int x = d->Left; x < d->Left + d->Width && x < c->w; x++) memcpy(c->px + ((size_t)y * c->w + x) * 4, bg, 4);
    }
    ie_bmp_free(c);
    DGifCloseFile(g, &err);
    return k;
}

static int gif_out(GifFileType *g, const GifByteType *p, int n)
{
    ie_buf_add(g->UserData, p, (size_t)n);
    return n;
}

static int enc_gif(ie_bmp **f, const double *delay, int n, ie_buf *out)
{
    int err, W = 0, H = 0;
    GifFileType *g = EGifOpen(out, gif_out, &err);
    if (!g) return 0;
    for (int i = 0; i < n; i++) { if (f[i]->w > W) W = f[i]->w; if (f[i]->h > H) H = f[i]->h; }
    EGifSetGifVersion(g, true);
    EGifPutScreenDesc(g, W, H, 8, 0, NULL);
    if (n > 1) {
        EGifPutExtensionLeader(g, APPLICATION_EXT_FUNC_CODE);
        EGifPutExtensionBlock(g, 11, "NETSCAPE2.0");
        EGifPutExtensionBlock(g, 3, "\x01\x00\x00");
        EGifPutExtensionTrailer(g);
    }
    for (int i = 0; i < n; i++) {
        ie_bmp *b = f[i];
        size_t np = (size_t)b->w * b->h;
        GifByteType *ch = malloc(np * 4 + 1), *idx = ch + np * 3;
        for (size_t j = 0; j < np; j++) { ch[j] = b->px[j * 4 + 2]; ch[np + j] = b->px[j * 4 + 1]; ch[2 * np + j] = b->px[j * 4]; }
        GifColorType pal[256] = { { 0, 0, 0 } };
        int size = 256;
        GifQuantizeBuffer((unsigned)b->w, (unsigned)b->h, &size, ch, ch + np, ch + 2 * np, idx, pal);
        ColorMapObject *cm = GifMakeMapObject(256, pal);
        GraphicsControlBlock gcb = { DISPOSAL_UNSPECIFIED, false, delay ? (int)(delay[i] / 10) : 0, NO_TRANSPARENT_COLOR };
        GifByteType ext[4];
        EGifPutExtension(g, GRAPHICS_EXT_FUNC_CODE, (int)EGifGCBToExtension(&gcb, ext), ext);
        EGifPutImageDesc(g, 0, 0, b->w, b->h, false, cm);
        for (int y = 0; y < b->h; y++) EGifPutLine(g, idx + (size_t)y * b->w, b->w);
        GifFreeMapObject(cm);
        free(ch);
    }
    return EGifCloseFile(g, &err) == GIF_OK;
}

/* ---- PNG ---- */
static int dec_png(const uint8_t *p, size_t n, ie_bmp ***out, double **delay)
{
    png_image im;
    memset(&im, 0, sizeof im);
    im.version = PNG_IMAGE_VERSION;
    if (!png_image_begin_read_from_memory(&im, p, n)) return 0;
    ie_bmp *b = ie_bmp_new((int)im.width, (int)im.height, im.format & PNG_FORMAT_FLAG_COLOR ? PF_RGB24 : PF_GRAY8);
    im.format = PNG_FORMAT_BGRA;
    if (!png_image_finish_read(&im, NULL, b->px, 0, NULL)) { ie_bmp_free(b); return 0; }
    int k = 0;
    add(out, &k, b);
    return k;
}

static int enc_png(ie_bmp *b, ie_buf *out)
{
    png_image im;
    memset(&im, 0, sizeof im);
    im.version = PNG_IMAGE_VERSION;
    im.width = (png_uint_32)b->w; im.height = (png_uint_32)b->h;
    int gr = b->pf == PF_GRAY8 || b->pf == PF_BW, alpha = !gr && !opaque(b), ch = gr ? 1 : alpha ? 4 : 3;
    im.format = gr ? PNG_FORMAT_GRAY : alpha ? PNG_FORMAT_BGRA : PNG_FORMAT_BGR;
    uint8_t *px = malloc((size_t)b->w * b->h * ch + 1);
    for (size_t i = 0; i < (size_t)b->w * b->h; i++)
        if (gr) px[i] = (uint8_t)grey(b->px + i * 4);
        else memcpy(px + i * ch, b->px + i * 4, (size_t)ch);
    png_alloc_size_t size = 0;
    int ok = png_image_write_to_memory(&im, NULL, &size, 0, px, 0, NULL);
    if (ok) {
        out->p = malloc(size); out->n = out->cap = size;
        ok = png_image_write_to_memory(&im, out->p, &size, 0, px, 0, NULL);
    }
    free(px);
    return ok;
}

/* ---- JPEG ---- */
typedef struct { struct jpeg_error_mgr mgr; jmp_buf jb; } jerr;
static void jpeg_fail(j_common_ptr c) { longjmp(((jerr *)c->err)->jb, 1); }

static int dec_jpeg(const uint8_t *p, size_t n, ie_bmp ***out, double **delay)
{
    struct jpeg_decompress_struct j;
    jerr e;
    ie_bmp *volatile b = NULL;
    j.err = jpeg_std_error(&e.mgr);
    e.mgr.error_exit = jpeg_fail;
    if (setjmp(e.jb)) { jpeg_destroy_decompress(&j); ie_bmp_free(b); return 0; }
    jpeg_create_decompress(&j);
    jpeg_mem_src(&j, p, (unsigned long)n);
    jpeg_read_header(&j, TRUE);
    j.out_color_space = JCS_EXT_BGRA;
    jpeg_start_decompress(&j);
    b = ie_bmp_new((int)j.output_width, (int)j.output_height, j.jpeg_color_space == JCS_GRAYSCALE ? PF_GRAY8 : PF_RGB24);
    while (j.output_scanline < j.output_height) {
        JSAMPROW row = b->px + (size_t)j.output_scanline * b->w * 4;
        jpeg_read_scanlines(&j, &row, 1);
    }
    jpeg_finish_decompress(&j);
    jpeg_destroy_decompress(&j);
    int k = 0;
    add(out, &k, b);
    return k;
}

static int enc_jpeg(ie_bmp *b, uint64_t params, ie_buf *out)
{
    struct jpeg_compress_struct j;
    jerr e;
    unsigned char *mem = NULL;
    unsigned long size = 0;
    int q = params ? (int)ie_geti("tioparamsvalsvalinteger", params, 28, 0) : 0;
    int dx = params ? (int)ie_geti("tioparamsvalsvalinteger", params, 4, 0) : 0;
    int dy = params ? (int)ie_geti("tioparamsvalsvalinteger", params, 5, 0) : 0;
    j.err = jpeg_std_error(&e.mgr);
    e.mgr.error_exit = jpeg_fail;
    if (setjmp(e.jb)) { jpeg_destroy_compress(&j); free(mem); return 0; }
    jpeg_create_compress(&j);
    jpeg_mem_dest(&j, &mem, &size);
    j.image_width = (JDIMENSION)b->w; j.image_height = (JDIMENSION)b->h;
    j.input_components = 4;
    j.in_color_space = JCS_EXT_BGRA;
    jpeg_set_defaults(&j);
    jpeg_set_quality(&j, q > 0 && q <= 100 ? q : 80, TRUE);
    if (dx > 0 && dy > 0) { j.density_unit = 1; j.X_density = (UINT16)dx; j.Y_density = (UINT16)dy; }
    jpeg_start_compress(&j, TRUE);
    while (j.next_scanline < j.image_height) {
        JSAMPROW row = b->px + (size_t)j.next_scanline * b->w * 4;
        jpeg_write_scanlines(&j, &row, 1);
    }
    jpeg_finish_compress(&j);
    jpeg_destroy_compress(&j);
    ie_buf_add(out, mem, size);
    free(mem);
    return 1;
}

/* ---- BMP ---- */
static uint32_t le(const uint8_t *p, int n) { uint32_t v = 0; while (n--) v = v << 8 | p[n]; return v; }

static int dec_bmp(const uint8_t *p, size_t n, ie_bmp ***out, double **delay)
{
    int w = (int)le(p + 18, 4), h = (int)le(p + 22, 4), bpp = (int)le(p + 28, 2), comp = (int)le(p + 30, 4), top = h < 0;
    size_t off = le(p + 10, 4), stride;
    if (top) h = -h;
    if (w <= 0 || (comp != 0 && comp != 3) || (bpp != 1 && bpp != 4 && bpp != 8 && bpp != 24 && bpp != 32)) return 0;
    stride = ((size_t)w * bpp + 31) / 32 * 4;
    if (off + stride * h > n) return 0;
    const uint8_t *pal = p + 14 + le(p + 14, 4);
    ie_bmp *b = ie_bmp_new(w, h, bpp == 1 ? PF_BW : PF_RGB24);
    for (int y = 0; y < h; y++) {
        const uint8_t *s = p + off + (size_t)(top ? y : h - 1 - y) * stride;
        uint8_t *o = b->px + (size_t)y * w * 4;
        for (int x = 0; x < w; x++, o += 4) {
            const uint8_t *c = bpp >= 24 ? s + x * (bpp / 8) : pal + 4 * (bpp == 8 ? s[x] : bpp == 4 ? s[x / 2] >> (x % 2 ? 0 : 4) & 15 : s[x / 8] >> (7 - x % 8) & 1);
            if (c + 3 > p + n) continue;
            o[0] = c[0]; o[1] = c[1]; o[2] = c[2];
        }
    }
    int k = 0;
    add(out, &k, b);
    return k;
}

static void put(ie_buf *o, uint32_t v, int n) { uint8_t b[4] = { (uint8_t)v, (uint8_t)(v >> 8), (uint8_t)(v >> 16), (uint8_t)(v >> 24) }; ie_buf_add(o, b, (size_t)n); }

static int enc_bmp(ie_bmp *b, uint64_t params, ie_buf *out)
{
    uint32_t stride = ((uint32_t)b->w * 3 + 3) & ~3u, size = stride * (uint32_t)b->h;
    int dx = params ? (int)ie_geti("tioparamsvalsvalinteger", params, 4, 0) : 0;
    int dy = params ? (int)ie_geti("tioparamsvalsvalinteger", params, 5, 0) : 0;
    ie_buf_add(out, "BM", 2); put(out, 54 + size, 4); put(out, 0, 4); put(out, 54, 4);
    put(out, 40, 4); put(out, (uint32_t)b->w, 4); put(out, (uint32_t)b->h, 4); put(out, 1, 2); put(out, 24, 2);
    put(out, 0, 4); put(out, size, 4); put(out, (uint32_t)(dx / 0.0254 + 0.5), 4); put(out, (uint32_t)(dy / 0.0254 + 0.5), 4);
    put(out, 0, 4); put(out, 0, 4);
    uint8_t *row = calloc(stride + 1, 1);
    for (int y = b->h - 1; y >= 0; y--) {
        for (int x = 0; x < b->w; x++) memcpy(row + x * 3, b->px + ((size_t)y * b->w + x) * 4, 3);
        ie_buf_add(out, row, stride);
    }
    free(row);
    return 1;
}

/* ---- entry ---- */
int ie_decode(const uint8_t *p, size_t n, ie_bmp ***frames, double **delays)
{
    *frames = NULL; *delays = NULL;
    if (n >= 8 && (!memcmp(p, "II*\0", 4) || !memcmp(p, "MM\0*", 4))) return dec_tiff(p, n, frames, delays);
    if (n >= 8 && !memcmp(p, "\x89PNG", 4)) return dec_png(p, n, frames, delays);
    if (n >= 3 && !memcmp(p, "\xFF\xD8\xFF", 3)) return dec_jpeg(p, n, frames, delays);
    if (n >= 54 && !memcmp(p, "BM", 2)) return dec_bmp(p, n, frames, delays);
    if (n >= 10 && !memcmp(p, "GIF8", 4)) return dec_gif(p, n, frames, delays);
    return 0;
}

int ie_encode(ie_bmp **f, const uint64_t *params, const double *delays, int n, int format, ie_buf *out)
{
    memset(out, 0, sizeof *out);
    if (n <= 0) return 0;
    switch (format) {
    case F_TIFF: return enc_tiff(f, params, n, out);
    case F_GIF: return enc_gif(f, delays, n, out);
    case F_JPEG: return enc_jpeg(f[0], params ? params[0] : 0, out);
    case F_BMP: return enc_bmp(f[0], params ? params[0] : 0, out);
    case F_PNG: return enc_png(f[0], out);
    }
    return 0;
}

int ie_ext_format(const ie_wchar *name)
{
    char *s = ie_u8(name), *dot = strrchr(s, '.'), e[8] = "";
    for (int i = 0; dot && dot[i + 1] && i < 7; i++) e[i] = (char)(dot[i + 1] | 0x20);
    free(s);
    return !strcmp(e, "tif") || !strcmp(e, "tiff") ? F_TIFF : !strcmp(e, "gif") ? F_GIF : !strcmp(e, "png") ? F_PNG :
           !strcmp(e, "jpg") || !strcmp(e, "jpeg") || !strcmp(e, "jpe") ? F_JPEG : !strcmp(e, "bmp") || !strcmp(e, "dib") ? F_BMP : F_UNKNOWN;
}
