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

/* Image list entries (multi.c): the per-image parameters handle. */
uint64_t ie_params_new(void);
int ie_params_load(uint64_t params, const uint8_t *p, size_t n, const ie_wchar *name);

#endif
