using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Stateless wrapper over the native allergy service; every call forwards the handle stored by
    /// GetInstance, so no method works until GetInstance has run.
    /// </summary>
    public class AllergyService : AbstractDalverexService<AllergyService>
    {
        private IntPtr vapi;

        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_getAlertsOnAllergiesClass(IntPtr vapi, int[] productIds, int nproductIds, int[] allergyIds, int nallergyIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_getAlertsOnAllergiesMolecules(IntPtr vapi, int[] productIds, int nproductIds, int[] moleculeIds, int nmoleculeIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_getAlertsOnCommonNameGroupActivePrincipleAllergiesClass(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, int[] allergyIds, int nallergyIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_getAlertsOnCommonNameGroupActivePrincipleAllergiesMolecules(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, int[] moleculeIds, int nmoleculeIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_getAllAllergies(IntPtr vapi, int pageNumber, int pageSize);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchById(IntPtr vapi, int allergyId);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchByMoleculeId(IntPtr vapi, int moleculeId);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchByName(IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchCommonNameGroupAllergyClassAlerts(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, int[] allergyIds, int nallergyIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchCommonNameGroupAllergyMoleculeAlerts(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, int[] moleculeIds, int nmoleculeIds);
        [DllImport("dorroro.dll")] private static extern IntPtr AllergyService_searchLinkedAllergyByAllergyId(IntPtr vapi, int allergyId);

        /// <summary>
        /// Stores the native handle on this same object and returns it, so a second call replaces
        /// the handle for every caller sharing the instance.
        /// </summary>
        internal override AllergyService GetInstance(IntPtr vapi) { this.vapi = vapi; return this; }
        /// <summary>Obtient les couples produit/allergie dont la classe d'allergie correspond à  l'un des identifiants classe d'allergie en entrée.</summary>
        /// <param name="productIds">Liste des identifiants produits à  rechercher</param>
        /// <param name="allergyIds">Liste des identifiants classe d'allergie à  rechercher</param>
        /// <returns>Couples produits/allergies dont la classe d'allergie correspond à  l'un des identifiants classe d'allergie en entrée.</returns>
        public ProductAllergyCoupleList GetAlertsOnAllergiesClass(IEnumerable<int> productIds, IEnumerable<int> allergyIds)
        {
            
                // Copies the sequence into an array because the native side takes a raw buffer
                // plus a count; a null sequence throws here before any native call.
                int[] parameter0 = new List<int>(productIds).ToArray();
                int[] parameter1 = new List<int>(allergyIds).ToArray();
                // Each array goes with its own length, so an empty input passes a zero count
                // rather than being skipped on the managed side.
                IntPtr result = AllergyService_getAlertsOnAllergiesClass(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                // A zero pointer from the native side means no result and becomes null, so callers
                // must handle null as well as an empty list.
                if (result != IntPtr.Zero)
                {
                    return new ProductAllergyCoupleList(result);
                }
                return null;
            
            
        }
        /// <summary>Obtient les couples produit/allergie dont les molécules matchent (au sens molécule exacte ou classe thérapeutique parent de la molécule) ou dont le code atc matche l'un des identifiants de molécule en entrée.</summary>
        /// <param name="productIds">Liste des identifiants produits à  rechercher</param>
        /// <param name="moleculeIds">Liste des identifiants de molécules exactes ou classe thérapeutique parent de la molécule</param>
        /// <returns>Couples produits/allergies dont les molécules matchent (au sens molécule exacte ou classe thérapeutique parent de la molécule)</returns>
        public ProductMoleculeCoupleList GetAlertsOnAllergiesMolecules(IEnumerable<int> productIds, IEnumerable<int> moleculeIds)
        {
            
                // Same marshalling as the class variant: sequences become arrays, and each array
                // is sent with its own length.
                int[] parameter0 = new List<int>(productIds).ToArray();
                int[] parameter1 = new List<int>(moleculeIds).ToArray();
                // Molecule identifiers go in the second buffer; swapping the two arrays would
                // still compile but would search the wrong way round.
                IntPtr result = AllergyService_getAlertsOnAllergiesMolecules(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                // Zero means no result and becomes null rather than an empty list.
                if (result != IntPtr.Zero)
                {
                    return new ProductMoleculeCoupleList(result);
                }
                return null;
            
            
        }
        /// <summary>Obtient les alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche l'un des identifiants de classes d'allergies en entrée.</summary>
        /// <param name="commonNameGroupIds">Liste des identifiants de groupes commons génériques à  rechercher</param>
        /// <param name="allergyIds">Liste des identifiants classe d'allergie</param>
        /// <returns>Alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche l'un des identifiants de classes d'allergies en entrée.</returns>
        public CommonNameGroupAllergyCoupleList GetAlertsOnCommonNameGroupActivePrincipleAllergiesClass(IEnumerable<int> commonNameGroupIds, IEnumerable<int> allergyIds)
        {
            
                // Generic group identifiers take the place of product identifiers; the array and
                // count rule is the same as in the product variants.
                int[] parameter0 = new List<int>(commonNameGroupIds).ToArray();
                int[] parameter1 = new List<int>(allergyIds).ToArray();
                // The count arguments must match the arrays they follow, because the native side
                // reads exactly that many ints from each buffer.
                IntPtr result = AllergyService_getAlertsOnCommonNameGroupActivePrincipleAllergiesClass(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                if (result != IntPtr.Zero)
                {
                    return new CommonNameGroupAllergyCoupleList(result);
                }
                return null;
            
            
        }
        /// <summary> Obtient les couples commons namee groups générique/ allergies dont les molécules matchent (au sens molécule exacte ou classe thérapeutique parent de la molécule) ou dont le code atc matche l'un des identifiants de molécule en entrée.</summary>
        /// <param name="commonNameGroupIds">Liste des identifiants de groupes commons générique à  rechercher</param>
        /// <param name="moleculeIds">Liste des identifiants de molécules exactes ou classe thérapeutique parent de la molécule</param>
        /// <returns>Couples groupes commoms génériques /allergies dont les molécules matchent (au sens molécule exacte ou classe thérapeutique parent de la molécule) ou dont le code atc matche l'un des identifiants de molécule en entrée.</returns>
        public CommonNameGroupMoleculeCoupleList GetAlertsOnCommonNameGroupActivePrincipleAllergiesMolecules(IEnumerable<int> commonNameGroupIds, IEnumerable<int> moleculeIds)
        {
            
                // A null sequence makes the List constructor throw before the native call is made.
                int[] parameter0 = new List<int>(commonNameGroupIds).ToArray();
                int[] parameter1 = new List<int>(moleculeIds).ToArray();
                // The order is group buffer then molecule buffer, each followed by its own length.
                IntPtr result = AllergyService_getAlertsOnCommonNameGroupActivePrincipleAllergiesMolecules(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                if (result != IntPtr.Zero)
                {
                    return new CommonNameGroupMoleculeCoupleList(result);
                }
                return null;
            
            
        }
        /// <summary>Retourne la liste des allergies recherchés page par page</summary>
        public PagedResultAllergy GetAllAllergies(int pageNumber, int pageSize)
        {
            
                // Page number and size are forwarded unchecked, so zero or negative values are
                // left to the native side to interpret.
                IntPtr result = AllergyService_getAllAllergies(vapi, pageNumber, pageSize);
                // Null here means the native call returned nothing, not an empty page.
                if (result != IntPtr.Zero)
                {
                    return new PagedResultAllergy(result);
                }
                return null;
            
            
        }
        /// <summary>Search common name group allergies list related to a common name group</summary>
        /// <param name="commonNameGroupId">Identifier of the common name group</param>
        /// <returns>Allergies list related to a common name group</returns>
        public CommonNameGroupAllergyList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            
                // The identifier is forwarded unchecked; an unknown id gives either null or an
                // empty list, depending on what the native side returns.
                IntPtr result = AllergyService_searchByCommonNameGroupId(vapi, commonNameGroupId);
                if (result != IntPtr.Zero)
                {
                    return new CommonNameGroupAllergyList(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche une allergie en fonction d'un id</summary>
        /// <param name="allergyId">Identifier of the allergy</param>
        /// <returns>Allergie associée à  l'identifiant</returns>
        public Allergy SearchById(int allergyId)
        {
            
                // A zero pointer, for example for an unknown id, becomes null rather than an
                // exception.
                IntPtr result = AllergyService_searchById(vapi, allergyId);
                if (result != IntPtr.Zero)
                {
                    // The Allergy takes over the returned pointer and releases it through its
                    // finalizer or Dispose.
                    return new Allergy(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche les allergies en fonction d'un identifiant d'une molécule</summary>
        /// <param name="moleculeId">Identifier of the molecule</param>
        /// <returns>Allergies list related with a molecule id</returns>
        public AllergyList SearchByMoleculeId(int moleculeId)
        {
            
                IntPtr result = AllergyService_searchByMoleculeId(vapi, moleculeId);
                if (result != IntPtr.Zero)
                {
                    return new AllergyList(result);
                }
                return null;
            
            
        }
        /// <summary>Lance une requête de recherche des allergies en texte intégral.</summary>
        /// <param name="name">Texte à  rechercher.</param>
        /// <returns>Liste des allergies recherchés associés à  la chaine de caractère passé en paramètre</returns>
        public AllergyList SearchByName(string name)
        {
            
                // The name is marshalled as an ANSI string, so characters outside the system code
                // page may not reach the native search intact.
                IntPtr result = AllergyService_searchByName(vapi, name);
                if (result != IntPtr.Zero)
                {
                    return new AllergyList(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche les allergies en fonction d'un identifiant de produit</summary>
        /// <param name="productId">Identifiant du produit</param>
        /// <returns>Liste des allergies associés au produit</returns>
        public AllergyList SearchByProductId(int productId)
        {
            
                // A zero pointer means no result and becomes null.
                IntPtr result = AllergyService_searchByProductId(vapi, productId);
                if (result != IntPtr.Zero)
                {
                    return new AllergyList(result);
                }
                return null;
            
            
        }
        /// <summary>Obtient les alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche l'un des identifiants de classes d'allergies en entrée.</summary>
        /// <param name="commonNameGroupIds">Liste des identifiants de commons name group génériques à  rechercher</param>
        /// <param name="allergyIds">Liste des identifiants classe d'allergie</param>
        /// <returns>Alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche l'un des identifiants de classes d'allergies en entrée.</returns>
        public CommonNameGroupAllergyCouples SearchCommonNameGroupAllergyClassAlerts(IEnumerable<int> commonNameGroupIds, IEnumerable<int> allergyIds)
        {
            
                // Same two-buffer call as GetAlertsOnCommonNameGroupActivePrincipleAllergiesClass,
                // but it returns the CommonNameGroupAllergyCouples type instead of a list.
                int[] parameter0 = new List<int>(commonNameGroupIds).ToArray();
                int[] parameter1 = new List<int>(allergyIds).ToArray();
                // Each array length is passed right after its buffer.
                IntPtr result = AllergyService_searchCommonNameGroupAllergyClassAlerts(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                if (result != IntPtr.Zero)
                {
                    return new CommonNameGroupAllergyCouples(result);
                }
                return null;
            
            
        }
        /// <summary>Obtient les alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche (au sens molécule exacte ou classe thérapeutique parent de la molécule) ou dont le code atc matche l'un des identifiants de molécule en entrée.</summary>
        /// <param name="commonNameGroupIds">Liste des identifiants de commons name group génériques</param>
        /// <param name="moleculeIds">Liste des identifiants de molécules exactes ou classe thérapeutique parent de la molécule à  rechercher</param>
        /// <returns>Alertes (couples groupes commoms générique/allergies) associées à  ce module ou dont la classe d'allergie matche l'un des identifiants de classes d'allergies en entrée.</returns>
        public CommonNameGroupMoleculeCouples SearchCommonNameGroupAllergyMoleculeAlerts(IEnumerable<int> commonNameGroupIds, IEnumerable<int> moleculeIds)
        {
            
                // Group identifiers go first, molecule identifiers second, each followed by its
                // length.
                int[] parameter0 = new List<int>(commonNameGroupIds).ToArray();
                int[] parameter1 = new List<int>(moleculeIds).ToArray();
                // Returns the CommonNameGroupMoleculeCouples type; zero becomes null.
                IntPtr result = AllergyService_searchCommonNameGroupAllergyMoleculeAlerts(vapi, parameter0, parameter0.Length, parameter1, parameter1.Length);
                if (result != IntPtr.Zero)
                {
                    return new CommonNameGroupMoleculeCouples(result);
                }
                return null;
            
            
        }
        /// <summary>
        /// Returns allergies linked to the given allergy, or null when the native side returns
        /// nothing.
        /// </summary>
        public AllergyList SearchLinkedAllergyByAllergyId(int allergyId)
        {
            
                IntPtr result = AllergyService_searchLinkedAllergyByAllergyId(vapi, allergyId);
                if (result != IntPtr.Zero)
                {
                    return new AllergyList(result);
                }
                return null;
            
            
        }
    }
}
