-- Schéma RallaLin pour MySQL/MariaDB (latin1). Mêmes tables que firebird.sql, noms en minuscules :
-- le serveur tourne avec lower_case_table_names=1 comme l'attend Connexion. Les chaînes sont en TEXT
-- pour tenir dans une ligne InnoDB ; la clé est AUTO_INCREMENT (GynData lit LAST_INSERT_ID()).

CREATE TABLE acl_dossier (
  code_acl_dossier INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medauth INT,
  code_groupe INT,
  PRIMARY KEY (code_acl_dossier)
) ENGINE=InnoDB;

CREATE TABLE acl_medecin (
  code_acl_medecin INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_medauth INT,
  code_groupe INT,
  PRIMARY KEY (code_acl_medecin)
) ENGINE=InnoDB;

CREATE TABLE ald_patient (
  code_ald_patient INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  libelle_ald TEXT,
  code_ald TEXT,
  libelle_cim10 TEXT,
  code_cim10 TEXT,
  date_debut DATETIME,
  date_fin DATETIME,
  PRIMARY KEY (code_ald_patient)
) ENGINE=InnoDB;

CREATE TABLE arc_archive (
  code_archive INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  type_archive INT,
  date_creation DATETIME,
  chemin TEXT,
  unite_stockage INT,
  libelle TEXT,
  code_objet INT,
  signature TEXT,
  dmp_status INT,
  dmp_classcode TEXT,
  dmp_typecode TEXT,
  version_status INT,
  src_oid TEXT,
  src_setid TEXT,
  src_version INT,
  metadata MEDIUMTEXT,
  date_acte DATETIME,
  refus_mss_perso INT,
  refus_mss_pro INT,
  niveau_validation INT,
  code_medecin_valide INT,
  flag_transmis INT,
  code_medecin_transmis INT,
  date_transmis DATETIME,
  date_modification DATETIME,
  date_validation DATETIME,
  version_saved INT,
  dmp_version_sended INT,
  mss_version_sended INT,
  cda_setid TEXT,
  dmp_synchro_auto_disabled INT,
  confidentiality_code INT,
  PRIMARY KEY (code_archive)
) ENGINE=InnoDB;

CREATE TABLE arc_data (
  code_arcdata INT NOT NULL AUTO_INCREMENT,
  code_archive INT,
  donnees LONGTEXT,
  PRIMARY KEY (code_arcdata)
) ENGINE=InnoDB;

CREATE TABLE com_mail (
  code_mail INT NOT NULL AUTO_INCREMENT,
  code_canal INT,
  code_medecin INT,
  code_patient INT,
  date_reception DATETIME,
  date_creation DATETIME,
  date_envoi DATETIME,
  objet TEXT,
  emetteur TEXT,
  emetteur_adresse TEXT,
  destinataires MEDIUMTEXT,
  destinataires_adresses MEDIUMTEXT,
  cc_adresses MEDIUMTEXT,
  lu INT,
  mail_status INT,
  pj INT,
  uid TEXT,
  apicrypt_id TEXT,
  folder TEXT,
  integre INT,
  integre_code_medecin INT,
  integre_date DATETIME,
  integre_hprim INT,
  integre_hprim_code_medecin INT,
  integre_hprim_date DATETIME,
  error_message MEDIUMTEXT,
  deleted INT,
  deleted_date DATETIME,
  deleted_code_medecin INT,
  cda_setid TEXT,
  dmp_oid TEXT,
  dmp_classcode TEXT,
  dmp_typecode TEXT,
  contain_pertinent BOOLEAN,
  version_status INT,
  alert_status INT,
  version_number INT,
  ext_json MEDIUMTEXT,
  pj_json_properties MEDIUMTEXT,
  commentaire_bio INT,
  file_guid TEXT,
  date_ar DATETIME,
  status_ar INT,
  is_ar_for TEXT,
  external_id TEXT,
  ins_status INT,
  ins_response INT,
  PRIMARY KEY (code_mail)
) ENGINE=InnoDB;

CREATE TABLE cor_correspondant (
  code_correspondant INT NOT NULL AUTO_INCREMENT,
  nom TEXT,
  prenom TEXT,
  code_civilite INT,
  code_fonction INT,
  adresse TEXT,
  code_postal TEXT,
  ville TEXT,
  telephone1 TEXT,
  type_tel1 INT,
  telephone2 TEXT,
  type_tel2 INT,
  telephone3 TEXT,
  type_tel3 INT,
  telephone4 TEXT,
  type_tel4 INT,
  e_mail TEXT,
  divers LONGTEXT,
  code_groupe_gprim INT,
  mode_envoi INT,
  param_envoi TEXT,
  type_envoi INT,
  ident_emeteur TEXT,
  ident_cabinet TEXT,
  ident_medecin TEXT,
  hprim_tel TEXT,
  hprim_clef TEXT,
  rpps TEXT,
  is_trusted_contact INT,
  ans_profession TEXT,
  ans_categorie TEXT,
  PRIMARY KEY (code_correspondant)
) ENGINE=InnoDB;

CREATE TABLE cou_courrier_dest (
  code_courrier_dest INT NOT NULL AUTO_INCREMENT,
  type_objet INT,
  code_objet INT,
  code_medecin INT,
  code_user INT,
  date_envoi DATETIME,
  code_correspondant INT,
  adresse TEXT,
  cda_setid TEXT,
  cda_version INT,
  matricule_ins TEXT,
  PRIMARY KEY (code_courrier_dest)
) ENGINE=InnoDB;

CREATE TABLE cou_courrier_genere (
  code_courrier_genere INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  nom_fichier TEXT,
  unite_stockage INT,
  date_creation DATETIME,
  libelle TEXT,
  modele_base INT,
  dmp_repositoryid TEXT,
  dmp_status INT,
  dmp_classcode TEXT,
  dmp_typecode TEXT,
  refus_mss_perso INT,
  refus_mss_pro INT,
  niveau_validation INT,
  code_medecin_valide INT,
  flag_transmis INT,
  code_medecin_transmis INT,
  date_transmis DATETIME,
  date_modification DATETIME,
  date_validation DATETIME,
  date_acte DATETIME,
  version_saved INT,
  dmp_version_sended INT,
  cda_setid TEXT,
  mss_version_sended INT,
  confidentiality_code INT,
  dmp_synchro_auto_disabled INT,
  PRIMARY KEY (code_courrier_genere)
) ENGINE=InnoDB;

CREATE TABLE cou_modele_courrier (
  code_modele_courrier INT NOT NULL AUTO_INCREMENT,
  nom_fichier TEXT,
  libelle TEXT,
  code_medecin INT,
  code_groupe INT,
  sauvegarder INT,
  etape_correspondant INT,
  nb_exemplaire INT,
  id_imprimante INT,
  type_modele INT,
  date_usage DATETIME,
  dmp_classcode TEXT,
  dmp_typecode TEXT,
  PRIMARY KEY (code_modele_courrier)
) ENGINE=InnoDB;

CREATE TABLE dmp_acces (
  code_acces INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  date_acces DATETIME,
  PRIMARY KEY (code_acces)
) ENGINE=InnoDB;

CREATE TABLE dmp_consent (
  code_consent INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  consent_view BOOLEAN,
  consent_push BOOLEAN,
  PRIMARY KEY (code_consent)
) ENGINE=InnoDB;

CREATE TABLE dmp_insc (
  code_insc INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  date_insc DATETIME,
  insc TEXT,
  type_carte TEXT,
  PRIMARY KEY (code_insc)
) ENGINE=InnoDB;

CREATE TABLE dmp_trace (
  code_trace INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  insc TEXT,
  td TEXT,
  commentaire MEDIUMTEXT,
  date_trace DATETIME,
  PRIMARY KEY (code_trace)
) ENGINE=InnoDB;

CREATE TABLE dos_complement (
  code_complement INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  type_complement INT,
  donnees MEDIUMTEXT,
  PRIMARY KEY (code_complement)
) ENGINE=InnoDB;

CREATE TABLE dos_lien (
  code_lien INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_joint INT,
  type_lien INT,
  PRIMARY KEY (code_lien)
) ENGINE=InnoDB;

CREATE TABLE dos_vaccin (
  code_dos_vaccin INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  code_user INT,
  vac_note MEDIUMTEXT,
  vac_name TEXT,
  vac_desc TEXT,
  vac_pack_productid INT,
  vac_pack_id INT,
  vac_pack_name TEXT,
  vac_atc_id INT,
  vac_atc_code TEXT,
  vac_atc_name TEXT,
  vac_cip TEXT,
  vac_cip13 TEXT,
  vac_cis TEXT,
  date_saisie DATETIME,
  date_administration DATETIME,
  date_rappel DATETIME,
  boite_gtin TEXT,
  boite_lot TEXT,
  boite_no_serie TEXT,
  boite_date_lot DATETIME,
  dmp_status INT,
  mss_version_sended INT,
  dmp_version_sended INT,
  version_saved INT,
  cda_setid TEXT,
  vaccinateur_nom TEXT,
  vaccinateur_prenom TEXT,
  vaccinateur_rpps TEXT,
  vaccinateur_nom_struct TEXT,
  vaccinateur_id_struct TEXT,
  vaccinateur_specialite TEXT,
  confidentiality_code INT,
  dmp_synchro_auto_disabled INT,
  PRIMARY KEY (code_dos_vaccin)
) ENGINE=InnoDB;

CREATE TABLE ged_categorie (
  code_categorie INT NOT NULL AUTO_INCREMENT,
  lib_categorie TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_categorie)
) ENGINE=InnoDB;

CREATE TABLE ged_document (
  code_document INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  libelle TEXT,
  code_categorie INT,
  nom_fichier TEXT,
  date_creation DATETIME,
  date_modification DATETIME,
  mot_cle TEXT,
  unite INT,
  dmp_status INT,
  dmp_repositoryid TEXT,
  dmp_classcode TEXT,
  dmp_typecode TEXT,
  refus_mss_perso INT,
  refus_mss_pro INT,
  date_acte DATETIME,
  src_oid TEXT,
  version_status INT,
  version_saved INT,
  dmp_version_sended INT,
  cda_setid TEXT,
  mss_version_sended INT,
  dmp_synchro_auto_disabled INT,
  confidentiality_code INT,
  PRIMARY KEY (code_document)
) ENGINE=InnoDB;

CREATE TABLE glb_groupe (
  code_groupe INT NOT NULL AUTO_INCREMENT,
  lib_groupe TEXT,
  est_medecin INT,
  ordre INT,
  inactif INT,
  est_remplacant INT,
  peut_se_loguer INT,
  groupe_titulaire INT,
  PRIMARY KEY (code_groupe)
) ENGINE=InnoDB;

CREATE TABLE glb_medecin (
  code_medecin INT NOT NULL AUTO_INCREMENT,
  nom TEXT,
  prenom TEXT,
  titre TEXT,
  titre_suite TEXT,
  initiales TEXT,
  code_groupe INT,
  adresse TEXT,
  code_postal TEXT,
  ville TEXT,
  telephone1 TEXT,
  type_tel1 INT,
  telephone2 TEXT,
  type_tel2 INT,
  telephone3 TEXT,
  type_tel3 INT,
  telephone4 TEXT,
  type_tel4 INT,
  e_mail TEXT,
  mot_passe_medecin TEXT COLLATE latin1_bin,
  mot_passe_secretaire TEXT,
  est_medecin INT,
  connected TEXT,
  dernier_responsable TEXT,
  inactif INT,
  info_pers1 TEXT,
  info_pers2 TEXT,
  info_pers3 TEXT,
  info_pers4 TEXT,
  adeli TEXT,
  ref_interface TEXT,
  cps_empreinte TEXT,
  cps_numero INT,
  est_remplacant INT,
  cps_empreinte2 TEXT,
  cps_mode_acs INT,
  cps_option_coordination INT,
  cps_cas INT,
  cps_usage INT,
  noemie_mode INT,
  noemie_banque INT,
  cps_situation INT,
  peut_se_loguer INT,
  dernier_log DATETIME,
  date_creation DATETIME,
  rpps TEXT,
  psc_sub TEXT,
  psc_refresh_token MEDIUMTEXT,
  practice_setting TEXT,
  profession TEXT,
  categorie TEXT,
  est_formation INT,
  date_fin_formation DATETIME,
  service TEXT,
  situations_ps_idstructype TEXT,
  situations_ps_idstruct TEXT,
  situations_ps_idstructcle TEXT,
  struct_sectactiv TEXT,
  struct_raisonsociale TEXT,
  infos_ps_idnatps TEXT,
  code_profession TEXT,
  spec_ord_rpps TEXT,
  numero_am TEXT,
  numero_am_cle TEXT,
  code_specialite TEXT,
  num_situation INT,
  rang_situation INT,
  code_site INT,
  code_medecin_principal INT,
  PRIMARY KEY (code_medecin)
) ENGINE=InnoDB;

CREATE TABLE glb_patient (
  code_patient INT NOT NULL AUTO_INCREMENT,
  nom TEXT,
  prenom TEXT,
  date_naissance DATETIME,
  code_medecin INT,
  numero_dossier TEXT,
  locked INT,
  code_civilite INT,
  code_sexe INT,
  nom_naissance TEXT,
  lieu_naissance TEXT,
  departement_naissance TEXT,
  adresse TEXT,
  code_postal TEXT,
  ville TEXT,
  telephone1 TEXT,
  type_tel1 INT,
  telephone2 TEXT,
  type_tel2 INT,
  telephone3 TEXT,
  type_tel3 INT,
  telephone4 TEXT,
  type_tel4 INT,
  e_mail TEXT,
  code_profession INT,
  memo_patient LONGTEXT,
  nom_conjoint TEXT,
  prenom_conjoint TEXT,
  date_naissance_conjoint DATETIME,
  code_profession_conjoint INT,
  telephone1_conjoint TEXT,
  type_tel1_conjoint INT,
  telephone2_conjoint TEXT,
  type_tel2_conjoint INT,
  telephone3_conjoint TEXT,
  type_tel3_conjoint INT,
  telephone4_conjoint TEXT,
  type_tel4_conjoint INT,
  e_mail_conjoint TEXT,
  memo_conjoint LONGTEXT,
  numero_securite_sociale TEXT,
  memo_secu MEDIUMTEXT,
  code_tiers_payant INT,
  code_type_contrat INT,
  aes INT,
  memo_aes MEDIUMTEXT,
  nom_assure TEXT,
  prenom_assure TEXT,
  dn_assure DATETIME,
  bloc_note LONGTEXT,
  champ0 TEXT,
  champ1 TEXT,
  champ2 TEXT,
  champ3 TEXT,
  champ4 TEXT,
  champ5 TEXT,
  champ6 TEXT,
  champ7 TEXT,
  champ8 TEXT,
  champ9 TEXT,
  code_correspondant1 INT,
  code_correspondant2 INT,
  code_correspondant3 INT,
  code_correspondant4 INT,
  code_correspondant5 INT,
  code_correspondant6 INT,
  code_etablissement INT,
  connu_depuis DATETIME,
  deleted INT,
  est_hospitalise INT,
  import_status INT,
  iup TEXT,
  lock_by INT,
  lock_from TEXT,
  dernier_acces DATETIME,
  libelle_profession TEXT,
  libelle_profession_cj TEXT,
  isp TEXT,
  champ10 TEXT,
  champ11 TEXT,
  champ12 TEXT,
  champ13 TEXT,
  champ14 TEXT,
  code_statut INT,
  date_sortiep DATETIME,
  code_acces TEXT,
  code_attache INT,
  code_base INT,
  adresse_conjoint TEXT,
  cp_conjoint TEXT,
  ville_conjoint TEXT,
  sv_tp INT,
  sv_empreinte TEXT,
  sv_noamc TEXT,
  sv_adherent TEXT,
  sv_amc_dtdebut DATETIME,
  sv_amc_dtfin DATETIME,
  date_naissance_lunaire TEXT,
  sv_cartetest INT,
  sv_rang INT,
  dernier_medecin INT,
  sv_nom TEXT,
  sv_prenom TEXT,
  sv_qualite INT,
  dmp_status INT,
  sv_nom_naissance TEXT,
  ald INT,
  cmu INT,
  ep_consent_consult INT,
  nom_autre TEXT,
  prenom_autre TEXT,
  prenom_1er TEXT,
  lieu_naissance_insee TEXT,
  prenoms TEXT,
  ins_value TEXT,
  ins_cle TEXT,
  ins_oid TEXT,
  ins_status INT,
  ins_attribute INT,
  identjustificatif TEXT,
  identtrustlevel INT,
  ins_veriftype INT,
  ins_date DATETIME,
  code_ins INT,
  PRIMARY KEY (code_patient)
) ENGINE=InnoDB;

CREATE TABLE hl7_patient (
  code_hl7patient INT NOT NULL AUTO_INCREMENT,
  code_interface INT,
  ipp TEXT,
  isp TEXT,
  nom TEXT,
  prenom TEXT,
  prenom_1er TEXT,
  prenoms TEXT,
  nom_naissance TEXT,
  numero_ss TEXT,
  date_naissance DATETIME,
  code_sexe INT,
  adresse TEXT,
  code_postal TEXT,
  ville TEXT,
  telephone1 TEXT,
  telephone2 TEXT,
  telephone3 TEXT,
  telephone4 TEXT,
  e_mail TEXT,
  ins_cle TEXT,
  ins_value TEXT,
  ins_oid TEXT,
  ins_status INT,
  lieu_naissance TEXT,
  lieu_naissance_insee TEXT,
  date_creation DATETIME,
  date_modification DATETIME,
  PRIMARY KEY (code_hl7patient)
) ENGINE=InnoDB;

CREATE TABLE hl7_sejour (
  code_hl7sejour INT NOT NULL AUTO_INCREMENT,
  code_interface INT,
  ipp TEXT,
  iep TEXT,
  uf TEXT,
  umheb TEXT,
  date_debut DATETIME,
  date_fin DATETIME,
  patientclass TEXT,
  PRIMARY KEY (code_hl7sejour)
) ENGINE=InnoDB;

CREATE TABLE imp_dossier (
  code_etat INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  sign_mode INT,
  sign_fusion LONGTEXT,
  ant_mode INT,
  ant_fusion LONGTEXT,
  cons_mode INT,
  cons_fusion LONGTEXT,
  ordo_mode INT,
  synth_mode INT,
  incidence_date_debut LONGTEXT,
  incidence_date_fin LONGTEXT,
  PRIMARY KEY (code_etat)
) ENGINE=InnoDB;

CREATE TABLE ins_nature_justificatif (
  code_nature INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  trust_level INT,
  cpt_usage INT,
  PRIMARY KEY (code_nature)
) ENGINE=InnoDB;

CREATE TABLE ins_trace_callws (
  code_trace INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  date_callws DATETIME,
  ws_called TEXT,
  response_code TEXT,
  flag_success BOOLEAN,
  computer_name TEXT,
  winuser_name TEXT,
  donnees MEDIUMTEXT,
  PRIMARY KEY (code_trace)
) ENGINE=InnoDB;

CREATE TABLE interop_interview (
  code_interop_interview INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_interface INT,
  code_interview INT,
  identifiant TEXT,
  PRIMARY KEY (code_interop_interview)
) ENGINE=InnoDB;

CREATE TABLE journal_remplacants (
  code_journal INT NOT NULL AUTO_INCREMENT,
  code_user INT,
  code_remplacant INT,
  mode_creation INT,
  mode_modification INT,
  mode_reset_mdp INT,
  mode_suppression INT,
  detail LONGTEXT,
  station TEXT,
  user_windows TEXT,
  date_creation DATETIME,
  PRIMARY KEY (code_journal)
) ENGINE=InnoDB;

CREATE TABLE opt_interface (
  code_interface INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  mnemonique TEXT,
  type_interface INT,
  mode INT,
  champ_iup TEXT,
  champ_isp TEXT,
  implemente TEXT,
  options LONGTEXT,
  PRIMARY KEY (code_interface)
) ENGINE=InnoDB;

CREATE TABLE opt_macro (
  code_macro INT NOT NULL AUTO_INCREMENT,
  sous_code_macro INT,
  code_patient INT,
  code_medecin INT,
  type_action INT,
  traiter INT,
  options LONGTEXT,
  date_creation DATETIME,
  PRIMARY KEY (code_macro)
) ENGINE=InnoDB;

CREATE TABLE opt_param_cdos (
  code_cdos INT NOT NULL AUTO_INCREMENT,
  date_action DATETIME,
  requete MEDIUMTEXT,
  reponse MEDIUMTEXT,
  type_info INT,
  applique INT,
  actuel_cr INT,
  actuel_nb INT,
  remarque MEDIUMTEXT,
  clef TEXT,
  PRIMARY KEY (code_cdos)
) ENGINE=InnoDB;

CREATE TABLE opt_param_ecran (
  code_param_ecran INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  station TEXT,
  nom_fenetre TEXT,
  gauche INT,
  haut INT,
  hauteur INT,
  largeur INT,
  etat INT,
  PRIMARY KEY (code_param_ecran)
) ENGINE=InnoDB;

CREATE TABLE opt_param_medecin (
  code_param_medecin INT NOT NULL AUTO_INCREMENT,
  mnemonique TEXT,
  code_medecin INT,
  valeur_num INT,
  valeur_chaine MEDIUMTEXT,
  libelle TEXT,
  PRIMARY KEY (code_param_medecin)
) ENGINE=InnoDB;

CREATE TABLE opt_raccourci (
  code_raccourci INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  mnemonique TEXT,
  chemin TEXT,
  params TEXT,
  ordre INT,
  waitendprocess INT,
  actiflogin INT,
  actifliste INT,
  actifdossier INT,
  groups TEXT,
  users TEXT,
  reduceapp INT,
  imageindex INT,
  computername TEXT,
  PRIMARY KEY (code_raccourci)
) ENGINE=InnoDB;

CREATE TABLE opt_style (
  code_style INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  libelle TEXT,
  font_name TEXT,
  gras INT,
  italique INT,
  souligne INT,
  barre INT,
  couleur INT,
  fond INT,
  surligne INT,
  PRIMARY KEY (code_style)
) ENGINE=InnoDB;

CREATE TABLE ord_ep_motif (
  code_ep_motif VARCHAR(255) NOT NULL,
  libelle TEXT,
  type INT,
  PRIMARY KEY (code_ep_motif)
) ENGINE=InnoDB;

CREATE TABLE ord_groupee (
  code_ord_groupee INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  contenu_groupe MEDIUMTEXT,
  nom_groupe TEXT,
  PRIMARY KEY (code_ord_groupee)
) ENGINE=InnoDB;

CREATE TABLE ord_ligne_moment_prise (
  code_ligne_moment_prise INT NOT NULL AUTO_INCREMENT,
  code_ordonnance INT,
  code_ligne INT,
  num_ordre INT,
  quantite DECIMAL(18,4),
  unite_prise TEXT,
  moment_prise TEXT,
  heure_prise DATETIME,
  note MEDIUMTEXT,
  code_ligne_prescription INT,
  quantite_max DECIMAL(18,4),
  PRIMARY KEY (code_ligne_moment_prise)
) ENGINE=InnoDB;

CREATE TABLE ord_ligne_ordonnance (
  code_ligne INT NOT NULL AUTO_INCREMENT,
  code_ordonnance INT,
  code_sous_ordonnance INT,
  no_ordre INT,
  genre INT,
  libelle TEXT,
  libelle_dci TEXT,
  code_cip TEXT,
  code_cip13 TEXT,
  code_cis INT,
  code_ucd TEXT,
  code_atc TEXT,
  id_pack INT,
  id_produit INT,
  id_lppr INT,
  alerte_dopant INT,
  alerte_prescr_restreinte INT,
  alerte_vigilance INT,
  cout_ligne DECIMAL(18,4),
  prix DECIMAL(18,4),
  taux_remboursement TEXT,
  posologie MEDIUMTEXT,
  alerte_stupefiant INT,
  id_dci INT,
  indicators MEDIUMTEXT,
  flag_generic INT,
  bio_similaire BOOLEAN,
  hors_amm INT,
  non_substituable INT,
  non_substituable_motif TEXT,
  non_remboursable INT,
  nb_renouvellement INT,
  type_ligne INT,
  rtu INT,
  trt_antibio INT,
  type_prescription_multiple INT,
  ordre_prescription_multiple INT,
  securise INT,
  gestion_parite INT,
  note MEDIUMTEXT,
  PRIMARY KEY (code_ligne)
) ENGINE=InnoDB;

CREATE TABLE ord_ligne_prescription (
  code_ligne_prescription INT NOT NULL AUTO_INCREMENT,
  code_ordonnance INT,
  code_ligne INT,
  id_route INT,
  date_debut_trt DATETIME,
  date_fin_trt DATETIME,
  unite_dosage_code INT,
  unite_dosage_numero INT,
  unite_dosage_nom TEXT,
  nb_conditionnement INT,
  conditionnement TEXT,
  duree INT,
  unite_duree INT,
  intervalle INT,
  unite_intervalle INT,
  type_intervalle INT,
  date_arret_trt DATETIME,
  motif_arret_trt TEXT,
  nbunite INT,
  motif TEXT,
  posologie MEDIUMTEXT,
  PRIMARY KEY (code_ligne_prescription)
) ENGINE=InnoDB;

CREATE TABLE ord_ligne_type (
  code_ligne_type INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  code_medecin INT,
  genre INT,
  donnees LONGTEXT,
  reference TEXT,
  eprescription_type INT,
  eprescription_sous_type INT,
  eprescription_id TEXT,
  ep_prevention INT,
  ep_acc_travail INT,
  ep_hors_nomencl INT,
  ep_non_remb INT,
  ep_domicile INT,
  PRIMARY KEY (code_ligne_type)
) ENGINE=InnoDB;

CREATE TABLE ord_ordo_type (
  code_ordo_type INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  libelle TEXT,
  genre INT,
  PRIMARY KEY (code_ordo_type)
) ENGINE=InnoDB;

CREATE TABLE ord_ordonnance (
  code_ordonnance INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  date_creation DATETIME,
  date_modification DATETIME,
  donnees MEDIUMTEXT,
  code_ordo_type INT,
  view_dci INT,
  note MEDIUMTEXT,
  info_bdm MEDIUMTEXT,
  prescr_externe MEDIUMTEXT,
  PRIMARY KEY (code_ordonnance)
) ENGINE=InnoDB;

CREATE TABLE ord_sam (
  code_sam INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  sam_id TEXT,
  activated INT,
  PRIMARY KEY (code_sam)
) ENGINE=InnoDB;

CREATE TABLE ord_sous_ordonnance (
  code_sous_ordonnance INT NOT NULL AUTO_INCREMENT,
  code_ordonnance INT,
  niveau INT,
  genre INT,
  donnees MEDIUMTEXT,
  code_donnee INT,
  reference TEXT,
  no_ordre INT,
  eprescription_type INT,
  eprescription_sous_type INT,
  eprescription_id TEXT,
  ep_prevention INT,
  ep_acc_travail INT,
  ep_hors_nomencl INT,
  ep_non_remb INT,
  ep_renouvellement INT,
  pharmacie TEXT,
  ep_domicile INT,
  PRIMARY KEY (code_sous_ordonnance)
) ENGINE=InnoDB;

CREATE TABLE ord_type_detail (
  code_type_detail INT NOT NULL AUTO_INCREMENT,
  code_ordo_type INT,
  genre INT,
  donnees LONGTEXT,
  reference TEXT,
  no_ordre INT,
  PRIMARY KEY (code_type_detail)
) ENGINE=InnoDB;

CREATE TABLE par_comcanal (
  code_canal INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  libelle TEXT,
  isdefault INT,
  canal_type INT,
  data LONGTEXT,
  isactif INT,
  lock_medecin TEXT,
  date_lock DATETIME,
  PRIMARY KEY (code_canal)
) ENGINE=InnoDB;

CREATE TABLE par_comcanal_medecin (
  code_canal_medecin INT NOT NULL AUTO_INCREMENT,
  code_canal INT,
  code_medecin INT,
  permission INT,
  PRIMARY KEY (code_canal_medecin)
) ENGINE=InnoDB;

CREATE TABLE par_dmp_typecode (
  code_typecode INT NOT NULL AUTO_INCREMENT,
  classcode TEXT,
  typecode TEXT,
  masque_ps INT,
  invisible_patient INT,
  invisible_representantslegaux INT,
  PRIMARY KEY (code_typecode)
) ENGINE=InnoDB;

CREATE TABLE par_filtre (
  code_filtre INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  libelle TEXT,
  code_liste_patient INT,
  hors_contexte INT,
  PRIMARY KEY (code_filtre)
) ENGINE=InnoDB;

CREATE TABLE par_filtre_details (
  code_item_filtre INT NOT NULL AUTO_INCREMENT,
  code_filtre INT,
  operateur INT,
  type_item INT,
  code INT,
  champ_fusion TEXT,
  incidence_reponse1 LONGTEXT,
  incidence_reponse2 LONGTEXT,
  type_valeurs INT,
  reponse1 TEXT,
  reponse2 TEXT,
  contexte INT,
  PRIMARY KEY (code_item_filtre)
) ENGINE=InnoDB;

CREATE TABLE par_incidence (
  code_incidence INT NOT NULL AUTO_INCREMENT,
  type_incidence INT,
  code_objet INT,
  libelle TEXT,
  reference TEXT,
  syntaxe INT,
  incidence LONGTEXT,
  incidence_comp LONGTEXT,
  ordre INT,
  PRIMARY KEY (code_incidence)
) ENGINE=InnoDB;

CREATE TABLE par_liste_colonne (
  code_colonne INT NOT NULL AUTO_INCREMENT,
  code_liste_patient INT,
  champ TEXT,
  libelle TEXT,
  ordre INT,
  trier INT,
  PRIMARY KEY (code_colonne)
) ENGINE=InnoDB;

CREATE TABLE par_liste_groupe (
  code_liste_g INT NOT NULL AUTO_INCREMENT,
  code_liste INT,
  code_groupe INT,
  code_element INT,
  ordre INT,
  PRIMARY KEY (code_liste_g)
) ENGINE=InnoDB;

CREATE TABLE par_liste_patient (
  code_liste_patient INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  ordre INT,
  inactif INT,
  code_filtre INT,
  champ_tri TEXT,
  PRIMARY KEY (code_liste_patient)
) ENGINE=InnoDB;

CREATE TABLE par_liste_personnelle (
  code_liste_p INT NOT NULL AUTO_INCREMENT,
  code_liste INT,
  code_medecin INT,
  code_element INT,
  ordre INT,
  PRIMARY KEY (code_liste_p)
) ENGINE=InnoDB;

CREATE TABLE par_liste_remplacement (
  code_liste_rempl INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_remplacant INT,
  date_debut DATETIME,
  date_fin DATETIME,
  commentaire MEDIUMTEXT,
  est_supprime INT,
  PRIMARY KEY (code_liste_rempl)
) ENGINE=InnoDB;

CREATE TABLE par_ordo_frequence (
  code_frequence INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  codes_moments TEXT,
  no_ordre INT,
  PRIMARY KEY (code_frequence)
) ENGINE=InnoDB;

CREATE TABLE par_ordo_moment (
  code_moment INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  heure DATETIME,
  PRIMARY KEY (code_moment)
) ENGINE=InnoDB;

CREATE TABLE par_profil_sortie (
  code_profil INT NOT NULL AUTO_INCREMENT,
  code_transport INT,
  code_cartouche INT,
  libelle TEXT,
  type_sortie INT,
  inc_atcd INT,
  inc_ordo INT,
  inc_synth INT,
  inc_consult INT,
  visu_auto INT,
  protect INT,
  pu TEXT,
  pp TEXT,
  excl_con_texte INT,
  join_ft INT,
  join_courrier INT,
  join_ged INT,
  macro_date_debut LONGTEXT,
  macro_date_fin LONGTEXT,
  join_hprim INT,
  inc_allergie INT,
  exclude_atcd_categ TEXT,
  exclude_atcd_item TEXT,
  exclude_ft TEXT,
  exclude_pj TEXT,
  exclude_consult_type TEXT,
  PRIMARY KEY (code_profil)
) ENGINE=InnoDB;

CREATE TABLE par_site (
  code_site INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_site)
) ENGINE=InnoDB;

CREATE TABLE ref_base (
  code_base INT NOT NULL AUTO_INCREMENT,
  lib_base TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_base)
) ENGINE=InnoDB;

CREATE TABLE ref_civilite (
  code_civilite INT NOT NULL AUTO_INCREMENT,
  lib_civilite TEXT,
  code_sexe INT,
  type_civilite INT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_civilite)
) ENGINE=InnoDB;

CREATE TABLE ref_cor_fonction (
  code_cor_fonction INT NOT NULL AUTO_INCREMENT,
  lib_cor_fonction TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_cor_fonction)
) ENGINE=InnoDB;

CREATE TABLE ref_imprimante (
  code_imprimante INT NOT NULL AUTO_INCREMENT,
  lib_imprimante TEXT,
  PRIMARY KEY (code_imprimante)
) ENGINE=InnoDB;

CREATE TABLE ref_loinc (
  code_loinc INT NOT NULL AUTO_INCREMENT,
  codeloinc TEXT,
  shortcaption TEXT,
  PRIMARY KEY (code_loinc)
) ENGINE=InnoDB;

CREATE TABLE ref_nomenclature (
  code_nomcl INT NOT NULL AUTO_INCREMENT,
  code_passerelle INT,
  nomenclature TEXT,
  code_element TEXT,
  nature TEXT,
  libelle TEXT,
  valeur TEXT,
  PRIMARY KEY (code_nomcl)
) ENGINE=InnoDB;

CREATE TABLE ref_profession (
  code_profession INT NOT NULL AUTO_INCREMENT,
  lib_profession TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_profession)
) ENGINE=InnoDB;

CREATE TABLE ref_statutdos (
  code_statut INT NOT NULL AUTO_INCREMENT,
  lib_statut TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_statut)
) ENGINE=InnoDB;

CREATE TABLE ref_tiers_payant (
  code_tiers_payant INT NOT NULL AUTO_INCREMENT,
  lib_tiers_payant TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_tiers_payant)
) ENGINE=InnoDB;

CREATE TABLE ref_type_collateraux (
  code_type_collateraux INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_type_collateraux)
) ENGINE=InnoDB;

CREATE TABLE ref_type_contrat (
  code_type_contrat INT NOT NULL AUTO_INCREMENT,
  lib_type_contrat TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_type_contrat)
) ENGINE=InnoDB;

CREATE TABLE ref_type_telephone (
  code_type_telephone INT NOT NULL AUTO_INCREMENT,
  lib_type_telephone TEXT,
  ordre INT,
  inactif INT,
  PRIMARY KEY (code_type_telephone)
) ENGINE=InnoDB;

CREATE TABLE ref_ville (
  code_ville INT NOT NULL AUTO_INCREMENT,
  code_postal TEXT,
  ville TEXT,
  PRIMARY KEY (code_ville)
) ENGINE=InnoDB;

CREATE TABLE sa_grossesse (
  code_sa INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  date_derniere_regle DATETIME,
  date_conception DATETIME,
  PRIMARY KEY (code_sa)
) ENGINE=InnoDB;

CREATE TABLE sig_collateraux (
  code_collateraux INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  nom TEXT,
  prenom TEXT,
  date_naissance DATETIME,
  adresse TEXT,
  code_postal TEXT,
  ville TEXT,
  code_type_collateraux INT,
  code_patient_existe INT,
  code_sexe INT,
  PRIMARY KEY (code_collateraux)
) ENGINE=InnoDB;

CREATE TABLE sig_interface (
  code_sig_interface INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_interface INT,
  identifiant TEXT,
  PRIMARY KEY (code_sig_interface)
) ENGINE=InnoDB;

CREATE TABLE sig_medecin (
  code_sig_medecin INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_interface INT,
  identifiant TEXT,
  mot_de_passe TEXT,
  PRIMARY KEY (code_sig_medecin)
) ENGINE=InnoDB;

CREATE TABLE sig_rdv (
  code_sig_rdv INT NOT NULL AUTO_INCREMENT,
  code_rdv INT,
  code_interface INT,
  identifiant TEXT,
  PRIMARY KEY (code_sig_rdv)
) ENGINE=InnoDB;

CREATE TABLE the_thesaurus (
  code_thesaurus INT NOT NULL AUTO_INCREMENT,
  libelle TEXT,
  texte LONGTEXT,
  code_groupe INT,
  code_medecin INT,
  PRIMARY KEY (code_thesaurus)
) ENGINE=InnoDB;

CREATE TABLE trc_dossier (
  code_trace_dossier INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  date_entree DATETIME,
  date_sortie DATETIME,
  station TEXT,
  nom_utilisateur TEXT,
  PRIMARY KEY (code_trace_dossier)
) ENGINE=InnoDB;

CREATE TABLE trc_eprescription (
  code_trace_eprescription INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_sous_ordonnance INT,
  dh_action DATETIME,
  ver_norme TEXT,
  ver_trace TEXT,
  type_ep TEXT,
  action TEXT,
  num_psam TEXT,
  finess TEXT,
  spe TEXT,
  num_ep TEXT,
  dh_demande DATETIME,
  dh_requete DATETIME,
  dh_reponse DATETIME,
  code TEXT,
  description MEDIUMTEXT,
  logiciel TEXT,
  version TEXT,
  PRIMARY KEY (code_trace_eprescription)
) ENGINE=InnoDB;

CREATE TABLE trc_sa_grossesse (
  code_trace_sa INT NOT NULL AUTO_INCREMENT,
  est_enceinte INT,
  code_medecin INT,
  code_patient INT,
  date_validation DATETIME,
  date_derniere_regle DATETIME,
  date_debut_grossesse DATETIME,
  PRIMARY KEY (code_trace_sa)
) ENGINE=InnoDB;

CREATE TABLE ups_anomalie (
  code_journal INT NOT NULL AUTO_INCREMENT,
  statut INT,
  origine INT,
  date_creation DATETIME,
  chemin TEXT,
  fichier TEXT,
  param TEXT,
  titre TEXT,
  message_erreur LONGTEXT,
  traiter INT,
  PRIMARY KEY (code_journal)
) ENGINE=InnoDB;

CREATE TABLE ups_archive (
  code_ups_archive INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  code_interface INT,
  code_interview INT,
  libelle TEXT,
  status INT,
  date_creation DATETIME,
  date_dernier_essai DATETIME,
  nombre_essai INT,
  nom_fichier_source TEXT,
  nom_fichier_dest TEXT,
  nom_fichier_src2 TEXT,
  nom_fichier_dest2 TEXT,
  src2_aquit INT,
  description MEDIUMTEXT,
  chemin TEXT,
  PRIMARY KEY (code_ups_archive)
) ENGINE=InnoDB;

CREATE TABLE ups_envoi (
  code_ups_envoi INT NOT NULL AUTO_INCREMENT,
  code_medecin INT,
  code_patient INT,
  code_interface INT,
  code_interview INT,
  libelle TEXT,
  status INT,
  date_creation DATETIME,
  date_dernier_essai DATETIME,
  nombre_essai INT,
  nom_fichier_source TEXT,
  nom_fichier_dest TEXT,
  nom_fichier_src2 TEXT,
  nom_fichier_dest2 TEXT,
  src2_aquit INT,
  PRIMARY KEY (code_ups_envoi)
) ENGINE=InnoDB;

CREATE TABLE wrk_file_attente (
  code_file INT NOT NULL AUTO_INCREMENT,
  code_patient INT,
  code_medecin INT,
  heure_arrivee DATETIME,
  est_urgence INT,
  ordre INT,
  note MEDIUMTEXT,
  PRIMARY KEY (code_file)
) ENGINE=InnoDB;

CREATE TABLE wrk_filtre (
  code_wrk_filtre INT NOT NULL AUTO_INCREMENT,
  code_filtre INT,
  valeur_entier INT,
  valeur_date DATETIME,
  stamp_maj DATETIME,
  code_patient INT,
  valeur_chaine MEDIUMTEXT,
  PRIMARY KEY (code_wrk_filtre)
) ENGINE=InnoDB;

CREATE TABLE wrk_import (
  code_import INT NOT NULL AUTO_INCREMENT,
  code_site INT,
  type_import INT,
  sous_type INT,
  reference_ext INT,
  reference_loc INT,
  valeur_num INT,
  valeur_chaine MEDIUMTEXT,
  PRIMARY KEY (code_import)
) ENGINE=InnoDB;

CREATE TABLE wrk_journal (
  code_journal INT NOT NULL AUTO_INCREMENT,
  type_element INT,
  date_action DATETIME,
  signature TEXT,
  descriptif MEDIUMTEXT,
  journal LONGTEXT,
  PRIMARY KEY (code_journal)
) ENGINE=InnoDB;

CREATE TABLE wrk_message (
  code_message INT NOT NULL AUTO_INCREMENT,
  code_emetteur INT,
  ident_emetteur TEXT,
  titre TEXT,
  code_destinataire INT,
  persistance INT,
  avec_ar INT,
  date_creation DATETIME,
  texte_message MEDIUMTEXT,
  status INT,
  PRIMARY KEY (code_message)
) ENGINE=InnoDB;

CREATE TABLE wrk_site (
  code_site INT NOT NULL AUTO_INCREMENT,
  signature TEXT,
  PRIMARY KEY (code_site)
) ENGINE=InnoDB;

CREATE TABLE wrk_upscompteur (
  code_upscompteur INT NOT NULL AUTO_INCREMENT,
  date_creation DATETIME,
  PRIMARY KEY (code_upscompteur)
) ENGINE=InnoDB;

-- Tables des modules hors de ce dépôt (consultation, synthèse, questionnaires, antécédents, agenda) :
-- GLB_MEDECIN.allowToDeleteFromDB et deleteFromDB les lisent et les mettent à jour par leur nom ; elles
-- n'ont ici que les colonnes que ce code nomme.
CREATE TABLE con_consultation (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE syn_synthese (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE que_interview (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE ant_classe (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE ant_tc_classe_medecin (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE ant_antecedent_patient (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE ant_commentaire_patient (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE ant_allergie (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE par_agenda (
  code_medecin INT
) ENGINE=InnoDB;

CREATE TABLE wrk_agenda_rdv (
  creation_user INT,
  modification_user INT
) ENGINE=InnoDB;

-- Premier démarrage : le groupe et l'utilisateur Superviseur (mot de passe vide, à changer).
INSERT INTO glb_groupe (code_groupe, lib_groupe, est_medecin, ordre, inactif, est_remplacant, peut_se_loguer, groupe_titulaire)
  VALUES (1, 'Superviseur', 0, 0, 0, 0, -1, 0);
INSERT INTO glb_medecin (code_medecin, nom, prenom, code_groupe, mot_passe_medecin, est_medecin, inactif, est_remplacant, peut_se_loguer)
  VALUES (1, 'Superviseur', '', 1, '', 0, 0, 0, -1);
