-- Quelques lignes de démonstration pour les classifications que CodifDBPrepare n'importe pas.
INSERT INTO CCAM_ARBORESCENCE (code_arborescence, code_menu, code_pere, rang, libelle) VALUES
 (1, 10, 0, 1, 'Système nerveux central, périphérique et autonome'),
 (2, 11, 10, 1, 'Actes diagnostiques sur le système nerveux'),
 (3, 12, 11, 1, 'Électroencéphalographie'),
 (4, 40, 0, 4, 'Système circulatoire'),
 (5, 41, 40, 1, 'Actes diagnostiques sur le système circulatoire');
INSERT INTO CCAM_ACTES (code_acte, cle_acte, libelle_court, arborescence1, arborescence2, arborescence3, arborescence4) VALUES
 (1, 'AAQP001', 'Électroencéphalographie de 8 à 18 dérivations', 1, 1, 1, 0),
 (2, 'AAQP002', 'Électroencéphalographie avec enregistrement vidéo', 1, 1, 1, 0),
 (3, 'DEQP003', 'Électrocardiographie sur au moins 12 dérivations', 4, 1, 0, 0);
INSERT INTO cisp_chapter (IdChapter, Chapter, ChapterCode) VALUES
 (1, 'Général et non spécifié', 'A'), (2, 'Cardiovasculaire', 'K');
INSERT INTO cisp_primarycare (IdCISP, CISPCode, Caption, Chapter, Component) VALUES
 (1, 'A01', 'Douleur généralisée/multiple', 'A', 'Symptômes et plaintes'),
 (2, 'A03', 'Fièvre', 'A', 'Symptômes et plaintes'),
 (3, 'K86', 'Hypertension non compliquée', 'K', 'Diagnostics, maladies');
INSERT INTO LOINC (Code, LongCaption, ShortCaption, DefaultUnite) VALUES
 ('2345-7', 'Glucose [Masse/Volume] Sérum/Plasma', 'Glucose SerPl', 'g/L'),
 ('2160-0', 'Créatinine [Masse/Volume] Sérum/Plasma', 'Créat SerPl', 'mg/L'),
 ('718-7', 'Hémoglobine [Masse/Volume] Sang', 'Hb Sang', 'g/dL');
INSERT INTO drc_ref (ref_rc_id, lib_rc) VALUES
 (1, 'HYPERTENSION ARTERIELLE'), (2, 'FIEVRE ISOLEE'), (3, 'TOUX');
INSERT INTO drc_definition (def_id, ref_rc_id, rc_version, ordre, lib) VALUES
 (1, 1, 1, 1, '++++ Pression artérielle supérieure ou égale à 140/90 mmHg'),
 (2, 1, 1, 2, '++ Retrouvée à au moins deux consultations'),
 (3, 2, 1, 1, '++++ Température supérieure ou égale à 38 °C');
INSERT INTO drc_cim_cisp (ref_lrccim_seq, ref_rc_id, code_cim_1, lib_cim_1, code_cisp, lib_cisp) VALUES
 (1, 1, 'I10', 'Hypertension essentielle (primitive)', 'K86', 'Hypertension non compliquée'),
 (2, 2, 'R50', 'Fièvre d''origine autre et inconnue', 'A03', 'Fièvre');
