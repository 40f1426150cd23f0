using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Service that runs surveillance searches against the native handle stored by GetInstance.
    /// </summary>
    public class SurveillanceService : AbstractDalverexService<SurveillanceService>
    {
		[DllImport("dorroro.dll")]
		private static extern IntPtr SurveillanceService_searchByCommonNameGroupId (IntPtr vapi, int commonNameGroupId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr SurveillanceService_searchByProductId (IntPtr vapi, int productId);

        private IntPtr vapi;

        /// <summary>
        /// Stores the native handle and returns this same instance, so every search afterwards uses
        /// that handle.
        /// </summary>
        internal override SurveillanceService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }
		/**
		* Search the vigilances related to the specified product group.
		* @param commonNameGroupId	The product group id
		* @return					The list of vigilances
		*/
		public SurveillanceCommentCoupleList SearchByCommonNameGroupId(int commonNameGroupId) {
            // A zero result from the native search comes back as null rather than an empty list,
            // so callers must check for null.
            IntPtr p = SurveillanceService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            return (p != IntPtr.Zero ? new SurveillanceCommentCoupleList(p) : null);
        }

        
		/**
		* Search the vigilances related to the specified product.
		* @param productId The product id
		* @return          The list of vigilances
		*/
        public SurveillanceCommentCoupleList SearchByProductId(int productId) {
            // As with the group search, a zero native result comes back as null instead of an
            // empty list.
            IntPtr p = SurveillanceService_searchByProductId(vapi, productId);
            return (p != IntPtr.Zero ? new SurveillanceCommentCoupleList(p) : null);
        }
    }
}
