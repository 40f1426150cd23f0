using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanroBex
{
    /// <summary>
    /// Patient du logiciel hôte, proposé dans la recherche de VitaleRead.
    /// </summary>
    public class LPS_Patient
    {
        /// <summary>
        /// Numéro du dossier ; 0 pour un patient encore à créer.
        /// </summary>
        public int PatientId { get; set; }
        public string Nom { get; set; }
        public string NomJF { get; set; }
        public string Prenom { get; set; }
        public string Sexe { get; set; }
        public string Appellation { get; set; }
        public DateTime DateNaiss { get; set; }
        /// <summary>
        /// Date de naissance telle que la carte la donne quand elle n'est pas une date du
        /// calendrier (naissance lunaire).
        /// </summary>
        public string DateNaissSV { get; set; }
        public string NumeroSS { get; set; }
        public string ageComplet { get; set; }
    }

    /// <summary>
    /// Critères de recherche en entrée (Patient) ; le programme hôte remplit Patients.
    /// </summary>
    public class LPS_PatientEventArgs : EventArgs
    {
        public LPS_PatientEventArgs(LPS_Patient patient)
        {
            Patient = patient;
        }

        public LPS_Patient Patient { get; }
        public List<LPS_Patient> Patients { get; } = new List<LPS_Patient>();
    }

    /// <summary>
    /// Police et pinceau gardés en cache pour le dessin des grilles.
    /// </summary>
    public class SVFontBrush
    {
        public Font Font { get; set; }
        public Brush Brush { get; set; }
    }

    /// <summary>
    /// Réponse du point userinfo de Pro Santé Connect.
    /// </summary>
    public class UserInfoResponse
    {
    }
}
