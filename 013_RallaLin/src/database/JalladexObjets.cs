/*
 * Declares one class per database table, each mapping a row to one public property per column,
 * with a GynTable attribute giving the table name and key column. Most classes pass every
 * constructor argument unchanged to GynData: a key, an XElement, a Connexion, a DbDataReader, and
 * a string-to-int dictionary. All loading and saving therefore happens in the base class. Four
 * reference classes (civility, correspondent function, profession, folder status) override
 * allowToDeleteFromDB. Each runs count queries through the inherited cnx on the caller's
 * transaction and refuses the delete when any referencing row is found.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Devart.Data.MySql;
using FirebirdSql.Data.FirebirdClient;

namespace RallaLin.database
{

	/*
	Structure [SA_GROSSESSE]
	*/
	[GynTable("SA_GROSSESSE", "code_sa", true)]
	public class SA_GROSSESSE : GynData, IGynData
	{
		/// <summary>
		/// This property's name matches the key column string in this class's GynTable attribute.
		/// </summary>
		public int code_sa { get; set; }
		public int code_patient { get; set; }
		public DateTime date_derniere_regle { get; set; }
		public DateTime date_conception { get; set; }

		/// <summary>
		/// Returns the runtime type name, here "SA_GROSSESSE", and no column values, so two
		/// different rows print the same text.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name;
		}
		/// <summary>
		/// Does nothing itself; the parameterless GynData constructor still runs implicitly before
		/// this body.
		/// </summary>
		public SA_GROSSESSE()
		{
		}
		/// <summary>
		/// This constructor and the ones below add no work of their own, so any handling of the
		/// key, XML element, connection or reader lives in GynData.
		/// </summary>
		public SA_GROSSESSE(int pkID): base(pkID)
		{
		}
		public SA_GROSSESSE(XElement item): base(item)
		{
		}
		public SA_GROSSESSE(Connexion pCnx): base(pCnx)
		{
		}
		public SA_GROSSESSE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public SA_GROSSESSE(DbDataReader reader): base(reader)
		{
		}
		public SA_GROSSESSE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		/// <summary>
		/// The string-to-int dictionary is handed to the base as is; this class neither builds nor
		/// checks it.
		/// </summary>
		public SA_GROSSESSE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public SA_GROSSESSE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [TRC_SA_GROSSESSE]
	*/
	[GynTable("TRC_SA_GROSSESSE", "code_trace_sa", true)]
	public class TRC_SA_GROSSESSE : GynData, IGynData
	{
		public int code_trace_sa { get; set; }
		/// <summary>
		/// Held as an int rather than a bool, so callers compare it with integer values.
		/// </summary>
		public int est_enceinte { get; set; }
		public int code_medecin { get; set; }
		public int code_patient { get; set; }
		public DateTime date_validation { get; set; }
		public DateTime date_derniere_regle { get; set; }
		public DateTime date_debut_grossesse { get; set; }

		/// <summary>
		/// This is the only constructor of TRC_SA_GROSSESSE, and the class has no ToString
		/// override. Instances here can only be created empty, and ToString comes from GynData or
		/// object.
		/// </summary>
		public TRC_SA_GROSSESSE()
		{
		}
	}

	/*
	Structure [SIG_COLLATERAUX]
	*/
	[GynTable("SIG_COLLATERAUX", "code_collateraux", true)]
	public class SIG_COLLATERAUX : GynData, IGynData
	{
		public int code_collateraux { get; set; }
		/// <summary>
		/// In this class code_patient carries GynField(0), while the same column in SA_GROSSESSE,
		/// TRC_DOSSIER and ALD_PATIENT has no attribute. Keep the marking per class when copying
		/// properties between them.
		/// </summary>
		[GynField(0)]
		public int code_patient { get; set; }
		public string nom { get; set; }
		public string prenom { get; set; }
		public DateTime date_naissance { get; set; }
		public string adresse { get; set; }
		public string code_postal { get; set; }
		public string ville { get; set; }
		public int code_type_collateraux { get; set; }
		/// <summary>
		/// A separate int column from code_patient above, kept as its own property.
		/// </summary>
		public int code_patient_existe { get; set; }
		public int code_sexe { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public SIG_COLLATERAUX()
		{
		}
		public SIG_COLLATERAUX(int pkID): base(pkID)
		{
		}
		public SIG_COLLATERAUX(XElement item): base(item)
		{
		}
		public SIG_COLLATERAUX(Connexion pCnx): base(pCnx)
		{
		}
		public SIG_COLLATERAUX(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public SIG_COLLATERAUX(DbDataReader reader): base(reader)
		{
		}
		public SIG_COLLATERAUX(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public SIG_COLLATERAUX(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public SIG_COLLATERAUX(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [TRC_DOSSIER]
	*/
	[GynTable("TRC_DOSSIER", "code_trace_dossier", true)]
	public class TRC_DOSSIER : GynData, IGynData
	{
		public int code_trace_dossier { get; set; }
		public int code_medecin { get; set; }
		public int code_patient { get; set; }
		public DateTime date_entree { get; set; }
		public DateTime date_sortie { get; set; }
		public string station { get; set; }
		public string nom_utilisateur { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public TRC_DOSSIER()
		{
		}
		public TRC_DOSSIER(int pkID): base(pkID)
		{
		}
		public TRC_DOSSIER(XElement item): base(item)
		{
		}
		public TRC_DOSSIER(Connexion pCnx): base(pCnx)
		{
		}
		public TRC_DOSSIER(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public TRC_DOSSIER(DbDataReader reader): base(reader)
		{
		}
		public TRC_DOSSIER(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public TRC_DOSSIER(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public TRC_DOSSIER(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [WRK_FILE_ATTENTE]
	*/
	[GynTable("WRK_FILE_ATTENTE", "code_file", true)]
	public class WRK_FILE_ATTENTE : GynData, IGynData
	{
		public int code_file { get; set; }
		/// <summary>
		/// Both foreign codes in WRK_FILE_ATTENTE carry GynField(0), while heure_arrivee,
		/// est_urgence, ordre and note carry none.
		/// </summary>
		[GynField(0)]
		public int code_patient { get; set; }
		[GynField(0)]
		public int code_medecin { get; set; }
		public DateTime heure_arrivee { get; set; }
		public int est_urgence { get; set; }
		/// <summary>
		/// An int column named ordre; REF_BASE, REF_CIVILITE, REF_COR_FONCTION, REF_PROFESSION and
		/// REF_STATUTDOS declare a column with the same name and type.
		/// </summary>
		public int ordre { get; set; }
		public string note { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public WRK_FILE_ATTENTE()
		{
		}
		public WRK_FILE_ATTENTE(int pkID): base(pkID)
		{
		}
		public WRK_FILE_ATTENTE(XElement item): base(item)
		{
		}
		public WRK_FILE_ATTENTE(Connexion pCnx): base(pCnx)
		{
		}
		public WRK_FILE_ATTENTE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public WRK_FILE_ATTENTE(DbDataReader reader): base(reader)
		{
		}
		public WRK_FILE_ATTENTE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public WRK_FILE_ATTENTE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public WRK_FILE_ATTENTE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [WRK_FILTRE]
	*/
	[GynTable("WRK_FILTRE", "code_wrk_filtre", true)]
	public class WRK_FILTRE : GynData, IGynData
	{
		public int code_wrk_filtre { get; set; }
		/// <summary>
		/// In WRK_FILTRE, code_filtre, valeur_entier and valeur_chaine carry GynField(0), but
		/// valeur_date, stamp_maj and code_patient do not.
		/// </summary>
		[GynField(0)]
		public int code_filtre { get; set; }
		[GynField(0)]
		public int valeur_entier { get; set; }
		public DateTime valeur_date { get; set; }
		/// <summary>
		/// Declared as a non-nullable DateTime like every date in this file, so an unset value
		/// reads as DateTime.MinValue in C#.
		/// </summary>
		public DateTime stamp_maj { get; set; }
		public int code_patient { get; set; }
		[GynField(0)]
		public string valeur_chaine { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public WRK_FILTRE()
		{
		}
		public WRK_FILTRE(int pkID): base(pkID)
		{
		}
		public WRK_FILTRE(XElement item): base(item)
		{
		}
		public WRK_FILTRE(Connexion pCnx): base(pCnx)
		{
		}
		public WRK_FILTRE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public WRK_FILTRE(DbDataReader reader): base(reader)
		{
		}
		public WRK_FILTRE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public WRK_FILTRE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public WRK_FILTRE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [ALD_PATIENT]
	*/
	[GynTable("ALD_PATIENT", "code_ald_patient", true)]
	public class ALD_PATIENT : GynData, IGynData
	{
		public int code_ald_patient { get; set; }
		public int code_patient { get; set; }
		/// <summary>
		/// Only libelle_ald is marked in ALD_PATIENT; code_ald, both cim10 columns and the dates
		/// are plain properties.
		/// </summary>
		[GynField(0)]
		public string libelle_ald { get; set; }
		public string code_ald { get; set; }
		public string libelle_cim10 { get; set; }
		public string code_cim10 { get; set; }
		public DateTime date_debut { get; set; }
		public DateTime date_fin { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public ALD_PATIENT()
		{
		}
		/// <summary>
		/// ALD_PATIENT has just three constructors. It cannot be built from a key alone, an
		/// XElement, or a reader without a Connexion, so callers using those overloads on other
		/// classes cannot use them here.
		/// </summary>
		public ALD_PATIENT(Connexion pCnx): base(pCnx)
		{
		}
		public ALD_PATIENT(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [REF_BASE]
	*/
	[GynTable("REF_BASE", "code_base", true)]
	public class REF_BASE : GynData, IGynData
	{
		/// <summary>
		/// REF_BASE declares ordre and inactif like the other reference lists but does not override
		/// allowToDeleteFromDB, so GynData's behaviour decides whether its rows can be deleted.
		/// </summary>
		public int code_base { get; set; }
		public string lib_base { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_BASE()
		{
		}
		public REF_BASE(int pkID): base(pkID)
		{
		}
		public REF_BASE(XElement item): base(item)
		{
		}
		public REF_BASE(Connexion pCnx): base(pCnx)
		{
		}
		public REF_BASE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_BASE(DbDataReader reader): base(reader)
		{
		}
		public REF_BASE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_BASE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_BASE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [REF_CIVILITE]
	*/
	[GynTable("REF_CIVILITE", "code_civilite", true)]
	public class REF_CIVILITE : GynData, IGynData
	{
		public int code_civilite { get; set; }
		public string lib_civilite { get; set; }
		/// <summary>
		/// An int code stored on the civility row itself, alongside type_civilite below.
		/// </summary>
		public int code_sexe { get; set; }
		public int type_civilite { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_CIVILITE()
		{
		}
		public REF_CIVILITE(int pkID): base(pkID)
		{
		}
		public REF_CIVILITE(XElement item): base(item)
		{
		}
		public REF_CIVILITE(Connexion pCnx): base(pCnx)
		{
		}
		public REF_CIVILITE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_CIVILITE(DbDataReader reader): base(reader)
		{
		}
		public REF_CIVILITE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_CIVILITE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_CIVILITE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}

		/// <summary>
		/// Blocks deletion while any patient or correspondent still uses this civility. Each check
		/// is a count query run through the inherited cnx on the given transaction. The method
		/// returns false at the first non-zero count and true only when both counts are zero.
		/// </summary>
		public override bool allowToDeleteFromDB(DbTransaction transac)
		{
			// Example: with code_civilite = 3 this runs "select count(*) from GLB_PATIENT where
			// code_civilite = 3". If the count is 2, the method returns false and the
			// COR_CORRESPONDANT query never runs.
			if (cnx.LookUpNumeric(transac, String.Format("select count(*) from GLB_PATIENT where code_civilite = {0}", this.code_civilite)) > 0)
				return false;

			// Reached only when no patient uses the code. A count of 1 here still returns false.
			if (cnx.LookUpNumeric(transac, String.Format("select count(*) from COR_CORRESPONDANT where code_civilite = {0}", this.code_civilite)) > 0)
				return false;

			// Both counts were zero, so nothing in the two tables checked here references this
			// civility.
			return true;
		}
	}

	/*
	Structure [REF_COR_FONCTION]
	*/
	[GynTable("REF_COR_FONCTION", "code_cor_fonction", true)]
	public class REF_COR_FONCTION : GynData, IGynData
	{
		public int code_cor_fonction { get; set; }
		public string lib_cor_fonction { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_COR_FONCTION()
		{
		}
		public REF_COR_FONCTION(int pkID): base(pkID)
		{
		}
		public REF_COR_FONCTION(XElement item): base(item)
		{
		}
		public REF_COR_FONCTION(Connexion pCnx): base(pCnx)
		{
		}
		public REF_COR_FONCTION(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_COR_FONCTION(DbDataReader reader): base(reader)
		{
		}
		public REF_COR_FONCTION(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_COR_FONCTION(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_COR_FONCTION(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}

		/// <summary>
		/// A single check: the function may be deleted only when no correspondent row refers to it.
		/// </summary>
		public override bool allowToDeleteFromDB(DbTransaction transac)
		{
			// The column in COR_CORRESPONDANT is code_fonction, not code_cor_fonction. The
			// property value is formatted into that column's filter, for example code_fonction = 7
			// when code_cor_fonction is 7.
			if (cnx.LookUpNumeric(transac, String.Format("select count(*) from COR_CORRESPONDANT where code_fonction = {0}", this.code_cor_fonction)) > 0)
				return false;

			return true;
		}
	}

	/*
	Structure [REF_IMPRIMANTE]
	*/
	[GynTable("REF_IMPRIMANTE", "code_imprimante", true)]
	public class REF_IMPRIMANTE : GynData, IGynData
	{
		/// <summary>
		/// The key property matching the "code_imprimante" column named in the GynTable attribute.
		/// </summary>
		public int code_imprimante { get; set; }
		/// <summary>
		/// This reference list has no ordre or inactif columns and does not override
		/// allowToDeleteFromDB.
		/// </summary>
		public string lib_imprimante { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_IMPRIMANTE()
		{
		}
		public REF_IMPRIMANTE(int pkID): base(pkID)
		{
		}
		public REF_IMPRIMANTE(XElement item): base(item)
		{
		}
		public REF_IMPRIMANTE(Connexion pCnx): base(pCnx)
		{
		}
		public REF_IMPRIMANTE(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_IMPRIMANTE(DbDataReader reader): base(reader)
		{
		}
		public REF_IMPRIMANTE(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_IMPRIMANTE(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_IMPRIMANTE(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}
	}

	/*
	Structure [REF_PROFESSION]
	*/
	[GynTable("REF_PROFESSION", "code_profession", true)]
	public class REF_PROFESSION : GynData, IGynData
	{
		public int code_profession { get; set; }
		public string lib_profession { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_PROFESSION()
		{
		}
		public REF_PROFESSION(int pkID): base(pkID)
		{
		}
		public REF_PROFESSION(XElement item): base(item)
		{
		}
		public REF_PROFESSION(Connexion pCnx): base(pCnx)
		{
		}
		public REF_PROFESSION(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_PROFESSION(DbDataReader reader): base(reader)
		{
		}
		public REF_PROFESSION(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_PROFESSION(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_PROFESSION(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}

		/// <summary>
		/// Only GLB_PATIENT is consulted, so a profession is deletable as soon as no patient row
		/// carries its code, whatever other tables hold.
		/// </summary>
		public override bool allowToDeleteFromDB(DbTransaction transac)
		{
			// Example: a profession with code 12 that two patients hold gives a count of 2, and
			// the method returns false.
			if (cnx.LookUpNumeric(transac, String.Format("select count(*) from GLB_PATIENT where code_profession = {0}", this.code_profession)) > 0)
				return false;

			// Reached only when the patient count is zero.
			return true;
		}
	}

	/*
	Structure [REF_STATUTDOS]
	*/
	[GynTable("REF_STATUTDOS", "code_statut", true)]
	public class REF_STATUTDOS : GynData, IGynData
	{
		public int code_statut { get; set; }
		public string lib_statut { get; set; }
		public int ordre { get; set; }
		public int inactif { get; set; }

		public override string ToString()
		{
			return this.GetType().Name;
		}
		public REF_STATUTDOS()
		{
		}
		public REF_STATUTDOS(int pkID): base(pkID)
		{
		}
		public REF_STATUTDOS(XElement item): base(item)
		{
		}
		public REF_STATUTDOS(Connexion pCnx): base(pCnx)
		{
		}
		public REF_STATUTDOS(Connexion pCnx, int pkID): base(pCnx, pkID)
		{
		}
		public REF_STATUTDOS(DbDataReader reader): base(reader)
		{
		}
		public REF_STATUTDOS(Connexion pCnx, DbDataReader reader): base(pCnx, reader)
		{
		}
		public REF_STATUTDOS(DbDataReader reader, Dictionary<String, int> fields): base(reader, fields)
		{
		}
		public REF_STATUTDOS(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields): base(pCnx, reader, fields)
		{
		}

		/// <summary>
		/// Like the profession check: one count on GLB_PATIENT, and deletion is refused when any
		/// patient row carries this status code.
		/// </summary>
		public override bool allowToDeleteFromDB(DbTransaction transac)
		{
			// Uses the same column name, code_statut, in both REF_STATUTDOS and GLB_PATIENT. A
			// status with code 4 and no patients gives a count of 0, so the method returns true.
			if (cnx.LookUpNumeric(transac, String.Format("select count(*) from GLB_PATIENT where code_statut = {0}", this.code_statut)) > 0)
				return false;

			return true;
		}
	}
}
