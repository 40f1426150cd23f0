/* Stand-in for dorroro.dll, the native drug engine that hosts a JVM over an installed, licensed drug
 * database. No JVM and no database here: the entry points below answer from the small data set of
 * data.c (session, catalogue, ATC tree, clinical content, prescription analysis, documents, prices,
 * database information); gen_entrypoints.py writes every other entry point the C# declares, which
 * answers empty. It holds no licence: its init says DORRORO_NO_LICENCE and its licence queries say
 * not found. Strings a service returns are copies released through String_release; strings read
 * from a bean belong to the engine. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "dorroro.h"

enum { DORRORO_OK = 0, DORRORO_NO_LICENCE = 30 };
enum { DRUG_PRODUCT = 1, DRUG_PACK = 2 };

/* ---- lists, and the memory of the results built per call (kept until the last session ends) ---- */
dlist_t *dl_new(void) { return calloc(1, sizeof(dlist_t)); }
void dl_add(dlist_t *l, const void *item)
{
    l->v = realloc(l->v, (l->n + 1) * sizeof(void *));
    l->v[l->n++] = (void *)item;
}
int dl_count(void *l) { return l ? ((dlist_t *)l)->n : 0; }
void *dl_item(void *l, int i) { return l && i >= 0 && i < ((dlist_t *)l)->n ? ((dlist_t *)l)->v[i] : NULL; }
void dl_free(void *l)
{
    if (l) { free(((dlist_t *)l)->v); free(l); }
}
static dlist_t *dl_copy(const dlist_t *from)
{
    dlist_t *l = dl_new();
    for (int i = 0; from && i < from->n; i++) dl_add(l, from->v[i]);
    return l;
}

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static dlist_t kept;
static int sessions;
static void *keep(size_t size)
{
    void *p = calloc(1, size ? size : 1);
    pthread_mutex_lock(&lock);
    dl_add(&kept, p);
    pthread_mutex_unlock(&lock);
    return p;
}
static char *keep_str(const char *s)
{
    return strcpy(keep(strlen(s) + 1), s);
}
static dlist_t keep_list(dlist_t *tmp)
{
    dlist_t l = {tmp->n, keep(tmp->n * sizeof(void *))};
    if (tmp->n) memcpy(l.v, tmp->v, tmp->n * sizeof(void *));
    dl_free(tmp);
    return l;
}

/* ---- session and errors ---- */
static int last_error = DORRORO_OK;
typedef struct { int pid; } session_t;

static int open_session(void **vapi, int pid)
{
    session_t *s = calloc(1, sizeof *s);
    s->pid = pid;
    pthread_mutex_lock(&lock);
    sessions++;
    pthread_mutex_unlock(&lock);
    *vapi = s;
    last_error = DORRORO_NO_LICENCE;
    return DORRORO_NO_LICENCE;
}
/* The plain init reports only whether a session opened; the Ex ones also give the licence state. */
API int DorroRo_init(void **vapi, int pid) { open_session(vapi, pid); return DORRORO_OK; }
API int DorroRo_initWithParameters(void **vapi, int pid, int argc, char **argv) { return DorroRo_init(vapi, pid); }
API int DorroRo_initEx(void **vapi, int pid) { return open_session(vapi, pid); }
API int DorroRo_initWithParametersEx(void **vapi, int pid, int argc, char **argv) { return open_session(vapi, pid); }
API void DorroRo_release(void *vapi)
{
    if (!vapi) return;
    free(vapi);
    pthread_mutex_lock(&lock);
    if (--sessions == 0) {
        for (int i = 0; i < kept.n; i++) free(kept.v[i]);
        free(kept.v);
        kept.n = 0, kept.v = NULL;
    }
    pthread_mutex_unlock(&lock);
}
API int DorroRo_getLastErrorCode(void) { return last_error; }
API const char *DorroRo_getLastErrorMessage(void)
{
    return last_error == DORRORO_NO_LICENCE ? "Aucune licence installée" : last_error == DORRORO_OK ? "" : "Erreur";
}
API void DorroRo_resetLastError(void) { last_error = DORRORO_OK; }
API int DorroRo_getVersion(char *version, int maxsize)
{
    return snprintf(version, maxsize, "1.0.0") < maxsize ? 0 : 1;
}
API void String_release(void *p) { free(p); }

/* ---- look-ups in the data set ---- */
#define FIND(type, table, key)                                         \
    static const type *find_##table(int id)                            \
    {                                                                  \
        for (int i = 0; i < table##_count; i++)                        \
            if (table[i].key == id) return &table[i];                  \
        return NULL;                                                   \
    }
FIND(atc_t, atcs, id) FIND(molecule_t, molecules, id) FIND(cng_t, cngs, id) FIND(product_t, products, id)
FIND(pack_t, packs, id) FIND(interaction_class_t, interaction_classes, molecule)

/* Case and accent blind text: lower-case ASCII, the accented letters of Latin-1 (UTF-8) folded. */
static void fold(const char *s, char *out, size_t max)
{
    static const char latin[] = "aaaaaaaceeeeiiiidnoooooxouuuuyts";
    size_t k = 0;
    for (; s && *s && k + 1 < max; s++) {
        unsigned char c = *s;
        if (c == 0xC3 && (s[1] & 0xC0) == 0x80) c = latin[(*++s & 0x1F)];
        else if (c >= 0x80) continue;
        out[k++] = (c >= 'A' && c <= 'Z') ? c + 32 : c;
    }
    out[k] = 0;
}
static int matches(const char *text, const char *search)
{
    char a[512], b[512];
    fold(text, a, sizeof a);
    fold(search, b, sizeof b);
    return search && strstr(a, b) != NULL;
}
static int same(const char *text, const char *search)
{
    char a[512], b[512];
    fold(text, a, sizeof a);
    fold(search, b, sizeof b);
    return search && strcmp(a, b) == 0;
}
static int under_atc(int atc, int ancestor)
{
    for (const atc_t *a = find_atcs(atc); a; a = find_atcs(a->parent))
        if (a->id == ancestor) return 1;
    return 0;
}
static char *copy(const char *s) { return s ? strdup(s) : NULL; }

/* ---- catalogue: products, packs, molecules, common-name groups ---- */
#define SEARCH(name, table, test, ...)                                         \
    API void *name(void *vapi, __VA_ARGS__)                                    \
    {                                                                          \
        dlist_t *l = dl_new();                                                 \
        for (int i = 0; i < table##_count; i++)                                \
            if (test) dl_add(l, &table[i]);                                    \
        return l;                                                              \
    }
SEARCH(ProductService_searchByName, products, matches(products[i].name, name), const char *name)
SEARCH(ProductService_searchByMoleculeId, products, products[i].molecule == id, int id)
SEARCH(ProductService_searchByCommonNameGroupId, products, products[i].cng == id, int id)
SEARCH(ProductService_searchByAtcId, products, under_atc(products[i].atc, id), int id)
SEARCH(PackService_searchByProductId, packs, packs[i].product == id, int id)
SEARCH(MoleculeService_searchByName, molecules, matches(molecules[i].name, name), const char *name)
SEARCH(CommonNameGroupService_searchByName, cngs,
       matches(cngs[i].name, name) || matches(cngs[i].public_name, name), const char *name)
SEARCH(AtcService_getChildren, atcs, atcs[i].parent == id && id != 0, int id)
SEARCH(AtcService_searchByName, atcs, atcs[i].parent && matches(atcs[i].name, name), const char *name)
SEARCH(AtcService_searchByCode, atcs, atcs[i].parent && same(atcs[i].code, code), const char *code)

API void *ProductService_searchByNameWithTypes(void *vapi, const char *name, const int *types, int ntypes)
{
    dlist_t *l = dl_new();
    for (int i = 0; i < products_count; i++)
        for (int t = 0; t < ntypes; t++)
            if (types[t] == products[i].type && matches(products[i].name, name)) { dl_add(l, &products[i]); break; }
    return l;
}
API void *ProductService_searchById(void *vapi, int id) { return (void *)find_products(id); }
API void *ProductService_searchByPackId(void *vapi, int id)
{
    const pack_t *p = find_packs(id);
    return p ? (void *)find_products(p->product) : NULL;
}
API void *PackService_searchById(void *vapi, int id) { return (void *)find_packs(id); }
API void *MoleculeService_searchById(void *vapi, int id) { return (void *)find_molecules(id); }
API void *MoleculeService_searchByProductId(void *vapi, int id)
{
    dlist_t *l = dl_new();
    const product_t *p = find_products(id);
    if (p) dl_add(l, find_molecules(p->molecule));
    return l;
}
API void *CommonNameGroupService_searchById(void *vapi, int id) { return (void *)find_cngs(id); }
API void *CommonNameGroupService_searchByProductId(void *vapi, int id)
{
    const product_t *p = find_products(id);
    return p ? (void *)find_cngs(p->cng) : NULL;
}

#define GETTER(ret, name, type, expr) \
    API ret name(const void *p) { const type *o = p; return o ? (ret)(expr) : 0; }
GETTER(int, Product_getId, product_t, o->id)
GETTER(const char *, Product_getName, product_t, o->name)
GETTER(const char *, Product_getCis, product_t, o->cis)
GETTER(int, Product_getCommonNameGroupId, product_t, o->cng)
GETTER(int, Product_getMarketStatus, product_t, o->market)
GETTER(int, Product_getType, product_t, o->type)
GETTER(int64_t, Product_getOnMarketDate, product_t, o->on_market)
GETTER(int, Pack_getId, pack_t, o->id)
GETTER(const char *, Pack_getName, pack_t, o->name)
GETTER(const char *, Pack_getShortName, pack_t, o->short_name)
GETTER(const char *, Pack_getCip13, pack_t, o->cip13)
GETTER(const char *, Pack_getCip, pack_t, o->cip7)
GETTER(int, Pack_getProductId, pack_t, o->product)
GETTER(int, Pack_getMarketStatus, pack_t, o->market)
GETTER(int, Pack_getRefundingRate, pack_t, o->refund_rate)
GETTER(int, Pack_getRefundingRatePercentage, pack_t, o->refund_pct)
GETTER(float, Pack_getManufacturerPrice, pack_t, o->manufacturer_price)
GETTER(float, Pack_getPublicPrice, pack_t, o->public_price)
GETTER(float, Pack_getRefundingBase, pack_t, o->refund_base)
GETTER(int, Pack_getVatRate, pack_t, o->vat_rate)
GETTER(float, Pack_getVatRateValue, pack_t, o->vat_value)
GETTER(int, Molecule_getId, molecule_t, o->id)
GETTER(const char *, Molecule_getName, molecule_t, o->name)
GETTER(int, CommonNameGroup_getId, cng_t, o->id)
GETTER(const char *, CommonNameGroup_getName, cng_t, o->name)
GETTER(const char *, CommonNameGroup_getPublicName, cng_t, o->public_name)

/* ---- ATC classification ---- */
API void *AtcService_getRootNode(void *vapi) { return (void *)find_atcs(1); }
API void *AtcService_searchById(void *vapi, int id) { return (void *)find_atcs(id); }
API void *AtcService_getParent(void *vapi, int id)
{
    const atc_t *a = find_atcs(id);
    return a ? (void *)find_atcs(a->parent) : NULL;
}
GETTER(int, Atc_getId, atc_t, o->id)
GETTER(const char *, Atc_getCode, atc_t, o->code)
GETTER(const char *, Atc_getName, atc_t, o->name)
GETTER(int, Atc_getParentId, atc_t, o->parent)

/* ---- documents ---- */
API void *DocumentService_getMonoForProductId(void *vapi, int product)
{
    for (int i = 0; i < documents_count; i++)
        if (documents[i].product == product && documents[i].type == 0) return (void *)&documents[i];
    return NULL;
}
API void *DocumentService_getMonoForPackId(void *vapi, int pack)
{
    const pack_t *p = find_packs(pack);
    return p ? DocumentService_getMonoForProductId(vapi, p->product) : NULL;
}
GETTER(int, Document_getId, document_t, o->id)
GETTER(int, Document_getType, document_t, o->type)
GETTER(const char *, Document_getName, document_t, o->name)
GETTER(const char *, Document_getTitle, document_t, o->title)
GETTER(const char *, Document_getURL, document_t, o->url)
GETTER(const char *, Document_getUrlAsString, document_t, o->url)

/* ---- clinical content: contra-indications, interactions, posology ---- */
SEARCH(ContraIndicationService_searchByProductId, ci_couples, ci_couples[i].product == id, int id)
GETTER(void *, ContraIndicationProductCouple_getProduct, ci_couple_t, find_products(o->product))
GETTER(int, ContraIndicationProductCouple_getType, ci_couple_t, o->type)
API void *ContraIndicationProductCouple_getContraIndication(const void *p)
{
    const ci_couple_t *o = p;
    for (int i = 0; o && i < contraindications_count; i++)
        if (contraindications[i].id == o->contraindication) return (void *)&contraindications[i];
    return NULL;
}
GETTER(int, ContraIndication_getId, contraindication_t, o->id)
GETTER(const char *, ContraIndication_getName, contraindication_t, o->name)

typedef struct { const interaction_t *row; const product_t *a, *b; } couple_t;
typedef struct { dlist_t couples; } interaction_result_t;

/* The interactions between two products, through the classes of their molecules. */
static void interactions_between(const product_t *a, const product_t *b, int severity, dlist_t *out)
{
    const interaction_class_t *ca = a ? find_interaction_classes(a->molecule) : NULL;
    const interaction_class_t *cb = b ? find_interaction_classes(b->molecule) : NULL;
    for (int i = 0; ca && cb && i < interactions_count; i++) {
        const interaction_t *r = &interactions[i];
        if (r->severity < severity) continue;
        couple_t *c = NULL;
        if (r->class_a == ca->id && r->class_b == cb->id) c = keep(sizeof *c), c->a = a, c->b = b;
        else if (r->class_a == cb->id && r->class_b == ca->id) c = keep(sizeof *c), c->a = b, c->b = a;
        if (c) c->row = r, dl_add(out, c);
    }
}
API void *InteractionService_getInteractionCouplesForProductIds(void *vapi, const int *ids, int n, int severity)
{
    dlist_t *tmp = dl_new();
    for (int i = 0; i < n; i++)
        for (int j = i + 1; j < n; j++)
            interactions_between(find_products(ids[i]), find_products(ids[j]), severity, tmp);
    interaction_result_t *r = keep(sizeof *r);
    r->couples = keep_list(tmp);
    return r;
}
GETTER(void *, InteractionResult_getInteractionCoupleList, interaction_result_t, dl_copy(&o->couples))
GETTER(void *, InteractionCouple_getProductA, couple_t, o->a)
GETTER(void *, InteractionCouple_getProductB, couple_t, o->b)
GETTER(int, InteractionCouple_getInteractionId, couple_t, o->row->id)
GETTER(int, InteractionCouple_getSeverity, couple_t, o->row->severity)
GETTER(const char *, InteractionCouple_getRiskComment, couple_t, o->row->risk)
GETTER(const char *, InteractionCouple_getPrecautionComment, couple_t, o->row->precaution)
GETTER(void *, InteractionCouple_getDrugInteractionClassA, couple_t, find_interaction_classes(o->a->molecule))
GETTER(void *, InteractionCouple_getDrugInteractionClassB, couple_t, find_interaction_classes(o->b->molecule))
GETTER(int, DrugInteractionClass_getId, interaction_class_t, o->id)
GETTER(const char *, DrugInteractionClass_getName, interaction_class_t, o->name)

API char *PosologyService_getAmmPosologyByProductId(void *vapi, int id)
{
    const product_t *p = find_products(id);
    return p ? copy(p->posology) : NULL;
}

/* ---- prescription analysis: the interactions between the lines of a prescription ---- */
typedef struct { int id; const char *type; } related_t;
typedef struct { const char *type, *type_label, *title, *detail; int severity; related_t related[2]; } alert_t;
typedef struct { int id, type; const char *name; } drug_t;
typedef struct { drug_t drug; const product_t *product; double dose; int frequency; dlist_t alerts; } line_t;
typedef struct { dlist_t lines; } analysis_t;

static double json_number(const char *json, const char *key)
{
    char k[64];
    snprintf(k, sizeof k, "\"%s\":", key);
    const char *p = json ? strstr(json, k) : NULL;
    return p ? strtod(p + strlen(k), NULL) : -1;
}
API char *DrugPrescriptionAnalysisService_prescriptionLineFromObjToJson(void *vapi, double dose, int unitId, int frequencyType,
    const int *indications, int nindications, const int *routes, int nroutes, int drugId, int drugType)
{
    char json[256];
    snprintf(json, sizeof json, "{\"drugId\":%d,\"drugType\":%d,\"dose\":%g,\"unitId\":%d,\"frequencyType\":%d}",
             drugId, drugType, dose, unitId, frequencyType);
    return strdup(json);
}
API void *DrugPrescriptionAnalysisService_getAlerts(void *vapi, const char *patient, char **lines, int n)
{
    static const char *levels[] = {"À prendre en compte", "Précaution d'emploi", "Association déconseillée",
                                   "Contre-indication"};
    dlist_t *all = dl_new();
    for (int i = 0; i < n; i++) {
        line_t *l = keep(sizeof *l);
        l->drug.id = (int)json_number(lines[i], "drugId");
        l->drug.type = (int)json_number(lines[i], "drugType");
        l->dose = json_number(lines[i], "dose");
        l->frequency = (int)json_number(lines[i], "frequencyType");
        const pack_t *pack = l->drug.type == DRUG_PACK ? find_packs(l->drug.id) : NULL;
        l->product = pack ? find_products(pack->product) : l->drug.type == DRUG_PRODUCT ? find_products(l->drug.id) : NULL;
        l->drug.name = pack ? pack->name : l->product ? l->product->name : NULL;
        dl_add(all, l);
    }
    dlist_t **alerts = calloc(n > 0 ? (size_t)n : 1, sizeof *alerts);
    for (int i = 0; i < n; i++) alerts[i] = dl_new();
    for (int i = 0; i < n; i++)
        for (int j = i + 1; j < n; j++) {
            dlist_t *found = dl_new();
            line_t *li = all->v[i], *lj = all->v[j];
            interactions_between(li->product, lj->product, 0, found);
            for (int k = 0; k < found->n; k++) {
                const couple_t *c = found->v[k];
                char text[1024];
                alert_t *a = keep(sizeof *a);
                a->type = "DRUG_DRUG_INTERACTION";
                a->type_label = "Interaction médicamenteuse";
                a->severity = c->row->severity + 1;
                snprintf(text, sizeof text, "%s + %s : %s", find_interaction_classes(c->a->molecule)->name,
                         find_interaction_classes(c->b->molecule)->name, levels[c->row->severity]);
                a->title = keep_str(text);
                snprintf(text, sizeof text, "%s %s", c->row->risk, c->row->precaution);
                a->detail = keep_str(text);
                a->related[0] = (related_t){c->a->id, "PRODUCT"};
                a->related[1] = (related_t){c->b->id, "PRODUCT"};
                dl_add(alerts[i], a);
                dl_add(alerts[j], a);
            }
            dl_free(found);
        }
    for (int i = 0; i < n; i++) ((line_t *)all->v[i])->alerts = keep_list(alerts[i]);
    free(alerts);
    analysis_t *r = keep(sizeof *r);
    r->lines = keep_list(all);
    return r;
}
GETTER(void *, PrescriptionAnalysis_getPrescriptionLineAnalysisList, analysis_t, dl_copy(&o->lines))
GETTER(void *, PrescriptionLineAnalysis_getAlertList, line_t, dl_copy(&o->alerts))
GETTER(const void *, PrescriptionLineAnalysis_getDrug, line_t, &o->drug)
GETTER(double, PrescriptionLineAnalysis_getDose, line_t, o->dose)
GETTER(int, PrescriptionLineAnalysis_getPosologyFrequency, line_t, o->frequency)
GETTER(int, SummarizedDrug_getId, drug_t, o->id)
GETTER(int, SummarizedDrug_getType, drug_t, o->type)
GETTER(const char *, SummarizedDrug_getName, drug_t, o->name)
GETTER(const char *, Alert_getType, alert_t, o->type)
GETTER(const char *, Alert_getTypeLabel, alert_t, o->type_label)
GETTER(const char *, Alert_getTitle, alert_t, o->title)
GETTER(const char *, Alert_getDetail, alert_t, o->detail)
GETTER(int, Alert_getSeverity, alert_t, o->severity)
API void *Alert_getRelatedElementList(const void *p)
{
    dlist_t *l = dl_new();
    for (int i = 0; p && i < 2; i++) dl_add(l, &((alert_t *)p)->related[i]);
    return l;
}
GETTER(int, RelatedElement_getId, related_t, o->id)
GETTER(const char *, RelatedElement_getType, related_t, o->type)

/* ---- reimbursement and prices of a pack ---- */
typedef struct { const pack_t *pack; dlist_t prices, reimbursements; } reimbursement_t;

API int PackService_getRefundingRate(void *vapi, int pack, int indication)
{
    const pack_t *p = find_packs(pack);
    return p ? p->refund_rate : -1;
}
/* filter 1: only the items that start after now */
API void *PackService_getReimbursementSchedule(void *vapi, const int *ids, int n, int filter)
{
    int64_t now = time(NULL);
    dlist_t *l = dl_new();
    for (int i = 0; i < n; i++) {
        const pack_t *p = find_packs(ids[i]);
        if (!p) continue;
        reimbursement_t *r = keep(sizeof *r);
        dlist_t *prices = dl_new(), *refunds = dl_new();
        r->pack = p;
        for (int k = 0; k < price_items_count; k++)
            if (price_items[k].pack == p->id && (filter != 1 || price_items[k].start > now)) dl_add(prices, &price_items[k]);
        for (int k = 0; k < reimbursement_items_count; k++)
            if (reimbursement_items[k].pack == p->id && (filter != 1 || reimbursement_items[k].start > now))
                dl_add(refunds, &reimbursement_items[k]);
        r->prices = keep_list(prices);
        r->reimbursements = keep_list(refunds);
        dl_add(l, r);
    }
    return l;
}
GETTER(const void *, PackageReimbursementCouple_getPack, reimbursement_t, o->pack)
GETTER(void *, PackageReimbursementCouple_getPriceScheduleItemList, reimbursement_t, dl_copy(&o->prices))
GETTER(void *, PackageReimbursementCouple_getReimbursementScheduleItemList, reimbursement_t, dl_copy(&o->reimbursements))
GETTER(int64_t, PackagePriceScheduleItem_getStartDate, price_item_t, o->start)
GETTER(int64_t, PackagePriceScheduleItem_getEndDate, price_item_t, o->end)
GETTER(float, PackagePriceScheduleItem_getManufacturerPrice, price_item_t, o->manufacturer_price)
GETTER(float, PackagePriceScheduleItem_getPublicPrice, price_item_t, o->public_price)
GETTER(float, PackagePriceScheduleItem_getRefundBase, price_item_t, o->refund_base)
GETTER(int, PackagePriceScheduleItem_getVatRate, price_item_t, o->vat_rate)
GETTER(float, PackagePriceScheduleItem_getVatRateValue, price_item_t, o->vat_value)
GETTER(int64_t, PackageReimbursementScheduleItem_getStartDate, reimbursement_item_t, o->start)
GETTER(int64_t, PackageReimbursementScheduleItem_getEndDate, reimbursement_item_t, o->end)
GETTER(float, PackageReimbursementScheduleItem_getRefundBase, reimbursement_item_t, o->refund_base)

/* ---- database and licence information (no licence: not found, no licence dates) ---- */
API char *DatabaseInfoService_getVersion(void *vapi) { return copy(database.version); }
API int64_t DatabaseInfoService_getExtractionDate(void *vapi) { return database.extraction; }
API int64_t DatabaseInfoService_getDataExpiryDate(void *vapi) { return database.data_expiry; }
API int64_t DatabaseInfoService_getExpiryDate(void *vapi) { return database.expiry; }
API int DatabaseInfoService_getLicenceOrGraceStatus(void *vapi) { return 1; /* LICENCE_NOT_FOUND */ }
