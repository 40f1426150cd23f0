using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Entité de la table COM_MAIL qui correspond aux mails dans le context mssanté 
    /// </summary>
    [GynTable("COM_MAIL", "code_mail", true)]
    public class COM_MAIL : GynData, IGynData
    {

        /// <summary>
        /// code_mail correspondant à la primarykey de ce mail
        /// </summary>
        public int code_mail
        {
            // Primary key named in the GynTable attribute above.
            get; set;
        }


        /// <summary>
        /// code_canal correspondant à le canal de réception de ce mail
        /// </summary>
        [GynField(0)]
        public int code_canal
        {
            get; set;
        }

        /// <summary>
        /// code_medecin correspondant au medecin qui a ce mail sur sa boite
        /// </summary>
        public int code_medecin
        {
            get; set;
        }

        /// <summary>
        /// code_patient 
        /// </summary>
        public int code_patient
        {
            get; set;
        }

        /// <summary>
        /// Date de reception du mail
        /// </summary>
        public DateTime date_reception
        {
            get; set;
        }

        /// <summary>
        /// Date de la création
        /// </summary>
        public DateTime date_creation
        {
            get; set;
        }

        /// <summary>
        /// Date de l'envoi si le mail est envoyé
        /// </summary>
        public DateTime date_envoi
        {
            get; set;
        }

        /// <summary>
        /// objet du mail
        /// </summary>
        public string objet
        {
            get; set;
        }

        /// <summary>
        /// Email de l'emetteur du mail
        /// </summary>
        public string emetteur
        {
            get; set;
        }

        /// <summary>
        /// Identité de l'emetteur
        /// </summary>
        public string emetteur_adresse
        {
            get; set;
        }

        /// <summary>
        /// Noms des destinataires
        /// </summary>
        public string destinataires
        {
            get; set;
        }

        /// <summary>
        /// Identités des destinataires , separé par une virgule
        /// </summary>
        public string destinataires_adresses
        {
            get; set;
        }

        /// <summary>
        /// Identités des destinataires en copie (CC) , separé par une virgule
        /// </summary>
        public string cc_adresses
        {
            get; set;
        }

        /// <summary>
        /// Indique si le mail est lu ou pas
        /// </summary>
        public int lu
        {
            get; set;
        }

        /// <summary>
        /// Status du mail 
        /// </summary>
        public MailStatus mail_status
        {
            get; set;
        }

        /// <summary>
        /// Indique si le mail contient une piece jointe
        /// </summary>
        public int pj
        {
            get; set;
        }

        /// <summary>
        /// Id du mail unique
        /// </summary>
        public string uid
        {
            get; set;
        }
        /// <summary>
        /// Id apicrypt 
        /// </summary>
        public string apicrypt_id
        {
            get; set;
        }

        /// <summary>
        /// Nom du dossier dans le serveur mail correspondant au mail 
        /// </summary>
        public string folder
        {
            get; set;
        }


        /// <summary>
        /// 0 si pas encore intégré dans la fiche patient
        /// 1 si intégré
        /// </summary>
        public int integre
        {
            get; set;
        }

        /// <summary>
        /// Code medecin de l'utilisateur qui a intégré le mail
        /// </summary>
        public int integre_code_medecin
        {
            get; set;
        }

        /// <summary>
        /// Date de l'intégration
        /// </summary>
        public DateTime integre_date
        {
            get; set;
        }

        /// <summary>
        /// 0 si hprim pas encore intégré dans la fiche 
        /// 1 si hprim intégré
        /// </summary>
        public int integre_hprim
        {
            get; set;
        }

        /// <summary>
        /// code medecin de l'utilisateur quit a intégré HPRIM
        /// </summary>
        public int integre_hprim_code_medecin
        {
            get; set;
        }

        /// <summary>
        /// Date de l'intégration HPRIM
        /// </summary>
        public DateTime integre_hprim_date
        {
            get; set;
        }

        /// <summary>
        /// Message d'erreur pendant l'envoi 
        /// </summary>
        public string error_message
        {
            get; set;
        }

        /// <summary>
        /// Soft delete marker; the row stays in the table and deleted_date and deleted_code_medecin
        /// record when and by whom.
        /// </summary>
        public int deleted { set; get; }

        public DateTime deleted_date { set; get; }

        public int deleted_code_medecin { set; get; }

        /// <summary>
        /// CDA Set ID de la pièce jointe CDA, s'il y en a une
        /// </summary>
        public string cda_setid
        {
            get; set;
        }

        /// <summary>
        /// Generated DMP referenced OID by find retrieve call. If no generated value, TorriVo will use path redirection.
        /// </summary>
        public string dmp_oid
        {
            get; set;
        }

        /// <summary>
        /// Generated DMP referenced classCode by find retrieve call. If no generated value, TorriVo will use path redirection.
        /// </summary>
        public string dmp_classcode
        {
            get; set;
        }

        /// <summary>
        /// Generated DMP referenced typeCode by find retrieve call. If no generated value, TorriVo will use path redirection.
        /// </summary>
        public string dmp_typecode
        {
            get; set;
        }

        /// <summary>
        /// Indique si le mail possède des pièces jointes considérées comme pertinentes (PDF, RTF, CDA)
        /// </summary>
        public bool contain_pertinent
        {
            get; set;
        }

        /// <summary>
        /// Status de la version du mail
        /// </summary>
        public MailVersionStatus version_status
        {
            get; set;
        }

        /// <summary>
        /// Status du mail concernant une alerte, l'alerte dépend de MailVersionStatus
        /// </summary>
        public MailAlertStatus alert_status
        {
            get; set;
        }

        /// <summary>
        /// Numéro de version du mail, sert pour la gestion de la version
        /// </summary>
        public int version_number
        {
            get; set;
        }

        /// <summary>
        /// Structure JSON relative a des propriétés ajoutés dynamiquement à des instances de types C# possédant 
        /// un attribute GynField( 1 ) 
        /// </summary>
        public string ext_json
        {
            get; set;
        }

        /// <summary>
        /// Sérialisation des propriétés des pièces jointes
        /// </summary>
        public string pj_json_properties
        {
            get; set;
        }

        /// <summary>
        /// Indique si le mail contient un commentaire relatif au biologiste
        /// </summary>
        public int commentaire_bio
        {
            get; set;
        }
        /// <summary>
        /// String utilisé par les modules Ameli mais aussi pour de l'envoi MSS sécurisé
        /// </summary>
        public string file_guid
        {
            get; set;
        }

        /// <summary>
        /// Accuser de rceiption relatif
        /// </summary>
        public DateTime date_ar
        {
            get; set;
        }

        /// <summary>
        /// Status de l'accusé de reception
        /// </summary>
        public ARStatus status_ar
        {
            get; set;
        }

        /// <summary>
        /// Si le mail est un accusé de réception se rapporte à l'id d'un message OriginalMessageID
        /// </summary>
        public string is_ar_for
        {
            get; set;
        }

        /// <summary>
        /// Id externe ( nom de la boite ayant déposé le mail )
        /// </summary>
        public string external_id
        {
            get; set;
        }

        /// <summary>
        /// Statut de la MàJ INSi des patients de ce mail
        /// </summary>
        public int ins_status { get; set; }

        /// <summary>
        /// CSV string contenant la description des réponses INSi pour tous les patients de ce mail
        /// Voir INSi WS V3 documentation
        /// </summary>
        public INSiWS3Status ins_response { get; set; }

        /// <summary>
        /// The XmlIgnore properties below are runtime helpers and are left out of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public bool MediMail { get; set; }

        [XmlIgnore]
        public string MediMailId { get; set; }


        /// <summary>
        /// Throws NullReferenceException when destinataires is null; empty segments are dropped, so
        /// "a,,b" gives two names.
        /// </summary>
        [XmlIgnore]
        public string[] DestinatairesNameSplitted
        {
            get { return destinataires.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// Same split as above on destinataires_adresses, which must not be null.
        /// </summary>
        [XmlIgnore]
        public string[] DestinatairesAdresseSplitted
        {
            get { return destinataires_adresses.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// Same split on cc_adresses; a mail with no CC needs an empty string rather than null.
        /// </summary>
        [XmlIgnore]
        public string[] CCAdressesSplitted
        {
            get { return cc_adresses.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>
        /// Nom sur le disque dur du mail ( Les mail sont stockés avec uid )
        /// </summary>
        [XmlIgnore]
        public string EMLFile
        {
            // File name relative to the mail store, built from whichever identifier is present.
            get
            {
                // Without file_guid the name comes from uid, with no month subfolder.
                if (string.IsNullOrEmpty(file_guid))
                {
                    return uid + ".eml";
                }
                else
                {
                    // A creation date of March 2024 with guid G gives "202403\G.eml"; an unset
                    // date (MinValue or MaxValue) gives just "G.eml".
                    if (date_creation != DateTime.MinValue && date_creation != DateTime.MaxValue)
                        return date_creation.ToString("yyyyMM") + "\\" + file_guid + ".eml";
                    else
                        return file_guid + ".eml";
                }
            }
        }

        /// <summary>
        /// Nom sur le disque dur du mail  pour le module gestion des archives( sans sous dossier )
        /// </summary>
        [XmlIgnore]
        public string EMLFileWithoutSubfolder
        {
            // Same as EMLFile but never adds the yyyyMM subfolder, even when date_creation is set.
            get
            {
                if (string.IsNullOrEmpty(file_guid))
                {
                    return uid + ".eml";
                }
                else
                {
                    return file_guid + ".eml";
                }
            }
        }

        [XmlIgnore]
        public string PatientNom
        {
            set; get;
        }

        [XmlIgnore]
        public string PatientPrenom
        {
            set; get;
        }

        [XmlIgnore]
        public string PatientDDN
        {
            set; get;
        }

        /// <summary>
        /// Count of attachment parts, kept only in memory.
        /// </summary>
        [XmlIgnore]
        public int NbPartAttachment { get; set; }


        /// <summary>
        /// Returns the type name only, so it cannot tell two mails apart in logs.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }

        public COM_MAIL()
        {
        }

        public COM_MAIL(int pkID) : base(pkID)
        {
        }

        public COM_MAIL(XElement item) : base(item)
        {
        }

        public COM_MAIL(Connexion pCnx) : base(pCnx)
        {
        }

        public COM_MAIL(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public COM_MAIL(DbDataReader reader) : base(reader)
        {
        }

        public COM_MAIL(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public COM_MAIL(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public COM_MAIL(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
