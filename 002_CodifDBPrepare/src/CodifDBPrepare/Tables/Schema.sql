-- Codification database (Sqlite): one table per [Table] class of CodifDBPrepare.Tables.

CREATE TABLE IF NOT EXISTS CCAM_ACTES (
    code_acte INTEGER PRIMARY KEY,
    cle_acte TEXT,
    libelle_court TEXT,
    type_acte TEXT,
    sexe TEXT,
    date_creation DATETIME,
    date_fin DATETIME,
    assurance1 TEXT,
    assurance2 TEXT,
    assurance3 TEXT,
    assurance4 TEXT,
    assurance5 TEXT,
    assurance6 TEXT,
    assurance7 TEXT,
    assurance8 TEXT,
    assurance9 TEXT,
    assurance10 TEXT,
    deplacement TEXT,
    arborescence1 INTEGER,
    arborescence2 INTEGER,
    arborescence3 INTEGER,
    arborescence4 INTEGER,
    arborescence5 INTEGER,
    arborescence6 INTEGER,
    arborescence7 INTEGER,
    arborescence8 INTEGER,
    arborescence9 INTEGER,
    arborescence10 INTEGER,
    place_arborescence TEXT,
    code_structure TEXT,
    code_precedent TEXT,
    code_suivant TEXT,
    libelle_long TEXT,
    ccam26 TEXT,
    ccam27 TEXT,
    ccam28 TEXT,
    ccam22 TEXT,
    ccam24 TEXT,
    ccam25 TEXT,
    ccam31 TEXT,
    ccam34 TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_ACTIVITE_ACTE (
    code_activite_acte INTEGER PRIMARY KEY,
    cle_acte TEXT,
    activite TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_ARBORESCENCE (
    code_arborescence INTEGER PRIMARY KEY,
    code_menu INTEGER,
    code_pere INTEGER,
    rang INTEGER,
    libelle TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_ASSOCIABILITE (
    code_associabilite INTEGER PRIMARY KEY,
    cle_acte TEXT,
    activite INTEGER,
    date_effet DATETIME,
    acte_asso TEXT,
    activite_asso INTEGER,
    regle INTEGER
);

CREATE TABLE IF NOT EXISTS CCAM_GRILLE (
    code_grille INTEGER PRIMARY KEY,
    libelle TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_INCOMPATIBILITE (
    code_incompatibilite INTEGER PRIMARY KEY,
    cle_acte TEXT,
    date_effet DATETIME,
    incompatible TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_MODIFICATEUR (
    code_modificateur INTEGER PRIMARY KEY,
    modificateur TEXT,
    libelle TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_MODIFICATEUR_ACTE (
    code_modif_acte INTEGER PRIMARY KEY,
    cle_acte TEXT,
    code_activite TEXT,
    date_effet DATETIME,
    modificateur TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_MODIFICATEUR_COEF (
    code_modif_coef INTEGER PRIMARY KEY,
    grille_tarifaire INTEGER,
    modificateur TEXT,
    date_debut DATETIME,
    date_fin DATETIME,
    forfait INTEGER,
    coefficient INTEGER
);

CREATE TABLE IF NOT EXISTS CCAM_NOTES (
    code_note INTEGER PRIMARY KEY,
    cle_acte TEXT,
    type_note INTEGER,
    note TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_NOTES_ARBORESCENCE (
    code_note_arb INTEGER PRIMARY KEY,
    code_menu INTEGER,
    type_note INTEGER,
    note TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_PHASE_ACTE (
    code_phase_acte INTEGER PRIMARY KEY,
    cle_acte TEXT,
    activite TEXT,
    phase TEXT,
    nbdents INTEGER,
    agemini INTEGER,
    agemaxi INTEGER,
    icr TEXT,
    classant TEXT,
    nbseances INTEGER,
    uniteoeuvre NUMERIC,
    coeffuoeuvre INTEGER,
    codepaiement TEXT,
    coeffdom1 INTEGER,
    coeffdom2 INTEGER,
    coeffdom3 INTEGER,
    coeffdom4 INTEGER,
    chargescab INTEGER
);

CREATE TABLE IF NOT EXISTS CCAM_PRIX (
    code_prix INTEGER PRIMARY KEY,
    cle_acte TEXT,
    code_grille INTEGER,
    prix INTEGER
);

CREATE TABLE IF NOT EXISTS CCAM_PROCEDURES (
    code_procedure INTEGER PRIMARY KEY,
    cle_acte TEXT,
    date_effet DATETIME,
    cle_procedure TEXT
);

CREATE TABLE IF NOT EXISTS CCAM_TYPE_NOTE (
    code_type_note INTEGER PRIMARY KEY,
    type_note INTEGER,
    libelle TEXT
);

CREATE TABLE IF NOT EXISTS LOINC (
    Code TEXT,
    MinValue NUMERIC,
    MaxValue NUMERIC,
    LongCaption TEXT,
    ShortCaption TEXT,
    Property TEXT,
    DefaultUnite TEXT,
    ExistingUnits TEXT,
    DataType INTEGER,
    Chapter TEXT,
    SubChapter TEXT,
    TimeAspect TEXT,
    Scale TEXT
);

CREATE TABLE IF NOT EXISTS cim10_chapter (
    IdChapter INTEGER PRIMARY KEY,
    ChapterCode TEXT,
    Caption TEXT
);

CREATE TABLE IF NOT EXISTS cim10_diag (
    IdCim10Diag INTEGER PRIMARY KEY,
    CodeDiag TEXT,
    TypeMCOHAD INTEGER,
    ProfilSSR TEXT,
    TypePsy INTEGER,
    CaptionShort TEXT,
    CaptionLong TEXT
);

CREATE TABLE IF NOT EXISTS cim10_subchapter (
    IdSubChapter INTEGER PRIMARY KEY,
    ChapterCode TEXT,
    SubChapterCode1 TEXT,
    SubChapterCode2 TEXT,
    Caption TEXT
);

CREATE TABLE IF NOT EXISTS cisp_chapter (
    IdChapter INTEGER PRIMARY KEY,
    Chapter TEXT,
    ChapterCode TEXT
);

CREATE TABLE IF NOT EXISTS cisp_component (
    IdComponent INTEGER PRIMARY KEY,
    Component TEXT
);

CREATE TABLE IF NOT EXISTS cisp_primarycare (
    IdCISP INTEGER PRIMARY KEY,
    CISPCode TEXT,
    Caption TEXT,
    Chapter TEXT,
    Component TEXT
);

CREATE TABLE IF NOT EXISTS drc_cim_cisp (
    ref_lrccim_seq INTEGER PRIMARY KEY,
    ref_rc_id INTEGER,
    code_cim_1 TEXT,
    lib_cim_1 TEXT,
    code_cim_2 TEXT,
    lib_cim_2 TEXT,
    code_cisp TEXT,
    lib_cisp TEXT
);

CREATE TABLE IF NOT EXISTS drc_definition (
    def_id INTEGER PRIMARY KEY,
    ref_rc_id INTEGER,
    rc_version INTEGER,
    ordre INTEGER,
    lib TEXT
);

CREATE TABLE IF NOT EXISTS drc_ref (
    ref_rc_id INTEGER PRIMARY KEY,
    lib_rc TEXT
);

CREATE TABLE IF NOT EXISTS drc_synonyme (
    syn_id INTEGER PRIMARY KEY,
    ref_rc_id INTEGER,
    lib TEXT
);
