/* Stand-in for iecore.dll (native imaging engine of IEvolution2): the dictionary (TIEDictionary).
 * Typed values (integer, double, boolean, string, dictionary) by key, in insertion order; dumped
 * and parsed as JSON (cJSON) or XML (libxml2). */
#include "iecore.h"
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdio.h>
#include <math.h>
#include <cjson/cJSON.h>
#include <libxml/parser.h>
#include <libxml/tree.h>

enum { D_INT = 1, D_DBL, D_BOOL, D_STR, D_DICT };
static const char *type_names[] = { "", "integer", "double", "boolean", "string", "dictionary" };

struct dict;
typedef struct {
    char *key;
    int type;
    int64_t i;
    double d;
    char *s;
    struct dict *dict;
} dval;

/* A dictionary inserted into another is shared, not copied: refs counts its holders. */
typedef struct dict {
    int refs, casesens, n, cap;
    dval *v;
} dict;

#define D(h) ((dict *)(uintptr_t)(h))

static dict *dict_new(int casesens)
{
    dict *d = calloc(1, sizeof *d);
    d->refs = 1;
    d->casesens = casesens;
    return d;
}

static void dict_unref(dict *d);

static void val_free(dval *v)
{
    free(v->s);
    if (v->dict) dict_unref(v->dict);
    v->s = NULL;
    v->dict = NULL;
}

static void dict_clear(dict *d)
{
    for (int i = 0; i < d->n; i++) { val_free(&d->v[i]); free(d->v[i].key); }
    d->n = 0;
}

static void dict_unref(dict *d)
{
    if (d && --d->refs == 0) { dict_clear(d); free(d->v); free(d); }
}

static int keq(dict *d, const char *a, const char *b) { return d->casesens ? !strcmp(a, b) : !strcasecmp(a, b); }

static dval *lookup(dict *d, const char *key, int recursive)
{
    if (!d) return NULL;
    for (int i = 0; i < d->n; i++)
        if (keq(d, d->v[i].key, key)) return &d->v[i];
    for (int i = 0; recursive && i < d->n; i++) {
        dval *v = d->v[i].dict ? lookup(d->v[i].dict, key, 1) : NULL;
        if (v) return v;
    }
    return NULL;
}

/* The slot of key at this level, emptied, or a new one at the end. */
static dval *slot(dict *d, const char *key)
{
    dval *v = lookup(d, key, 0);
    if (v) { val_free(v); return v; }
    if (d->n == d->cap) d->v = realloc(d->v, (d->cap = d->cap * 2 + 8) * sizeof *d->v);
    v = &d->v[d->n++];
    memset(v, 0, sizeof *v);
    v->key = strdup(key);
    return v;
}

static void put_num(dict *d, const char *key, int type, int64_t i, double x)
{
    dval *v = slot(d, key);
    v->type = type; v->i = i; v->d = x;
}

static void put_str(dict *d, const char *key, const char *s)
{
    dval *v = slot(d, key);
    v->type = D_STR;
    v->s = strdup(s ? s : "");
}

static void put_dict(dict *d, const char *key, dict *sub)
{
    dval *v = slot(d, key);
    v->type = D_DICT;
    v->dict = sub;
}

/* ---- entry points ---- */
IEAPI uint64_t TIEDictionaryCreate(int32_t casesens) { return (uint64_t)(uintptr_t)dict_new(casesens != 0); }
IEAPI void TIEDictionaryDestroy(uint64_t h) { dict_unref(D(h)); }
IEAPI void TIEDictionaryClear(uint64_t h) { if (h) dict_clear(D(h)); }
IEAPI int32_t TIEDictionaryCount(uint64_t h) { return h ? D(h)->n : 0; }
IEAPI int32_t TIEDictionaryIsEmpty(uint64_t h) { return !h || D(h)->n == 0; }

#define WITH_KEY(stmt) do { char *k = ie_u8(key); stmt; free(k); } while (0)

IEAPI void TIEDictionaryInsertInteger(uint64_t h, const ie_wchar *key, int32_t v) { WITH_KEY(put_num(D(h), k, D_INT, v, v)); }
IEAPI void TIEDictionaryInsertDouble(uint64_t h, const ie_wchar *key, double v) { WITH_KEY(put_num(D(h), k, D_DBL, (int64_t)v, v)); }
IEAPI void TIEDictionaryInsertBoolean(uint64_t h, const ie_wchar *key, int32_t v) { WITH_KEY(put_num(D(h), k, D_BOOL, v != 0, v != 0)); }

IEAPI void TIEDictionaryInsertString(uint64_t h, const ie_wchar *key, const ie_wchar *v)
{
    char *s = ie_u8(v);
    WITH_KEY(put_str(D(h), k, s));
    free(s);
}

IEAPI void TIEDictionaryInsertDictionary(uint64_t h, const ie_wchar *key, uint64_t sub)
{
    if (!sub) return;
    D(sub)->refs++;
    WITH_KEY(put_dict(D(h), k, D(sub)));
}

IEAPI int32_t TIEDictionaryHasKey(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, recursive));
    return v != NULL;
}

IEAPI int32_t TIEDictionaryErase(uint64_t h, const ie_wchar *key, int32_t freeValue)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, 0));
    if (!v) return 0;
    if (v->dict && !freeValue) v->dict = NULL; /* the caller keeps it */
    val_free(v);
    free(v->key);
    dict *d = D(h);
    memmove(v, v + 1, (size_t)(d->v + d->n - v - 1) * sizeof *v);
    d->n--;
    return 1;
}

IEAPI int32_t TIEDictionaryGetInteger(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, recursive));
    return !v ? 0 : v->type == D_STR ? atoi(v->s) : v->type == D_DBL ? (int32_t)v->d : (int32_t)v->i;
}

IEAPI double TIEDictionaryGetDouble(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, recursive));
    return !v ? 0 : v->type == D_STR ? atof(v->s) : v->type == D_DBL ? v->d : (double)v->i;
}

IEAPI int32_t TIEDictionaryGetBoolean(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, recursive));
    return !v ? 0 : v->type == D_STR ? !strcasecmp(v->s, "true") : v->type == D_DBL ? v->d != 0 : v->i != 0;
}

IEAPI void *TIEDictionaryGetString(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    char num[64] = "";
    WITH_KEY(v = lookup(D(h), k, recursive));
    if (v && v->type == D_STR) return ie_w(v->s);
    if (v && v->type == D_DBL) snprintf(num, sizeof num, "%.17g", v->d);
    if (v && v->type == D_INT) snprintf(num, sizeof num, "%lld", (long long)v->i);
    if (v && v->type == D_BOOL) strcpy(num, v->i ? "true" : "false");
    return ie_w(num);
}

IEAPI uint64_t TIEDictionaryGetDictionary(uint64_t h, const ie_wchar *key, int32_t recursive)
{
    dval *v;
    WITH_KEY(v = lookup(D(h), k, recursive));
    return v && v->dict ? (uint64_t)(uintptr_t)v->dict : 0;
}

/* ---- JSON ---- */
static cJSON *to_json(dict *d)
{
    cJSON *o = cJSON_CreateObject();
    for (int i = 0; i < d->n; i++) {
        dval *v = &d->v[i];
        cJSON *x = v->type == D_INT ? cJSON_CreateNumber((double)v->i)
                 : v->type == D_DBL ? cJSON_CreateNumber(v->d)
                 : v->type == D_BOOL ? cJSON_CreateBool(v->i != 0)
                 : v->type == D_STR ? cJSON_CreateString(v->s)
                 : to_json(v->dict);
        cJSON_AddItemToObject(o, v->key, x);
    }
    return o;
}

/* Numbers without a fraction that fit an int come back as integers. */
static void from_json(dict *d, cJSON *o)
{
    for (cJSON *x = o->child; x; x = x->next) {
        if (cJSON_IsBool(x)) put_num(d, x->string, D_BOOL, cJSON_IsTrue(x), cJSON_IsTrue(x));
        else if (cJSON_IsNumber(x) && x->valuedouble == floor(x->valuedouble) && fabs(x->valuedouble) < 2147483648.0)
            put_num(d, x->string, D_INT, (int64_t)x->valuedouble, x->valuedouble);
        else if (cJSON_IsNumber(x)) put_num(d, x->string, D_DBL, (int64_t)x->valuedouble, x->valuedouble);
        else if (cJSON_IsString(x)) put_str(d, x->string, x->valuestring);
        else if (cJSON_IsObject(x)) {
            dict *sub = dict_new(d->casesens);
            from_json(sub, x);
            put_dict(d, x->string, sub);
        }
    }
}

/* ---- XML: <dictionary><item key=".." type="integer">5</item>...</dictionary> ---- */
static void to_xml(dict *d, xmlNodePtr node)
{
    char num[64];
    for (int i = 0; i < d->n; i++) {
        dval *v = &d->v[i];
        if (v->type == D_INT) snprintf(num, sizeof num, "%lld", (long long)v->i);
        if (v->type == D_DBL) snprintf(num, sizeof num, "%.17g", v->d);
        if (v->type == D_BOOL) strcpy(num, v->i ? "true" : "false");
        xmlNodePtr item = xmlNewTextChild(node, NULL, BAD_CAST "item",
                                          v->type == D_STR ? BAD_CAST v->s : v->type == D_DICT ? NULL : BAD_CAST num);
        xmlNewProp(item, BAD_CAST "key", BAD_CAST v->key);
        xmlNewProp(item, BAD_CAST "type", BAD_CAST type_names[v->type]);
        if (v->type == D_DICT) to_xml(v->dict, item);
    }
}

static void from_xml(dict *d, xmlNodePtr node)
{
    for (xmlNodePtr x = node->children; x; x = x->next) {
        if (x->type != XML_ELEMENT_NODE || xmlStrcmp(x->name, BAD_CAST "item")) continue;
        char *key = (char *)xmlGetProp(x, BAD_CAST "key"), *type = (char *)xmlGetProp(x, BAD_CAST "type");
        char *text = (char *)xmlNodeGetContent(x);
        if (key && type && !strcmp(type, "dictionary")) {
            dict *sub = dict_new(d->casesens);
            from_xml(sub, x);
            put_dict(d, key, sub);
        } else if (key && type && !strcmp(type, "integer")) put_num(d, key, D_INT, atoll(text), atof(text));
        else if (key && type && !strcmp(type, "double")) put_num(d, key, D_DBL, (int64_t)atof(text), atof(text));
        else if (key && type && !strcmp(type, "boolean")) put_num(d, key, D_BOOL, !strcmp(text, "true"), !strcmp(text, "true"));
        else if (key) put_str(d, key, text);
        xmlFree(key); xmlFree(type); xmlFree(text);
    }
}

/* dumpType 0: JSON, 1: XML. */
IEAPI void *TIEDictionaryDump(uint64_t h, int32_t dumpType)
{
    ie_wchar *r;
    if (dumpType == 1) {
        xmlDocPtr doc = xmlNewDoc(BAD_CAST "1.0");
        xmlNodePtr root = xmlNewNode(NULL, BAD_CAST "dictionary");
        xmlDocSetRootElement(doc, root);
        to_xml(D(h), root);
        xmlChar *mem;
        int len;
        xmlDocDumpFormatMemoryEnc(doc, &mem, &len, "UTF-8", 1);
        r = ie_w((char *)mem);
        xmlFree(mem);
        xmlFreeDoc(doc);
    } else {
        cJSON *o = to_json(D(h));
        char *s = cJSON_Print(o);
        r = ie_w(s);
        free(s);
        cJSON_Delete(o);
    }
    return r;
}

/* Adds what the JSON or XML text holds (without clearing); false when it does not parse. */
IEAPI int32_t TIEDictionaryParse(uint64_t h, const ie_wchar *text)
{
    char *s = ie_u8(text), *p = s;
    int ok = 0;
    while (*p == ' ' || *p == '\t' || *p == '\r' || *p == '\n') p++;
    if (*p == '<') {
        xmlDocPtr doc = xmlReadMemory(p, (int)strlen(p), NULL, "UTF-8", XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
        xmlNodePtr root = doc ? xmlDocGetRootElement(doc) : NULL;
        if ((ok = root && !xmlStrcmp(root->name, BAD_CAST "dictionary"))) from_xml(D(h), root);
        if (doc) xmlFreeDoc(doc);
    } else {
        cJSON *o = cJSON_Parse(p);
        if ((ok = cJSON_IsObject(o))) from_json(D(h), o);
        cJSON_Delete(o);
    }
    free(s);
    return ok;
}
