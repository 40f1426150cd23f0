/* Stand-in for dorroro.dll, the native drug engine (it hosts a JVM over an installed, licensed drug
 * database): shared types of the stand-in engine and of its small data set (data.c). */
#ifndef DORRORO_STANDIN_H
#define DORRORO_STANDIN_H
#include <stdint.h>

#define API /* an entry point written by hand (gen_entrypoints.py writes the others) */

/* A list handed to the C#: a fresh copy for every call, freed by its XxxList_release. */
typedef struct { int n; void **v; } dlist_t;
dlist_t *dl_new(void);
void dl_add(dlist_t *l, const void *item);
int dl_count(void *l);
void *dl_item(void *l, int i);
void dl_free(void *l);

/* The data set: beans handed to the C# point into these tables (their release does nothing). */
typedef struct { int id; const char *code, *name; int parent; } atc_t;
typedef struct { int id; const char *name; } molecule_t;
typedef struct { int id; const char *name, *public_name; } cng_t;
typedef struct { int id; const char *name, *cis; int cng, atc, molecule, market, type; int64_t on_market;
                 const char *posology; } product_t;
typedef struct { int id; const char *name, *short_name, *cip13, *cip7; int product, market, refund_rate, refund_pct;
                 float manufacturer_price, public_price, refund_base; int vat_rate; float vat_value; } pack_t;
typedef struct { int id, type, product; const char *name, *title, *url; } document_t;
typedef struct { int id; const char *name; } contraindication_t;
typedef struct { int contraindication, product, type; } ci_couple_t;
typedef struct { int id; const char *name; int molecule; } interaction_class_t;
typedef struct { int id, class_a, class_b, severity; const char *risk, *precaution; } interaction_t;
typedef struct { int pack; int64_t start, end; float manufacturer_price, public_price, refund_base; int vat_rate;
                 float vat_value; } price_item_t;
typedef struct { int pack; int64_t start, end; float refund_base; } reimbursement_item_t;
typedef struct { const char *version, *app_version; int64_t extraction, data_expiry, expiry; } database_t;

#define TABLE(type, name) extern const type name[]; extern const int name##_count;
TABLE(atc_t, atcs) TABLE(molecule_t, molecules) TABLE(cng_t, cngs) TABLE(product_t, products)
TABLE(pack_t, packs) TABLE(document_t, documents) TABLE(contraindication_t, contraindications)
TABLE(ci_couple_t, ci_couples) TABLE(interaction_class_t, interaction_classes) TABLE(interaction_t, interactions)
TABLE(price_item_t, price_items) TABLE(reimbursement_item_t, reimbursement_items)
extern const database_t database;
#endif
