using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Looks up benefit ratings through the native handle set by GetInstance.
    /// </summary>
    public class AsmrService : AbstractDalverexService<AsmrService>
    {
        private IntPtr vapi;

        [DllImport("dorroro.dll")] private static extern IntPtr AsmrService_searchByProductId(IntPtr vapi, int productId);
        [DllImport("dorroro.dll")] private static extern IntPtr AsmrService_searchBySmrId(IntPtr vapi, int smrId);

        /// <summary>
        /// Stores the handle and returns this same instance.
        /// </summary>
        internal override AsmrService GetInstance(IntPtr vapi) { this.vapi = vapi; return this; }
        /// <summary>Recherche les Asmrs en fonction d'un identifiant de produit</summary>
        /// <param name="productId">Identifier of the product</param>
        /// <returns>Asmrs related to product</returns>
        public AsmrList SearchByProductId(int productId)
        {
            
                // A zero pointer means no list and becomes null.
                IntPtr result = AsmrService_searchByProductId(vapi, productId);
                if (result != IntPtr.Zero)
                {
                    return new AsmrList(result);
                }
                return null;
            
            
        }
        /// <summary>Recherche les Asmr en fonction d'un identifiant SMR</summary>
        /// <param name="smrId">Identifier of the smr medicment</param>
        /// <returns>Liste des ASMR en fonction de lienSMR (donc implicitement de guideline)</returns>
        public AsmrList SearchBySmrId(int smrId)
        {
            
                // Looks up by SMR id; null comes back when the native call returns nothing.
                IntPtr result = AsmrService_searchBySmrId(vapi, smrId);
                if (result != IntPtr.Zero)
                {
                    return new AsmrList(result);
                }
                return null;
            
            
        }
    }
}
