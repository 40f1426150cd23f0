using Bravizo.Utils;
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace LanroBex
{
    /// <summary>
    /// État partagé par les dialogues et les clients des services : fichier de configuration,
    /// session de la carte CPS et situation choisie, contexte ApCV, dernière réponse DMP,
    /// identifiants Pro Santé Connect.
    /// </summary>
    public static class Context
    {
        /// <summary>
        /// Fichier ini lu par les clients ([CPS], [ApCV], [DMP], [ProSanteConnect]).
        /// </summary>
        public static string ConfigIniFile;

        #region CPS
        public static cryptoki.Slot SlotCPS;
        public static cryptoki.Session SessionCPS;
        /// <summary>
        /// PIN accepté par la carte lors de la dernière connexion.
        /// </summary>
        public static string CodePIN = string.Empty;
        public static int CPSNoLogSit;
        public static int CPSSituationPSIndex;
        public static int CPSSituationFacturationIndex;

        /// <summary>
        /// Carte du lecteur de la session en cours, null sans lecteur choisi.
        /// </summary>
        public static Cps CarteCPS
        {
            get { return SlotCPS == null ? null : new Cps(SlotCPS.Description, SlotCPS.TokenLabel, (int)SlotCPS.SlotId); }
        }

        public static AssertionFactory AssertionFactory = new AssertionFactory();

        /// <summary>
        /// Appelé par CpsRead (CheckUser) pour faire valider la carte par le programme hôte, qui
        /// met Success à true s'il la reconnaît.
        /// </summary>
        public static EventHandler<SessionCPSEventArgs> OnUserProcessSituation;

        /// <summary>
        /// Oublie le PIN et la situation choisie ; la session reste ouverte.
        /// </summary>
        public static void ClearCPSContext()
        {
            CodePIN = string.Empty;
            CPSNoLogSit = 0;
            CPSSituationPSIndex = 0;
            CPSSituationFacturationIndex = 0;
        }

        /// <summary>
        /// Le PIN mémorisé ne sert plus pour une carte de test (catégorie 80) ni sans carte lue :
        /// il faut alors le saisir de nouveau.
        /// </summary>
        public static bool PinRequired()
        {
            return SessionCPS == null || SessionCPS.IdCard.CategorieCarte == 80;
        }

        /// <summary>
        /// Vrai quand une carte CPS est connectée (PIN accepté) avec une situation de facturation
        /// choisie, ce que demandent les appels ApCV.
        /// </summary>
        public static bool CheckCPS()
        {
            return SessionCPS != null && !string.IsNullOrEmpty(CodePIN)
                && CPSSituationFacturationIndex >= 0 && CPSSituationFacturationIndex < SessionCPS.SituationsFacturation.Count;
        }
        #endregion

        #region ApCV
        public static global::LanroBex.ApCV.AuthentifierUtilisateurProximiteRepType ApCV;
        public static string ApCV_DonneesB45 = string.Empty;

        /// <summary>
        /// Clé Enabled de la section [ApCV] (0 par défaut).
        /// </summary>
        public static bool ApCV_Enabled
        {
            get { return Ini.GetInteger(ConfigIniFile, "ApCV", "Enabled", 0) == 1; }
        }

        private static string ApCVTempFile
        {
            get { return Path.Combine(Path.GetTempPath(), "LanroBex_ApCV.xml"); }
        }

        /// <summary>
        /// Garde le contexte ApCV et les données B45 dans le dossier temporaire, pour qu'une lecture
        /// suivante puisse restituer le contexte encore valide ; sans contexte, le fichier est
        /// supprimé.
        /// </summary>
        public static void ApCVSaveToTemp()
        {
            if (ApCV == null)
            {
                File.Delete(ApCVTempFile);
                return;
            }
            new XElement("ApCV",
                new XElement("DonneesB45", ApCV_DonneesB45 ?? string.Empty),
                XElement.Parse(XML.Serialize(ApCV, System.Xml.Formatting.None))).Save(ApCVTempFile);
        }

        /// <summary>
        /// Recharge ce qu'a gardé ApCVSaveToTemp ; sans fichier lisible, le contexte reste tel quel.
        /// </summary>
        public static void ApCVLoadFromTemp()
        {
            if (!File.Exists(ApCVTempFile))
                return;
            try
            {
                XElement saved = XElement.Load(ApCVTempFile);
                ApCV_DonneesB45 = saved.Element("DonneesB45").Value;
                ApCV = XML.Deserialize<global::LanroBex.ApCV.AuthentifierUtilisateurProximiteRepType>(saved.Elements().Last());
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region DMP
        /// <summary>
        /// Dernière réponse reçue d'un service DMP.
        /// </summary>
        public static XElement DMP_LastResponse;
        #endregion

        #region Pro Santé Connect
        public static string ProSanteConnect_ClientId;
        public static string ProSanteConnect_SecretId;
        #endregion
    }
}
