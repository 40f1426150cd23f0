using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Apparatus lookups through the native handle set by GetInstance.
    /// </summary>
    public class ApparatusService : AbstractDalverexService<ApparatusService>
    {
        private IntPtr vapi;

        [DllImport("dorroro.dll")] private static extern IntPtr ApparatusService_searchById(IntPtr vapi, int apparatusId);
        [DllImport("dorroro.dll")] private static extern IntPtr ApparatusService_searchByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")] private static extern IntPtr ApparatusService_searchBySideEffectId(IntPtr vapi, int sideEffectId);
        [DllImport("dorroro.dll")] private static extern IntPtr ApparatusService_searchBySideEffectName(IntPtr vapi, [MarshalAs (UnmanagedType.LPStr)] string name);

        /// <summary>
        /// Keeps the handle on this instance and returns the same object.
        /// </summary>
        internal override ApparatusService GetInstance(IntPtr vapi) { this.vapi = vapi; return this; }
        /// <summary>Recherche un appareil en fonction d'un id</summary>
        /// <param name="apparatusId">Identifier of the apparatus</param>
        /// <returns>Appareil associé à l'identifiant</returns>
        public Apparatus SearchById(int apparatusId)
        {
            
                // An unknown id gives a zero pointer and therefore null.
                IntPtr result = ApparatusService_searchById(vapi, apparatusId);
                if (result != IntPtr.Zero)
                {
                    return new Apparatus(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche les appareils en fonction d'un identifiant de produit. </summary>
        /// <param name="productId">Identifier of the product</param>
        /// <returns>Liste des appareils</returns>
        public ApparatusList SearchByProductId(int productId)
        {
            
                // Null means the native call gave no list, which is not the same as an empty list.
                IntPtr result = ApparatusService_searchByProductId(vapi, productId);
                if (result != IntPtr.Zero)
                {
                    return new ApparatusList(result);
                }
                return null;
            
            
        }
        /// <summary>
        ///  Recherche un appareil en fonction d'un identifiant d'effet indésirable
        /// </summary>
        /// <param name="sideEffectId">Identifier of the side effect</param>
        /// <returns>Appareil associé à l'identifiant</returns>
        public Apparatus SearchBySideEffectId(int sideEffectId)
        {
            
                // Returns a single apparatus for the side effect, or null when there is none.
                IntPtr result = ApparatusService_searchBySideEffectId(vapi, sideEffectId);
                if (result != IntPtr.Zero)
                {
                    return new Apparatus(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche les appareils par nom d'effet indésirable.</summary>
        /// <param name="name">Mot clé recherché.</param>
        /// <returns>Liste d'appareils.</returns>
        public ApparatusList SearchBySideEffectName(string name)
        {
            
                // The keyword is marshalled as ANSI before the native search.
                IntPtr result = ApparatusService_searchBySideEffectName(vapi, name);
                if (result != IntPtr.Zero)
                {
                    return new ApparatusList(result);
                }
                return null;
            
            
        }
    }
}
