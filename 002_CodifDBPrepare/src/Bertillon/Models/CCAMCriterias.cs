using Bravizo.Kernel;
using System.Collections.Generic;

namespace Bertillon.Models
{
    /// <summary>
    /// Criteria for procedure lookup. CodeMenu selects a parent node, and Path holds the chosen
    /// tree levels in order, level one first.
    /// </summary>
    public class CCAMCriterias : BasicCriterias
    {
        /// <summary>
        /// Code du feuillet
        /// </summary>
        public int CodeMenu { get; set; }
        /// <summary>
        /// Liste des arborescences sélectionnées
        /// </summary>
        public List<int> Path { get; set; }
    }
}
