/*
 * Holds the fixed catalogue of function names an incidence script may call, each marked as
 * supported by the export target or not. CEngine.DecoderSource builds one catalogue per run, and
 * AnalyseIncidence reports every unsupported name it finds written as a call, skipping supported
 * entries. Most functions appear under a long and a short name, and both forms are listed as
 * separate entries.
 */
namespace DoctorConverter.Classes
{
	// Classe permettant d'analyser la présence d'incidences
	public class CFonctionDescList
	{
		/// <summary>
		/// Filled entirely by the constructor; list order only decides the order of remarks in an
		/// anomaly report.
		/// </summary>
		public List<CFonctionDesc> Items = null;
		public CFonctionDescList()
		{
			Items= new List<CFonctionDesc>();

			// Names are compared after lower-casing with an opening parenthesis appended, so case
			// here does not matter, and short forms such as DA or TI also match when they end a
			// longer call name.
			Items.Add(new CFonctionDesc("AUJOURDHUI"));
			Items.Add(new CFonctionDesc("TODAY"));
			Items.Add(new CFonctionDesc("MAINTENANT"));
			Items.Add(new CFonctionDesc("NOW"));
			Items.Add(new CFonctionDesc("DATEADD"));
			Items.Add(new CFonctionDesc("DA"));
			Items.Add(new CFonctionDesc("DATEDIFF"));
			Items.Add(new CFonctionDesc("DD"));
			Items.Add(new CFonctionDesc("DATEPART"));
			Items.Add(new CFonctionDesc("DP"));
			Items.Add(new CFonctionDesc("DATEREPONSE"));
			Items.Add(new CFonctionDesc("DTRP"));
			Items.Add(new CFonctionDesc("DATEREPONSEVALEUR"));
			Items.Add(new CFonctionDesc("DTRPV"));
			Items.Add(new CFonctionDesc("DATEPLAN"));
			Items.Add(new CFonctionDesc("DPLAN"));
			Items.Add(new CFonctionDesc("ANNEE"));
			Items.Add(new CFonctionDesc("MOIS"));
			Items.Add(new CFonctionDesc("JOUR"));

			// Only entries passed true count as supported: SI here, while SI_NR and OU, next to
			// it, are reported when called.
			Items.Add(new CFonctionDesc("SI", true));
			Items.Add(new CFonctionDesc("SI_NR"));
			Items.Add(new CFonctionDesc("OU"));

			Items.Add(new CFonctionDesc("SELECTION", true));
			Items.Add(new CFonctionDesc("SEL", true));

			Items.Add(new CFonctionDesc("CHOISIR"));
			Items.Add(new CFonctionDesc("CH"));
			Items.Add(new CFonctionDesc("PARAM"));

			Items.Add(new CFonctionDesc("REFERENCE"));
			Items.Add(new CFonctionDesc("REF"));
			Items.Add(new CFonctionDesc("REFEXT", true));
			Items.Add(new CFonctionDesc("REFX", true));

			Items.Add(new CFonctionDesc("ALLERGIE"));
			Items.Add(new CFonctionDesc("ALG"));
			Items.Add(new CFonctionDesc("SIGNAL"));

			// GLOSSAIRE is supported; its short form glo(, from which Exporter also collects
			// glossaries, has no entry and so raises no remark.
			Items.Add(new CFonctionDesc("GLOSSAIRE", true));

			Items.Add(new CFonctionDesc("MEDECIN"));
			Items.Add(new CFonctionDesc("MED"));
			Items.Add(new CFonctionDesc("OPERATEUR"));

			Items.Add(new CFonctionDesc("CRLF", true));
			Items.Add(new CFonctionDesc("NL", true));

			Items.Add(new CFonctionDesc("DROITE"));
			Items.Add(new CFonctionDesc("DR"));
			Items.Add(new CFonctionDesc("GAUCHE"));
			Items.Add(new CFonctionDesc("GA"));
			Items.Add(new CFonctionDesc("REMPLACE", true));
			Items.Add(new CFonctionDesc("RMP", true));
			Items.Add(new CFonctionDesc("SAISIR"));
			Items.Add(new CFonctionDesc("STXT"));
			Items.Add(new CFonctionDesc("MID"));
			Items.Add(new CFonctionDesc("TRIM"));
			Items.Add(new CFonctionDesc("NBCAR", true));
			Items.Add(new CFonctionDesc("LEN"));
			Items.Add(new CFonctionDesc("CHERCHE"));
			Items.Add(new CFonctionDesc("POS"));
			Items.Add(new CFonctionDesc("INCLUSION", true));

			Items.Add(new CFonctionDesc("CONCAT", true));
			Items.Add(new CFonctionDesc("STYLE"));

			Items.Add(new CFonctionDesc("ESTDATE"));
			Items.Add(new CFonctionDesc("ISDATE"));
			Items.Add(new CFonctionDesc("ESTNUMERIQUE"));
			Items.Add(new CFonctionDesc("ISNUM"));
			Items.Add(new CFonctionDesc("ESTNONREPONSE",true));
			Items.Add(new CFonctionDesc("ISNR",true));
			Items.Add(new CFonctionDesc("EVAL"));

			Items.Add(new CFonctionDesc("TYPEAPPELQUESTIONNAIRE"));

			Items.Add(new CFonctionDesc("CNUM"));
			Items.Add(new CFonctionDesc("HM"));
			Items.Add(new CFonctionDesc("FORMAT"));
			Items.Add(new CFonctionDesc("FMT"));
			Items.Add(new CFonctionDesc("ABS"));
			Items.Add(new CFonctionDesc("EXP"));
			Items.Add(new CFonctionDesc("LN"));
			Items.Add(new CFonctionDesc("LOG"));
			Items.Add(new CFonctionDesc("LOI_NORMALE_STD"));
			Items.Add(new CFonctionDesc("LNS"));
			Items.Add(new CFonctionDesc("SQR"));

			Items.Add(new CFonctionDesc("CODEREPONSE"));
			Items.Add(new CFonctionDesc("CREP"));

			Items.Add(new CFonctionDesc("CODEINTERVIEW"));
			Items.Add(new CFonctionDesc("CITW"));
			Items.Add(new CFonctionDesc("CODEINTERVIEWVALEUR"));
			Items.Add(new CFonctionDesc("CIVAL"));
			Items.Add(new CFonctionDesc("CODEINTERVIEWFILS"));
			Items.Add(new CFonctionDesc("ITWFILS"));

			Items.Add(new CFonctionDesc("SSOMME"));
			Items.Add(new CFonctionDesc("SCOMPTE"));
			Items.Add(new CFonctionDesc("COUNT"));
			Items.Add(new CFonctionDesc("SMOYENNE"));
			Items.Add(new CFonctionDesc("AVG"));

			Items.Add(new CFonctionDesc("IEXISTE"));
			Items.Add(new CFonctionDesc("EXISTE"));
			Items.Add(new CFonctionDesc("IVALEUR"));
			Items.Add(new CFonctionDesc("IVAL"));
			Items.Add(new CFonctionDesc("ICODERANG"));
			Items.Add(new CFonctionDesc("ICR"));
			Items.Add(new CFonctionDesc("IDATERANG"));
			Items.Add(new CFonctionDesc("IDR"));
			Items.Add(new CFonctionDesc("IPP"));
			Items.Add(new CFonctionDesc("ISP"));
			Items.Add(new CFonctionDesc("ISPDATE"));
			Items.Add(new CFonctionDesc("IPPCOL"));
			Items.Add(new CFonctionDesc("ISPCOL"));

			Items.Add(new CFonctionDesc("FORMTECHTOPDF"));

			Items.Add(new CFonctionDesc("DOSSIEREMPREINTE"));
			Items.Add(new CFonctionDesc("DEMPREINTE"));
			Items.Add(new CFonctionDesc("FORMTECHEMPREINTE"));
			Items.Add(new CFonctionDesc("FTE"));

			Items.Add(new CFonctionDesc("COURRIEREMPREINTE"));
			Items.Add(new CFonctionDesc("CEMPREINTE"));

			Items.Add(new CFonctionDesc("FICHIERFERME"));
			Items.Add(new CFonctionDesc("FFERME"));
			Items.Add(new CFonctionDesc("FICHIEROUVRIR"));
			Items.Add(new CFonctionDesc("FOUVRIR"));
			Items.Add(new CFonctionDesc("FICHIERIMPRIME"));
			Items.Add(new CFonctionDesc("FIMPRIME"));
			Items.Add(new CFonctionDesc("FICHIEREMPREINTE"));
			Items.Add(new CFonctionDesc("FEMPREINTE"));
			Items.Add(new CFonctionDesc("ENVOIFICHIERPASSERELLE"));
			Items.Add(new CFonctionDesc("ENVOIFICHIERDPI"));

			Items.Add(new CFonctionDesc("ISUPPRIME"));
			Items.Add(new CFonctionDesc("CEXISTE"));
			Items.Add(new CFonctionDesc("CEXIST"));
			Items.Add(new CFonctionDesc("EEXISTE"));
			Items.Add(new CFonctionDesc("EEXIST"));

			Items.Add(new CFonctionDesc("TRANSFITW"));
			Items.Add(new CFonctionDesc("TI"));

			Items.Add(new CFonctionDesc("SUPPRIMEMODALITE",true));
			Items.Add(new CFonctionDesc("SUP",true));

		}
	}

	// Classe permettant d'analyser la présence d'incidences
	public class CFonctionDesc
	{
		public string Nom { get; set; }
		public bool Supported { get; set; }

		/// <summary>
		/// estSupported defaults to false, so an entry added with a name alone is treated as
		/// unsupported and reported wherever it is called.
		/// </summary>
		public CFonctionDesc(string unNom, bool estSupported=false)
		{
			Nom= unNom;
			Supported = estSupported;
		}
	}

}
