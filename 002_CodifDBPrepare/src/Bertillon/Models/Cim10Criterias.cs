using Bravizo.Kernel;

namespace Bertillon.Models
{
    /// <summary>
    ///  Classe pour les critères de recherche CIM10 (search criteria class for CIM10 data)
    /// </summary>
    public class Cim10Criterias : BasicCriterias
    {
        /// <summary>
        /// Code du chapitre ( ChapterCode defines CIM10 Chapters and values are from I to XXII)
        /// </summary>
        public string ChapterCode { get; set; }
        /// <summary>
        /// Critère recherche inférieur/supérieur de liste (Inferior/Superior searching list)
        /// </summary>
        public string Value1 { get; set; }
        /// <summary>
        /// Critère recherche inférieur/supérieur de liste (Inferior/Superior searching list)
        /// </summary>
        public string Value2 { get; set; }
        /// <summary>
        /// Code Diag
        /// </summary>
        public string CodeDiag { get; set; }
    }
}
