/* The small data set of the dorroro.dll stand-in (it replaces the installed drug database): a
 * handful of products, packs, molecules, common-name groups, an ATC tree, monographs, a few
 * contra-indications, interactions, posologies, prices and the database dates. Brand names, codes,
 * prices and URLs are made up. Strings are UTF-8 (the ANSI of Mono). Dates are Unix seconds. */
#include "dorroro.h"
#define COUNT(name) const int name##_count = sizeof name / sizeof name[0];

/* id, code, name, parent (1 is the root) */
const atc_t atcs[] = {
    {1, "", "CLASSIFICATION ATC", 0},
    {10, "B", "SANG ET ORGANES HÉMATOPOÏÉTIQUES", 1}, {11, "B01", "ANTITHROMBOTIQUES", 10},
    {12, "B01A", "ANTITHROMBOTIQUES", 11}, {13, "B01AA", "ANTIVITAMINES K", 12}, {14, "B01AA03", "WARFARINE", 13},
    {15, "B01AC", "INHIBITEURS DE L'AGRÉGATION PLAQUETTAIRE, HÉPARINE EXCLUE", 12},
    {16, "B01AC06", "ACIDE ACÉTYLSALICYLIQUE", 15},
    {20, "C", "SYSTÈME CARDIOVASCULAIRE", 1}, {21, "C01", "MÉDICAMENTS EN CARDIOLOGIE", 20},
    {22, "C01D", "VASODILATATEURS EN CARDIOLOGIE", 21}, {23, "C01DA", "DÉRIVÉS NITRÉS", 22},
    {24, "C01DA08", "ISOSORBIDE DINITRATE", 23},
    {30, "G", "SYSTÈME GÉNITO-URINAIRE ET HORMONES SEXUELLES", 1}, {31, "G04", "MÉDICAMENTS UROLOGIQUES", 30},
    {32, "G04B", "MÉDICAMENTS UROLOGIQUES", 31},
    {33, "G04BE", "MÉDICAMENTS UTILISÉS DANS LES TROUBLES DE L'ÉRECTION", 32}, {34, "G04BE03", "SILDÉNAFIL", 33},
    {40, "M", "MUSCLE ET SQUELETTE", 1}, {41, "M01", "ANTI-INFLAMMATOIRES ET ANTIRHUMATISMAUX", 40},
    {42, "M01A", "ANTI-INFLAMMATOIRES ET ANTIRHUMATISMAUX NON STÉROÏDIENS", 41},
    {43, "M01AE", "DÉRIVÉS DE L'ACIDE PROPIONIQUE", 42}, {44, "M01AE01", "IBUPROFÈNE", 43},
    {50, "N", "SYSTÈME NERVEUX", 1}, {51, "N02", "ANALGÉSIQUES", 50},
    {52, "N02B", "AUTRES ANALGÉSIQUES ET ANTIPYRÉTIQUES", 51}, {53, "N02BE", "ANILIDES", 52},
    {54, "N02BE01", "PARACÉTAMOL", 53},
};
COUNT(atcs)

const molecule_t molecules[] = {
    {100, "PARACÉTAMOL"}, {101, "IBUPROFÈNE"}, {102, "WARFARINE"}, {103, "ACIDE ACÉTYLSALICYLIQUE"},
    {104, "SILDÉNAFIL"}, {105, "ISOSORBIDE DINITRATE"},
};
COUNT(molecules)

const cng_t cngs[] = {
    {200, "paracétamol 500 mg ; cp", "Paracétamol 500 mg comprimé"},
    {201, "ibuprofène 400 mg ; cp", "Ibuprofène 400 mg comprimé"},
    {202, "warfarine 5 mg ; cp séc", "Warfarine 5 mg comprimé sécable"},
    {203, "acide acétylsalicylique 500 mg ; cp", "Acide acétylsalicylique 500 mg comprimé"},
    {204, "sildénafil 50 mg ; cp pellic", "Sildénafil 50 mg comprimé pelliculé"},
    {205, "isosorbide dinitrate 20 mg ; gél LP", "Isosorbide dinitrate 20 mg gélule à libération prolongée"},
};
COUNT(cngs)

/* id, name, cis, common-name group, atc, molecule, market status (0 available), product type (0 drug),
 * on market, AMM posology */
const product_t products[] = {
    {300, "ALGIDOL 500 mg cp", "60000300", 200, 54, 100, 0, 0, 908409600,
     "Adulte et enfant à partir de 50 kg : 1 comprimé par prise, à renouveler au bout de 4 heures minimum, "
     "sans dépasser 6 comprimés par jour."},
    {301, "PARACÉTAMOL GÉNÉRIQUE 500 mg cp", "60000301", 200, 54, 100, 0, 0, 1087776000,
     "Adulte et enfant à partir de 50 kg : 1 comprimé par prise, sans dépasser 6 comprimés par jour."},
    {302, "IBUFÈNE 400 mg cp", "60000302", 201, 44, 101, 0, 0, 1272844800,
     "Adulte et enfant à partir de 30 kg : 1 comprimé par prise, à renouveler si besoin au bout de 6 heures, "
     "sans dépasser 3 comprimés par jour."},
    {303, "COAGULIX 5 mg cp séc", "60000303", 202, 14, 102, 0, 0, 1347580800,
     "Posologie adaptée à l'INR, en une prise par jour, de préférence le soir."},
    {304, "ASPIRAL 500 mg cp", "60000304", 203, 16, 103, 0, 0, 1421020800,
     "Adulte : 1 à 2 comprimés par prise, à renouveler au bout de 4 heures, sans dépasser 6 comprimés par jour."},
    {305, "ÉRECTAN 50 mg cp pellic", "60000305", 204, 34, 104, 0, 0, 1551398400,
     "50 mg environ une heure avant l'activité sexuelle, une prise par jour au plus."},
    {306, "NITRALONG 20 mg gél LP", "60000306", 205, 24, 105, 0, 0, 1272844800, 0},
};
COUNT(products)

/* id, name, short name, cip13, cip7, product, market status, refund rate (2 15%, 4 65%, 1 NR) and
 * percentage, manufacturer price, public price, refund base, vat rate (2 super reduced), vat % */
const pack_t packs[] = {
    {400, "ALGIDOL 500 mg cp B/16", "ALGIDOL 500MG CPR 16", "3400900000300", "9000300", 300, 0, 4, 65,
     1.55f, 2.22f, 2.22f, 2, 2.1f},
    {401, "ALGIDOL 500 mg cp B/100", "ALGIDOL 500MG CPR 100", "3400900000301", "9000301", 300, 0, 1, 0,
     6.40f, 0, 0, 2, 2.1f},
    {402, "PARACÉTAMOL GÉNÉRIQUE 500 mg cp B/16", "PARACETAMOL GNR 500MG 16", "3400900000302", "9000302", 301, 0, 4, 65,
     1.50f, 2.16f, 2.16f, 2, 2.1f},
    {403, "IBUFÈNE 400 mg cp B/30", "IBUFENE 400MG CPR 30", "3400900000303", "9000303", 302, 0, 4, 65,
     1.90f, 2.68f, 2.68f, 2, 2.1f},
    {404, "COAGULIX 5 mg cp séc B/20", "COAGULIX 5MG CPR 20", "3400900000304", "9000304", 303, 0, 4, 65,
     2.35f, 3.21f, 3.21f, 2, 2.1f},
    {405, "ASPIRAL 500 mg cp B/20", "ASPIRAL 500MG CPR 20", "3400900000305", "9000305", 304, 0, 2, 15,
     1.20f, 1.80f, 1.80f, 2, 2.1f},
    {406, "ÉRECTAN 50 mg cp pellic B/4", "ERECTAN 50MG CPR 4", "3400900000306", "9000306", 305, 0, 1, 0,
     0, 0, 0, 2, 2.1f},
    {407, "NITRALONG 20 mg gél LP B/60", "NITRALONG 20MG GEL 60", "3400900000307", "9000307", 306, 0, 4, 65,
     3.60f, 4.95f, 4.95f, 2, 2.1f},
};
COUNT(packs)

/* id, type (0 monograph), product, name, title, url */
#define MONO(id, product, name) {id, 0, product, name, "Monographie " name, \
    "http://127.0.0.1/dorroro/documents/mono/" #product ".htm"}
const document_t documents[] = {
    MONO(500, 300, "ALGIDOL"), MONO(501, 301, "PARACÉTAMOL GÉNÉRIQUE"), MONO(502, 302, "IBUFÈNE"),
    MONO(503, 303, "COAGULIX"), MONO(504, 304, "ASPIRAL"), MONO(505, 305, "ÉRECTAN"),
};
COUNT(documents)

const contraindication_t contraindications[] = {
    {600, "Insuffisance hépatocellulaire sévère"}, {601, "Ulcère gastroduodénal en évolution"},
    {602, "Grossesse (à partir du début du 6e mois)"}, {603, "Insuffisance hépatique sévère"},
    {604, "Traitement par dérivés nitrés ou donneurs de monoxyde d'azote"},
};
COUNT(contraindications)

/* contra-indication, product, type (0 relative, 1 absolute) */
const ci_couple_t ci_couples[] = {
    {600, 300, 1}, {600, 301, 1}, {601, 302, 1}, {602, 302, 1}, {601, 304, 1}, {602, 304, 1},
    {603, 303, 1}, {604, 305, 1},
};
COUNT(ci_couples)

const interaction_class_t interaction_classes[] = {
    {700, "ANTIVITAMINES K", 102}, {701, "ACIDE ACÉTYLSALICYLIQUE", 103},
    {702, "ANTI-INFLAMMATOIRES NON STÉROÏDIENS", 101}, {703, "INHIBITEURS DE LA PHOSPHODIESTÉRASE DE TYPE 5", 104},
    {704, "DÉRIVÉS NITRÉS ET APPARENTÉS", 105},
};
COUNT(interaction_classes)

/* id, class a, class b, severity (1 precaution, 2 association disadvised, 3 contra-indication) */
const interaction_t interactions[] = {
    {800, 700, 701, 2, "Majoration du risque hémorragique, notamment en cas d'antécédent d'ulcère gastroduodénal.",
     "Contrôle plus fréquent de l'INR."},
    {801, 700, 702, 2, "Augmentation du risque hémorragique de l'antivitamine K (agression de la muqueuse "
     "gastroduodénale par les anti-inflammatoires non stéroïdiens).",
     "Si l'association ne peut être évitée, surveillance clinique étroite, voire biologique."},
    {802, 703, 704, 3, "Risque d'hypotension importante (effet synergique) pouvant aggraver l'état d'ischémie "
     "myocardique et provoquer notamment un accident coronarien aigu.", ""},
    {803, 701, 702, 1, "Majoration du risque ulcérogène et hémorragique digestif.",
     "Respecter les doses antalgiques ou antipyrétiques de l'acide acétylsalicylique."},
};
COUNT(interactions)

/* pack, start, end (0 open), manufacturer price, public price, refund base, vat rate, vat % */
const price_item_t price_items[] = {
    {400, 1704067200, 1893456000 - 1, 1.55f, 2.22f, 2.22f, 2, 2.1f},
    {400, 1893456000, 0, 1.52f, 2.18f, 2.18f, 2, 2.1f},
    {403, 1704067200, 0, 1.90f, 2.68f, 2.68f, 2, 2.1f},
    {404, 1704067200, 0, 2.35f, 3.21f, 3.21f, 2, 2.1f},
};
COUNT(price_items)

/* pack, start, end (0 open), refund base */
const reimbursement_item_t reimbursement_items[] = {
    {400, 1704067200, 1893456000 - 1, 2.22f}, {400, 1893456000, 0, 2.18f},
    {403, 1704067200, 0, 2.68f}, {404, 1704067200, 0, 3.21f},
};
COUNT(reimbursement_items)

/* data version, application version, extraction, data expiry, expiry */
const database_t database = {"2026.12.1", "2026.12", 1796083200, 1803859200, 1803859200};
