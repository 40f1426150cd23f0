/*
 * Maps a row of WRK_MESSAGE, keyed by code_message. The row holds the sender as both code_emetteur
 * and ident_emetteur, a code_destinataire, a titre and texte_message, a creation date, and integer
 * persistance, avec_ar and status columns. The class adds no behaviour beyond GynData, and
 * ToString shows only the class name.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("WRK_MESSAGE", "code_message", true)]
    public class WRK_MESSAGE : GynData, IGynData
    {
        //******************* propriétés ********************************************
        public System.Int32 code_message { get; set; }
        /// <summary>
        /// code_emetteur and code_destinataire are plain integers. GLB_MEDECIN.deleteFromDB neither
        /// deletes nor zeroes WRK_MESSAGE rows when a medecin is removed.
        /// </summary>
        public System.Int32 code_emetteur { get; set; }
        public System.String ident_emetteur { get; set; }
        public System.String titre { get; set; }
        public System.Int32 code_destinataire { get; set; }
        public System.Int32 persistance { get; set; }
        public System.Int32 avec_ar { get; set; }
        /// <summary>
        /// date_creation is a non-nullable DateTime, so a value never set reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime date_creation { get; set; }
        public System.String texte_message { get; set; }
        public System.Int32 status { get; set; }
        //------------------- fin des propriétés ------------------------------------
        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetType().Name;
        }
        //******* constructeurs ***************************************************
        public WRK_MESSAGE() : base() { }
        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public WRK_MESSAGE(int pkID) : base(pkID) { }
        public WRK_MESSAGE(System.Xml.Linq.XElement item) : base(item) { }
        public WRK_MESSAGE(Connexion pCnx) : base(pCnx) { }
        public WRK_MESSAGE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public WRK_MESSAGE(DbDataReader reader) : base(reader) { }
        public WRK_MESSAGE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public WRK_MESSAGE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public WRK_MESSAGE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------
    }
}
