/* Stand-in for iecore.dll, the native imaging engine behind 006_RenviTraIEvolution (IEvolution2).
 * Shared declarations of the hand-written parts and of the bodies gen_stubs.py generates. */
#ifndef IECORE_H
#define IECORE_H
#include <stdint.h>
#include <stddef.h>

#define IEAPI __attribute__((visibility("default")))
#define IE_VNUMBER 10050 /* the version IEViewer and IEMulti check */

typedef uint16_t ie_wchar; /* UTF-16 text of the CharSet.Unicode imports */

/* Structs passed by value or by ref, laid out as their C# counterparts. */
typedef struct { uint8_t b, g, r; } IERGB;
typedef struct { uint8_t b, g, r, a; } IERGBA;
typedef struct { uint16_t r, g, b; } IERGB48;
typedef struct { uint8_t c, m, y, k; } IECMYK;
typedef struct { int32_t x1, y1, x2, y2; } IERect;
typedef struct { int32_t x, y, width, height; } IERectangle;
typedef struct { int32_t X, Y; } IEPoint;
typedef struct { int32_t x0, y0, x1, y1, x2, y2, x3, y3; } IEQuadCoords;
typedef struct { IERGB rgb; double value; } RetVal1;

/* Text: UTF-16 <-> UTF-8, results malloc'd (IEFreeMem frees what the engine hands out). */
size_t ie_wlen(const ie_wchar *s);
ie_wchar *ie_wdup(const ie_wchar *s); /* NULL gives an empty string */
char *ie_u8(const ie_wchar *s);
ie_wchar *ie_w(const char *s);

/* Property store: what a Set/doset entry point keeps for (name, handle, a, b). */
int64_t ie_geti(const char *k, uint64_t h, int64_t a, int64_t b);
void ie_seti(const char *k, uint64_t h, int64_t a, int64_t b, int64_t v);
double ie_getd(const char *k, uint64_t h, int64_t a, int64_t b);
void ie_setd(const char *k, uint64_t h, int64_t a, int64_t b, double v);
void ie_sets(const char *k, uint64_t h, int64_t a, int64_t b, const ie_wchar *v);
void ie_sets8(const char *k, uint64_t h, int64_t a, int64_t b, const char *v);
void *ie_getsdup(const char *k, uint64_t h, int64_t a, int64_t b);
void ie_gets8buf(const char *k, uint64_t h, int64_t a, int64_t b, void *buf, size_t size);
void ie_setp(const char *k, uint64_t h, int64_t a, int64_t b, void *v);
void *ie_getp(const char *k, uint64_t h, int64_t a, int64_t b);
void ie_setblob(const char *k, uint64_t h, int64_t a, int64_t b, const void *v, size_t n);
void ie_getblob(const char *k, uint64_t h, int64_t a, int64_t b, void *v, size_t n);
int ie_has(const char *k, uint64_t h, int64_t a, int64_t b);
uint64_t ie_newh(void);
uint64_t ie_subh(const char *k, uint64_t h, int64_t a, int64_t b);

/* Managed streams (TIEXStream): whole content in, whole content out. */
typedef struct { uint8_t *p; size_t n, cap; } ie_buf;
int ie_stream_read_all(uint64_t stream, ie_buf *out);
void ie_stream_write(uint64_t stream, const void *p, size_t n);
int ie_file_read_all(const ie_wchar *name, ie_buf *out);
int ie_file_write(const ie_wchar *name, const void *p, size_t n);
void ie_buf_add(ie_buf *b, const void *p, size_t n);

/* A handle's kept values as text ("IEPARAMS1 ..."), and read back into a handle (0: not such text). */
void ie_props_write(uint64_t h, ie_buf *o);
int ie_props_read(uint64_t h, const char **p, const char *end);

/* TIFF over memory (tiff.c). */
typedef struct { ie_buf b; uint64_t pos; } ie_mem;
struct tiff *ie_tiff_open(ie_mem *m, const char *mode);

/* Bitmaps and codecs (codec.c): 32-bit BGRA rows top down; pf is an IEImage.PixelFormat. */
enum { PF_NONE, PF_BW, PF_PAL8, PF_GRAY8, PF_GRAY16, PF_RGB24 };
enum { F_UNKNOWN = 0, F_TIFF = 1, F_GIF = 2, F_JPEG = 3, F_BMP = 5, F_PNG = 8 }; /* IEFileFormats */
typedef struct { int w, h, pf; uint8_t *px; } ie_bmp;
ie_bmp *ie_bmp_new(int w, int h, int pf);
ie_bmp *ie_bmp_dup(const ie_bmp *b);
ie_bmp *ie_bmp_crop(const ie_bmp *b, int x1, int y1, int x2, int y2);
void ie_bmp_free(ie_bmp *b);
int ie_decode(const uint8_t *p, size_t n, ie_bmp ***frames, double **delays); /* frames read */
int ie_encode(ie_bmp **frames, const uint64_t *params, const double *delays, int n, int format, ie_buf *out);
int ie_ext_format(const ie_wchar *name);

/* Image parameters (images.c), filled from a file's page. */
uint64_t ie_params_new(void);
int ie_params_load(uint64_t params, const uint8_t *p, size_t n, const ie_wchar *name, int page);

/* Views (view.c): the bitmap a view shows, and setting it (the view then fits if asked). */
ie_bmp *ie_view_bmp(uint64_t hview);
void ie_view_set(uint64_t hview, ie_bmp *b);

#endif
