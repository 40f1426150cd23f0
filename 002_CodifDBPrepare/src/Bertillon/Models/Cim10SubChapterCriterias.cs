using Bravizo.Kernel;

namespace Bertillon.Models
{
    /// <summary>
    /// Classe pour les critères de recherche CIM10 (search criteria class for CIM10 data)
    /// </summary>
    public class Cim10SubChapterCriterias: BasicCriterias
    {
        /// <summary>
        /// Code du chapitre ( ChapterCode defines CIM10 Chapters and values are from I to XXII)
        /// </summary>
        public string ChapterCode { get; set; }
    }
}
