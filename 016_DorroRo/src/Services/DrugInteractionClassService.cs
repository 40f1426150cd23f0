/*
 * Runs drug interaction class lookups in the native library through a stored API handle.
 * GetInstance must run first: it saves the handle in vapi and returns this same object. Each
 * search then passes vapi and its key to the matching dorroro.dll function. Every search turns a
 * zero native result into null and otherwise wraps the pointer in the list or item type for that
 * query, so callers must check for null.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	public class DrugInteractionClassService : AbstractDalverexService<DrugInteractionClassService>
	{
        /// <summary>
        /// The native API handle is set only by GetInstance. Until then it is IntPtr.Zero, and that
        /// value is passed to every search.
        /// </summary>
        private IntPtr vapi;

        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchAllInteractingClassesWithDrugInteractionClassId(IntPtr vapi, int drugInteractionClassId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchById(IntPtr vapi, int drugInteractionClassId);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchByInteractionId(IntPtr vapi, int interactionId);

        /// <summary>
        /// The name is marshalled as a null-terminated ANSI string for the native call.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

        [DllImport("dorroro.dll")]
        private static extern IntPtr DrugInteractionClassService_searchByProductId(IntPtr vapi, int productId);
        /// <summary>
        /// A second call replaces the handle held by this instance rather than creating another
        /// service.
        /// </summary>
        internal override DrugInteractionClassService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public DrugInteractionClassSeverityCoupleList SearchAllInteractingClassesWithDrugInteractionClassId(int drugInteractionClassId)
        {
            // This search yields couples of an interacting class with its severity and comments
            // rather than bare classes, hence the couple list type.
            IntPtr retVal = DrugInteractionClassService_searchAllInteractingClassesWithDrugInteractionClassId(vapi, drugInteractionClassId);
            return retVal != IntPtr.Zero ? (new DrugInteractionClassSeverityCoupleList(retVal)) : null;
        }


        public CommonNameGroupDrugInteractionClassList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            IntPtr retVal = DrugInteractionClassService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            return retVal != IntPtr.Zero ? (new CommonNameGroupDrugInteractionClassList(retVal)) : null;
        }


        public DrugInteractionClass SearchById(int drugInteractionClassId)
        {
            IntPtr retVal = DrugInteractionClassService_searchById(vapi, drugInteractionClassId);
            return retVal != IntPtr.Zero ? (new DrugInteractionClass(retVal)) : null;
        }


        public DrugInteractionClassList SearchByInteractionId(int interactionId)
        {
            IntPtr retVal = DrugInteractionClassService_searchByInteractionId(vapi, interactionId);
            return retVal != IntPtr.Zero ? (new DrugInteractionClassList(retVal)) : null;
        }


        public DrugInteractionClassList SearchByName(string name)
        {
            IntPtr retVal = DrugInteractionClassService_searchByName(vapi, name);
            return retVal != IntPtr.Zero ? (new DrugInteractionClassList(retVal)) : null;
        }


        public DrugInteractionClassList SearchByProductId(int productId)
        {
            IntPtr retVal = DrugInteractionClassService_searchByProductId(vapi, productId);
            return retVal != IntPtr.Zero ? (new DrugInteractionClassList(retVal)) : null;
        }    

    }
}
