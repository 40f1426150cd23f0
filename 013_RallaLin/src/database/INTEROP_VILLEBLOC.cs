/*
 * Holds a set of plain settings values as an internal class. It is not a GynData record, so it has
 * no table attribute and no database constructors.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
    class INTEROP_VILLEBLOC
    {
        public VILLEBLOC_TypeConnexion TypeConnexion { get; set; }
        public string CibleNom { get; set; }
        public string CibleSiteId { get; set; }
        public string CibleEmail { get; set; }
        public int code_groupe { get; set; }
        public int code_canal { get; set; }
        public string SFTP_Repertoire_Upload { get; set; }
        public string SFTP_Repertoire_Download { get; set; }
        public List<int> questionnaires { get; set; }
        /// <summary>
        /// Gives every property a non-null default: empty strings, zeros, TypeConnexion_None and an
        /// empty list. Callers can therefore read the strings or Add to questionnaires without null
        /// checks.
        /// </summary>
        public INTEROP_VILLEBLOC()
        {
            this.TypeConnexion = VILLEBLOC_TypeConnexion.TypeConnexion_None;
            this.CibleNom = string.Empty;
            this.CibleSiteId = string.Empty;
            this.CibleEmail = string.Empty;
            this.code_groupe = 0;
            this.code_canal = 0;
            this.SFTP_Repertoire_Download = "";
            this.SFTP_Repertoire_Upload = "";
            this.questionnaires = new List<int>();
        }
    }
}
