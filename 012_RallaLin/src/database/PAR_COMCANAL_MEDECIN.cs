using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// Table des droits d'un utilisateur pour un canal de communication
    /// </summary>
    [GynTable("PAR_COMCANAL_MEDECIN", "code_canal_medecin", true)]
    public class PAR_COMCANAL_MEDECIN : GynData, IGynData
    {

        /// <summary>
        /// Primary key named in the GynTable attribute; the permissions below belong to one
        /// code_canal and code_medecin pair.
        /// </summary>
        public int code_canal_medecin
        {
            get; set;
        }

        /// <summary>
        /// Code canal correspondant à ce parametrage
        /// </summary>
        public int code_canal
        {
            get; set;
        }

        /// <summary>
        /// Code médecin correspondant à ce parametrage
        /// </summary>
        public int code_medecin
        {
            get; set;
        }

        /// <summary>
        /// Permission : int qui recupère des flag.
        ///
        /// 1 : Visible => Le canal est visible pour l'utilisateur
        /// 100 : Lecture/Réception =>  Les mails du canal peuvent être téléchargé pour l'utilisateur
        /// 200 : Ecriture/Envoi => L'utilisateur peut utiliser le canal pour envoyer des mails
        /// 
        /// Exemple : 100 + 200  = 300 => Le médecin peut utiliser le canal en lecture et en écriture
        /// </summary>
        public int permission
        {
            get; set;
        }
        /// <summary>
        /// Each constructor only forwards to GynData, so loading from an id, an XML element or a
        /// data reader works the same way for every entity.
        /// </summary>
        public PAR_COMCANAL_MEDECIN() { }
        public PAR_COMCANAL_MEDECIN(int pkID) : base(pkID) { }
        public PAR_COMCANAL_MEDECIN(XElement item) : base(item) { }
        public PAR_COMCANAL_MEDECIN(Connexion pCnx) : base(pCnx) { }
        public PAR_COMCANAL_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public PAR_COMCANAL_MEDECIN(DbDataReader reader) : base(reader) { }
        public PAR_COMCANAL_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public PAR_COMCANAL_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public PAR_COMCANAL_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }


    }
}
