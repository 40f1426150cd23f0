using System;
using System.Linq;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Service facade over the native library; every query passes the handle stored by GetInstance,
    /// so GetInstance must run before any search.
    /// </summary>
    public class PhysicoChemicalInteractionService : AbstractDalverexService<PhysicoChemicalInteractionService>
    {
        private IntPtr vapi;

        /// <summary>
        /// Rebinds this same instance to the given native handle and returns it, so all searches
        /// from this object share one handle.
        /// </summary>
        internal override PhysicoChemicalInteractionService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Retrieves the list of interactions of a physico-chemical type, given a criteria of the type of the medicinal product molecule family
        /// </summary>
        /// <param name="commonNameGroupId">Identifiant du critère (IDCritere)</param>
        /// <returns>Returns the list of couple of interactions / comments of a physico-chemical type</returns>

        public PhysicoChemicalInteractionCommentCoupleList SearchByCommonNameGroupId(int commonNameGroupId)
        {
            // The native call returns a list handle, or zero when nothing is found; zero maps to
            // null, never to an empty list.
            IntPtr pointer = PhysicoChemicalInteractionService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            if (pointer != IntPtr.Zero)
            {
                // The returned list takes ownership of the native pointer and frees it through its
                // release function.
                return new PhysicoChemicalInteractionCommentCoupleList(pointer);
            }
            return null;
        }

        /// <summary>
        /// Every entry point in this file binds to dorroro.dll with default marshalling, so the
        /// native signatures must match these declarations exactly.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);

        /// <summary>
        /// Search physico-chemical interaction by its identifier.
        /// </summary>
        /// <param name="physicoChemicalInteractionId">Physico-chemical Interaction ID (id)</param>
        /// <returns>Returns the physico-chemical interaction in question.</returns>
        public PhysicoChemicalInteraction SearchById(int physicoChemicalInteractionId)
        {
            // Zero means no interaction with this identifier, and callers then get null rather
            // than an exception.
            IntPtr pointer = PhysicoChemicalInteractionService_searchById(vapi, physicoChemicalInteractionId);
            if (pointer != IntPtr.Zero)
            {
                return new PhysicoChemicalInteraction(pointer);
            }
            return null;
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchById(IntPtr vapi, int physicoChemicalInteractionId);

        /// <summary>
        /// Search physico-chemical interaction by its name.
        /// </summary>
        /// <param name="name">Name of the physico-chemical interaction</param>
        /// <returns>Returns a list of physico-chemical interaction list in question.</returns>
        public PhysicoChemicalInteractionList SearchByName(String name)
        {
            // The name is marshalled as an ANSI C string, so characters outside the current code
            // page do not reach the native side unchanged.
            IntPtr pointer = PhysicoChemicalInteractionService_searchByName(vapi, name);
            if (pointer != IntPtr.Zero)
            {
                return new PhysicoChemicalInteractionList(pointer);
            }
            return null;
        }

        /// <summary>
        /// LPStr converts the managed string to a null-terminated ANSI buffer for the duration of
        /// the call only.
        /// </summary>
        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] String name);

        /// <summary>
        /// Search physico-chemical interaction by the Drug ID.
        /// </summary>
        /// <param name="productId">Drug ID (idspe)</param>
        /// <returns>Returns a list of physico-chemical interaction list in question.</returns>
        public PhysicoChemicalInteractionList SearchByProductId(int productId)
        {
            // Zero maps to null rather than an empty list, so callers must null-check before
            // enumerating.
            IntPtr pointer = PhysicoChemicalInteractionService_searchByProductId(vapi, productId);
            if (pointer != IntPtr.Zero)
            {
                return new PhysicoChemicalInteractionList(pointer);
            }
            return null;
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// Search for the comments from physico-chemical interaction by the Drug ID.
        /// </summary>
        /// <param name="productId">Drug ID (idspe)</param>
        /// <returns>Returns the list of couple of interactions / comments of a physico-chemical type.</returns>
        public PhysicoChemicalInteractionCommentCoupleList SearchCommentByProductId(int productId)
        {
            // Returns interaction and comment pairs rather than bare interactions; a zero handle
            // yields null.
            IntPtr pointer = PhysicoChemicalInteractionService_searchCommentByProductId(vapi, productId);
            if (pointer != IntPtr.Zero)
            {
                return new PhysicoChemicalInteractionCommentCoupleList(pointer);
            }
            return null;
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchCommentByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// Search physico-chemical interaction by its name.
        /// </summary>
        /// <param name="name">Name of the physico-chemical interaction</param>
        /// <returns>Returns the physico-chemical interaction in question.</returns>
        public PhysicoChemicalInteraction SearchOneByName(String name)
        {
            // Unlike SearchByName this returns a single interaction; a zero handle means no match
            // and yields null.
            IntPtr pointer = PhysicoChemicalInteractionService_searchOneByName(vapi, name);
            if (pointer != IntPtr.Zero)
            {
                return new PhysicoChemicalInteraction(pointer);
            }
            return null;
        }

        [DllImport("dorroro.dll")]
        private static extern IntPtr PhysicoChemicalInteractionService_searchOneByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] String name);
    }
}
