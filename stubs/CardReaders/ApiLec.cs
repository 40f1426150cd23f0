// Stand-in: replaces the card-reader library (its readers, the Vitale card read and its code
// tables) behind the ApiLec facade. Compiled into LanroBex (see LanroBex.csproj). The readers are
// files named in the [Lecteurs] section of Context.ConfigIniFile:
//   CarteVitale=<file>       the Vitale card in the reader: T_AsnDonneesVitale as XML
//   CarteVitaleTest=1        that card is a test card
//   SansContact=<file>       the contactless (NFC) card: the bytes of its ApCV data file
// A reader whose file does not exist holds no card and is not reported.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Bravizo.Utils;

namespace LanroBex
{
	public enum TYPE_CARTE
	{
		TYPE_CARTE_CPS,
		TYPE_CARTE_VITALE,
		TYPE_AUTRE_CARTE
	}

	/// <summary>
	/// Un lecteur et la carte qu'il contient.
	/// </summary>
	public class T_InfosLecteur
	{
		public string nom_ressource;
		public uint num_coupleur;
		public TYPE_CARTE type_carte;
	}

	public static class ApiLec
	{
		public enum apiLec_Tables
		{
			TABLE_QUALITE,
			TABLE_REGIME,
			TABLE_CAISSE,
			TABLE_GESTION,
			TABLE_SERVAMO
		}

		private const string LecteurVitale = "Lecteur Vitale";
		private const string LecteurSansContact = "Lecteur sans contact";

		/// <summary>
		/// Message de la dernière lecture manquée.
		/// </summary>
		public static string lastError = string.Empty;

		/// <summary>
		/// Vrai quand la dernière carte lue (ou l'ApCV reçue) est une carte de test.
		/// </summary>
		public static bool vitaleTest;

		/// <summary>
		/// Fichier de la carte du lecteur nommé, null s'il n'est pas réglé.
		/// </summary>
		internal static string CardFile(string nom_ressource)
		{
			string key = nom_ressource == LecteurVitale ? "CarteVitale" : nom_ressource == LecteurSansContact ? "SansContact" : null;
			string file = key == null ? null : Ini.GetString(Context.ConfigIniFile, "Lecteurs", key, null);
			return string.IsNullOrEmpty(file) ? null : file;
		}

		/// <summary>
		/// Les lecteurs qui contiennent une carte.
		/// </summary>
		public static T_InfosLecteur[] DetectLecteurs()
		{
			List<T_InfosLecteur> lecteurs = new List<T_InfosLecteur>();
			if (File.Exists(CardFile(LecteurVitale) ?? string.Empty))
				lecteurs.Add(new T_InfosLecteur { nom_ressource = LecteurVitale, num_coupleur = 0, type_carte = TYPE_CARTE.TYPE_CARTE_VITALE });
			if (File.Exists(CardFile(LecteurSansContact) ?? string.Empty))
				lecteurs.Add(new T_InfosLecteur { nom_ressource = LecteurSansContact, num_coupleur = 1, type_carte = TYPE_CARTE.TYPE_AUTRE_CARTE });
			return lecteurs.ToArray();
		}

		/// <summary>
		/// Lit la carte Vitale du lecteur ; null (et lastError) sans carte ou sur une carte illisible.
		/// </summary>
		public static T_AsnDonneesVitale ReadVitaleFromApiLec()
		{
			lastError = string.Empty;
			vitaleTest = false;
			T_InfosLecteur lecteur = DetectLecteurs().FirstOrDefault(t => t.type_carte == TYPE_CARTE.TYPE_CARTE_VITALE);
			if (lecteur == null)
			{
				lastError = "Carte Vitale absente";
				return null;
			}
			try
			{
				T_AsnDonneesVitale carte;
				using (StreamReader reader = new StreamReader(CardFile(lecteur.nom_ressource)))
					carte = (T_AsnDonneesVitale)new XmlSerializer(typeof(T_AsnDonneesVitale)).Deserialize(reader);
				if (carte.listeBenef == null || carte.listeBenef.T_AsnBeneficiaire == null || carte.listeBenef.T_AsnBeneficiaire.Length == 0)
				{
					lastError = "Carte Vitale sans bénéficiaire";
					return null;
				}
				vitaleTest = Ini.GetInteger(Context.ConfigIniFile, "Lecteurs", "CarteVitaleTest", 0) == 1;
				return carte;
			}
			catch (Exception ex)
			{
				lastError = "Carte Vitale illisible : " + (ex.InnerException ?? ex).Message;
				return null;
			}
		}

		/// <summary>
		/// Libellé d'un code dans une table ; chaîne vide pour un code inconnu.
		/// </summary>
		public static string DicoValue(apiLec_Tables table, string code)
		{
			string value;
			if (code != null && Tables[table].TryGetValue(code.Trim(), out value))
				return value;
			return string.Empty;
		}

		private static readonly Dictionary<apiLec_Tables, Dictionary<string, string>> Tables = new Dictionary<apiLec_Tables, Dictionary<string, string>>
		{
			[apiLec_Tables.TABLE_QUALITE] = new Dictionary<string, string>
			{
				["0"] = "Assuré", ["1"] = "Ascendant, Descendant, Collatéraux ascendants", ["2"] = "Conjoint", ["3"] = "Conjoint divorcé",
				["4"] = "Concubin", ["5"] = "Conjoint séparé", ["6"] = "Enfant", ["8"] = "Conjoint veuf", ["9"] = "Autre ayant droit"
			},
			[apiLec_Tables.TABLE_REGIME] = new Dictionary<string, string>
			{
				["01"] = "Régime général", ["02"] = "Régime agricole", ["03"] = "Régime des indépendants", ["04"] = "SNCF", ["05"] = "RATP",
				["06"] = "Marins (ENIM)", ["07"] = "Mines", ["08"] = "Militaires", ["10"] = "Clercs et employés de notaires"
			},
			[apiLec_Tables.TABLE_CAISSE] = new Dictionary<string, string>
			{
				["341"] = "CPAM de l'Hérault", ["691"] = "CPAM du Rhône", ["751"] = "CPAM de Paris", ["131"] = "CPAM des Bouches-du-Rhône"
			},
			[apiLec_Tables.TABLE_GESTION] = new Dictionary<string, string>
			{
				["10"] = "Salariés", ["40"] = "Étudiants", ["80"] = "Fonctionnaires"
			},
			[apiLec_Tables.TABLE_SERVAMO] = new Dictionary<string, string>
			{
				["01"] = "Service de l'assurance maladie"
			},
		};
	}
}
