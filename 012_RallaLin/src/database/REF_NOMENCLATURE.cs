/*
 * A GynData record for the REF_NOMENCLATURE table that stores one nomenclature entry under a
 * code_passerelle, with its element code, nature, libelle and valeur as strings, and adds no logic
 * beyond ToString and constructors that defer to the base.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_nomcl, declared just below.
    /// </summary>
    [GynTable("REF_NOMENCLATURE", "code_nomcl", true)]
    public class REF_NOMENCLATURE : GynData, IGynData
    {
        public int code_nomcl { get; set; }//Identifiant

        public int code_passerelle { get; set; }//Code de la terminologie pour la passerelle 

        public string nomenclature { get; set; }//Nomenclature 		 	Classification 	  
		
        /// <summary>
        /// code_element is a string, so codes with leading zeros or letters are kept exactly as
        /// stored.
        /// </summary>
        public string code_element { get; set; }//Code Element 		 	Code 	 
		
        public string nature { get; set; }//Nature 	                   Type 	 

        public string libelle { get; set; }// Libellé 	                    	 

        /// <summary>
        /// valeur is typed as a string, so any numeric value is held as text and must be parsed by
        /// the caller.
        /// </summary>
        public string valeur { get; set; }// Valeur 	

        /// <summary>
        /// Returns the runtime type name rather than libelle or valeur, so entries cannot be told
        /// apart by their printed form.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// All constructors forward their arguments unchanged to the GynData constructor with the
        /// same parameters.
        /// </summary>
        public REF_NOMENCLATURE()
            : base()
        {
        }

        public REF_NOMENCLATURE(int pkID)
            : base(pkID)
        {
        }

        public REF_NOMENCLATURE(XElement item)
            : base(item)
        {
        }

        public REF_NOMENCLATURE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public REF_NOMENCLATURE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public REF_NOMENCLATURE(DbDataReader reader)
            : base(reader)
        {
        }

        public REF_NOMENCLATURE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public REF_NOMENCLATURE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public REF_NOMENCLATURE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
