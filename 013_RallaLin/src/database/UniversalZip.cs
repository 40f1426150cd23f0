using System.ComponentModel;
using System.Windows.Forms;
using RallaLin.library;

namespace RallaLin.database
{
    public enum CanalPermission
    {
        [Description("Aucun")]
        None = 0,
        [Description("Lecture uniquement (ne peut ni envoyer ni receptionner de mails)")]
        ReadOnly = 1,
        [Description("Lecture + Réception (ne peut pas envoyer de mails)")]
        Receive = 2,
        [Description("Lecture + Envoi (ne peut pas receptionner de mails)")]
        SendOnly = 3,
        [Description("Lecture + Réception + Envoi")]
        SendReceive = 4,
        [Description("Controle total")]
        Owner = 10
    }

    public struct Chemins
    {
        public string ServerDir;                        // Repertoire serveur
        public string Modele;                           // Repertoire Models 
        public string Courrier;                         // Repertoire Courrier
        public string Piece;                            // Repertoire Piece_joints
        public string hPrim;                            // Repertoire héprim
        public string Ged;                              // Repertoire Ged
        public string ModGed;                           // Repertoire Dot des lettres de la GED
        public string Param;                            // Repertoire Parametre
        public string Gups;                             // Repertoire Gups
        public string Maj;                              // Repertoire Update
        public string Mups;                             // Repertoire Md5
        public string Logs;                             // Repertoire Logs
        public string Communication;                    // Repertoire d'échanges maj pour les stations
        public string ProgData;                         // Dossier progData
        public string PyxVitalServerDir;                // Dossier parent des fichiers cdm pyxvital
    }
}
