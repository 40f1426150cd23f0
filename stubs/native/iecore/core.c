/* Stand-in for iecore.dll (native imaging engine of IEvolution2): text conversion, the property
 * store the plain entry points keep their values in (and a handle's values as text), engine memory,
 * version, managed streams. */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <pthread.h>

/* ---- text ---- */
size_t ie_wlen(const ie_wchar *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

ie_wchar *ie_wdup(const ie_wchar *s)
{
    size_t n = ie_wlen(s);
    ie_wchar *r = malloc((n + 1) * sizeof *r);
    if (n) memcpy(r, s, n * sizeof *r);
    r[n] = 0;
    return r;
}

char *ie_u8(const ie_wchar *s)
{
    size_t n = ie_wlen(s), o = 0;
    char *r = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r[o++] = (char)c;
        else if (c < 0x800) { r[o++] = (char)(0xC0 | c >> 6); r[o++] = (char)(0x80 | (c & 63)); }
        else if (c < 0x10000) { r[o++] = (char)(0xE0 | c >> 12); r[o++] = (char)(0x80 | (c >> 6 & 63)); r[o++] = (char)(0x80 | (c & 63)); }
        else { r[o++] = (char)(0xF0 | c >> 18); r[o++] = (char)(0x80 | (c >> 12 & 63)); r[o++] = (char)(0x80 | (c >> 6 & 63)); r[o++] = (char)(0x80 | (c & 63)); }
    }
    r[o] = 0;
    return r;
}

ie_wchar *ie_w(const char *s)
{
    const unsigned char *u = (const unsigned char *)(s ? s : "");
    size_t n = strlen((const char *)u), o = 0;
    ie_wchar *r = malloc((n + 1) * sizeof *r);
    for (size_t i = 0; i < n;) {
        uint32_t c = u[i++];
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more) c &= 0x3F >> more;
        while (more-- > 0 && i < n) c = c << 6 | (u[i++] & 63);
        if (c >= 0x10000) { c -= 0x10000; r[o++] = (ie_wchar)(0xD800 + (c >> 10)); c = 0xDC00 + (c & 0x3FF); }
        r[o++] = (ie_wchar)c;
    }
    r[o] = 0;
    return r;
}

/* ---- property store ---- */
enum { P_INT = 1, P_DBL, P_STR, P_BLOB, P_PTR };
typedef struct prop {
    struct prop *next;
    const char *k;
    uint64_t h;
    int64_t a, b;
    int kind, sub; /* sub: a sub-object handle (ie_subh) */
    int64_t i;
    double d;
    void *p;
    size_t n;
} prop;

#define NBUCKET 4096
static prop *bucket[NBUCKET];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static prop *find(const char *k, uint64_t h, int64_t a, int64_t b, int make)
{
    uint64_t x = 1469598103934665603ULL;
    for (const char *c = k; *c; c++) x = (x ^ (unsigned char)*c) * 1099511628211ULL;
    x ^= h * 31 + (uint64_t)a * 7 + (uint64_t)b * 13;
    prop **head = &bucket[(x ^ x >> 29) % NBUCKET];
    for (prop *p = *head; p; p = p->next)
        if (p->h == h && p->a == a && p->b == b && !strcmp(p->k, k)) return p;
    if (!make) return NULL;
    prop *p = calloc(1, sizeof *p);
    p->k = strdup(k); p->h = h; p->a = a; p->b = b;
    p->next = *head;
    *head = p;
    return p;
}

static prop *put(const char *k, uint64_t h, int64_t a, int64_t b, int kind)
{
    prop *p = find(k, h, a, b, 1);
    if (p->kind == P_STR || p->kind == P_BLOB) free(p->p);
    p->p = NULL;
    p->kind = kind;
    return p;
}

int ie_has(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    int r = find(k, h, a, b, 0) != NULL;
    pthread_mutex_unlock(&lock);
    return r;
}

void ie_seti(const char *k, uint64_t h, int64_t a, int64_t b, int64_t v)
{
    pthread_mutex_lock(&lock);
    put(k, h, a, b, P_INT)->i = v;
    pthread_mutex_unlock(&lock);
}

void ie_setd(const char *k, uint64_t h, int64_t a, int64_t b, double v)
{
    pthread_mutex_lock(&lock);
    put(k, h, a, b, P_DBL)->d = v;
    pthread_mutex_unlock(&lock);
}

int64_t ie_geti(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 0);
    int64_t r = !p ? 0 : p->kind == P_INT ? p->i : p->kind == P_DBL ? (int64_t)p->d : 0;
    pthread_mutex_unlock(&lock);
    return r;
}

double ie_getd(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 0);
    double r = !p ? 0 : p->kind == P_DBL ? p->d : p->kind == P_INT ? (double)p->i : 0;
    pthread_mutex_unlock(&lock);
    return r;
}

void ie_sets(const char *k, uint64_t h, int64_t a, int64_t b, const ie_wchar *v)
{
    ie_wchar *copy = ie_wdup(v);
    pthread_mutex_lock(&lock);
    put(k, h, a, b, P_STR)->p = copy;
    pthread_mutex_unlock(&lock);
}

void ie_sets8(const char *k, uint64_t h, int64_t a, int64_t b, const char *v)
{
    ie_wchar *w = ie_w(v);
    ie_sets(k, h, a, b, w);
    free(w);
}

void *ie_getsdup(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 0);
    ie_wchar *r = ie_wdup(p && p->kind == P_STR ? p->p : NULL);
    pthread_mutex_unlock(&lock);
    return r;
}

/* Fills a caller's byte buffer of size bytes with the UTF-8 text kept. */
void ie_gets8buf(const char *k, uint64_t h, int64_t a, int64_t b, void *buf, size_t size)
{
    ie_wchar *w = ie_getsdup(k, h, a, b);
    char *s = ie_u8(w);
    if (buf) snprintf(buf, size, "%s", s);
    free(s);
    free(w);
}

void ie_setp(const char *k, uint64_t h, int64_t a, int64_t b, void *v)
{
    pthread_mutex_lock(&lock);
    put(k, h, a, b, P_PTR)->p = v;
    pthread_mutex_unlock(&lock);
}

void *ie_getp(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 0);
    void *r = p && p->kind == P_PTR ? p->p : NULL;
    pthread_mutex_unlock(&lock);
    return r;
}

void ie_setblob(const char *k, uint64_t h, int64_t a, int64_t b, const void *v, size_t n)
{
    void *copy = malloc(n);
    memcpy(copy, v, n);
    pthread_mutex_lock(&lock);
    prop *p = put(k, h, a, b, P_BLOB);
    p->p = copy;
    p->n = n;
    pthread_mutex_unlock(&lock);
}

void ie_getblob(const char *k, uint64_t h, int64_t a, int64_t b, void *v, size_t n)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 0);
    if (p && p->kind == P_BLOB && v) memcpy(v, p->p, p->n < n ? p->n : n);
    pthread_mutex_unlock(&lock);
}

/* A new handle: the address of a small allocation, so it never meets another handle. */
uint64_t ie_newh(void)
{
    return (uint64_t)(uintptr_t)malloc(16);
}

/* The sub-object handle of h named k (params, fonts, settings objects): made once, then kept. */
uint64_t ie_subh(const char *k, uint64_t h, int64_t a, int64_t b)
{
    pthread_mutex_lock(&lock);
    prop *p = find(k, h, a, b, 1);
    if (p->kind != P_INT || !p->i) { p->kind = P_INT; p->i = (int64_t)ie_newh(); }
    p->sub = 1;
    uint64_t r = (uint64_t)p->i;
    pthread_mutex_unlock(&lock);
    return r;
}

/* The values kept for handle h (not its sub-objects nor callbacks) as text: "IEPARAMS1 <count>\n", then
 * "<kind> <key> <a> <b> <value>\n" each: i an integer, d a double, s (UTF-8 text) and b (bytes) as
 * "<length> <bytes>". */
void ie_props_write(uint64_t h, ie_buf *o)
{
    static const char kinds[] = " idsb";
    ie_buf body = { NULL, 0, 0 };
    char t[400];
    int n = 0;
    pthread_mutex_lock(&lock);
    for (int k = 0; k < NBUCKET; k++)
        for (prop *p = bucket[k]; p; p = p->next) {
            if (p->h != h || p->sub || p->kind == P_PTR || !p->kind) continue;
            char *s = p->kind == P_STR ? ie_u8(p->p) : NULL;
            int m = snprintf(t, sizeof t, "%c %s %lld %lld ", kinds[p->kind], p->k, (long long)p->a, (long long)p->b);
            m += p->kind == P_INT ? snprintf(t + m, sizeof t - m, "%lld\n", (long long)p->i) :
                 p->kind == P_DBL ? snprintf(t + m, sizeof t - m, "%.17g\n", p->d) :
                 snprintf(t + m, sizeof t - m, "%zu ", s ? strlen(s) : p->n);
            ie_buf_add(&body, t, (size_t)m);
            if (p->kind == P_STR || p->kind == P_BLOB) { ie_buf_add(&body, s ? s : p->p, s ? strlen(s) : p->n); ie_buf_add(&body, "\n", 1); }
            free(s);
            n++;
        }
    pthread_mutex_unlock(&lock);
    ie_buf_add(o, t, (size_t)snprintf(t, sizeof t, "IEPARAMS1 %d\n", n));
    ie_buf_add(o, body.p, body.n);
    free(body.p);
}

/* Reads what ie_props_write wrote, at *p (the data ends at end, followed by a NUL), into handle h;
 * returns 0 on anything else. */
int ie_props_read(uint64_t h, const char **p, const char *end)
{
    int n, used;
    if (sscanf(*p, "IEPARAMS1 %d\n%n", &n, &used) != 1) return 0;
    *p += used;
    for (int j = 0; j < n; j++) {
        char kind, k[256];
        long long a, b, i;
        double d;
        size_t len;
        if (sscanf(*p, "%c %255s %lld %lld %n", &kind, k, &a, &b, &used) != 4) return 0;
        *p += used;
        if (kind == 'i' && sscanf(*p, "%lld\n%n", &i, &used) == 1) ie_seti(k, h, a, b, i);
        else if (kind == 'd' && sscanf(*p, "%lf\n%n", &d, &used) == 1) ie_setd(k, h, a, b, d);
        else if ((kind == 's' || kind == 'b') && sscanf(*p, "%zu%n", &len, &used) == 1 && len + 2 <= (size_t)(end - *p - used)) {
            char *v = malloc(len + 1);
            memcpy(v, *p + used + 1, len);
            v[len] = 0;
            if (kind == 's') ie_sets8(k, h, a, b, v); else ie_setblob(k, h, a, b, v, len);
            free(v);
            used += (int)len + 2;
        } else return 0;
        *p += used;
    }
    return 1;
}

/* ---- engine memory and version ---- */
IEAPI void IEFreeMem(void *p) { free(p); }
IEAPI void *IEGetMem(int32_t size) { return calloc(1, size > 0 ? (size_t)size : 1); }
IEAPI int32_t IEGetVNumber(void) { return IE_VNUMBER; }

/* ---- managed streams: TIEXStream hands five callbacks ---- */
typedef struct {
    void (*write)(const void *buf, int32_t n);
    int32_t (*read)(void *buf, int32_t n);
    int32_t (*seek)(int32_t offset, int32_t origin);
    int32_t (*length)(void);
    void (*setlength)(int32_t n);
} xstream;

IEAPI uint64_t CreateTIEXStream(void *w, void *r, void *s, void *l, void *sl)
{
    xstream *x = malloc(sizeof *x);
    x->write = w; x->read = r; x->seek = s; x->length = l; x->setlength = sl;
    return (uint64_t)(uintptr_t)x;
}

IEAPI void DestroyTIEXStream(uint64_t stream) { free((void *)(uintptr_t)stream); }

void ie_buf_add(ie_buf *b, const void *p, size_t n)
{
    if (b->n + n > b->cap) {
        b->cap = (b->n + n) * 2 + 256;
        b->p = realloc(b->p, b->cap);
    }
    memcpy(b->p + b->n, p, n);
    b->n += n;
}

/* Reads the stream from its current position to its end. */
int ie_stream_read_all(uint64_t stream, ie_buf *out)
{
    xstream *x = (xstream *)(uintptr_t)stream;
    uint8_t chunk[65536];
    int32_t got;
    memset(out, 0, sizeof *out);
    if (!x) return 0;
    while ((got = x->read(chunk, sizeof chunk)) > 0) ie_buf_add(out, chunk, (size_t)got);
    return 1;
}

void ie_stream_write(uint64_t stream, const void *p, size_t n)
{
    xstream *x = (xstream *)(uintptr_t)stream;
    for (size_t o = 0; x && o < n; o += 65536) x->write((const uint8_t *)p + o, (int32_t)(n - o < 65536 ? n - o : 65536));
}

int ie_file_read_all(const ie_wchar *name, ie_buf *out)
{
    char *path = ie_u8(name);
    FILE *f = fopen(path, "rb");
    free(path);
    memset(out, 0, sizeof *out);
    if (!f) return 0;
    uint8_t chunk[65536];
    size_t got;
    while ((got = fread(chunk, 1, sizeof chunk, f)) > 0) ie_buf_add(out, chunk, got);
    fclose(f);
    return 1;
}

int ie_file_write(const ie_wchar *name, const void *p, size_t n)
{
    char *path = ie_u8(name);
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) return 0;
    int ok = fwrite(p, 1, n, f) == n;
    return fclose(f) == 0 && ok;
}
