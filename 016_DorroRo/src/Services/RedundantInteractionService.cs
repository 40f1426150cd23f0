/*
 * Runs redundant-interaction searches in dorroro.dll, looking up pairs either by product ids or by
 * common-name group ids. GetInstance must first store the native handle, which every search then
 * passes along. Each search copies the ids into an int array, sends the array and its length to
 * the native function, and wraps the returned list pointer. A zero pointer becomes null, so
 * callers must check for null.
 */
using System;
using System.Collections.Generic;
using DorroRo.Domain;
using System.Runtime.InteropServices;

namespace DorroRo.Services {

    public class RedundantInteractionService: AbstractDalverexService<RedundantInteractionService> {
        /// <summary>
        /// This native handle is set only by GetInstance and stays IntPtr.Zero until then, so every
        /// search depends on GetInstance having run first.
        /// </summary>
        private IntPtr vapi;

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionService_searchRedundantInteraction")]
        private static extern IntPtr RedundantInteractionService_searchRedundantInteraction(IntPtr vapi, int[] productIds, int nproductIds);

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionService_searchRedundantInteractionByCommonNameGroupIds")]
        private static extern IntPtr RedundantInteractionService_searchRedundantInteractionByCommonNameGroupIds(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds);

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionService_searchRedundantInteractionByProductIds")]
        private static extern IntPtr RedundantInteractionService_searchRedundantInteractionByProductIds(IntPtr vapi, int[] productIds, int nproductIds);

        /// <summary>
        /// This stores the handle on this same object and returns it, so the object is both the
        /// service and its own factory result.
        /// </summary>
        internal override RedundantInteractionService GetInstance(IntPtr vapi) {
            this.vapi = vapi;
            return this;
        }

        public RedundantInteractionCoupleList SearchRedundantInteraction(IEnumerable<int> productIds) {
            // Copying into a List and then an array gives the marshaller a contiguous int[]. A
            // null argument makes the List constructor throw ArgumentNullException, while an empty
            // sequence sends a zero-length array with a count of 0.
            int[] nproductIds = new List<int>(productIds).ToArray();
            IntPtr ptr = RedundantInteractionService_searchRedundantInteraction(this.vapi, nproductIds, nproductIds.Length);
            // A zero result means the native side returned no list, and the method returns null
            // rather than an empty list.
            return ptr != IntPtr.Zero ? new RedundantInteractionCoupleList(ptr) : null;
        }

        public RedundantInteractionCommonNameGroupCoupleList SearchRedundantInteractionByCommonNameGroupIds(IEnumerable<int> commonNameGroupIds) {
            // The ids are copied into an array the same way; for example, the ids {4, 9} send a
            // two-element array with a count of 2.
            int[] ncommonNameGroupIds = new List<int>(commonNameGroupIds).ToArray();
            IntPtr ptr = RedundantInteractionService_searchRedundantInteractionByCommonNameGroupIds(this.vapi, ncommonNameGroupIds, ncommonNameGroupIds.Length);
            // This returns a common-name-group couple list, or null when the native pointer is
            // zero.
            return ptr != IntPtr.Zero ? new RedundantInteractionCommonNameGroupCoupleList(ptr) : null;
        }

        public RedundantInteractionCoupleList SearchRedundantInteractionByProductIds(IEnumerable<int> productIds) {
            int[] nproductIds = new List<int>(productIds).ToArray();
            // This uses its own native entry point, distinct from SearchRedundantInteraction,
            // although it takes the same product-id input and returns the same list type.
            IntPtr ptr = RedundantInteractionService_searchRedundantInteractionByProductIds(this.vapi, nproductIds, nproductIds.Length);
            return ptr != IntPtr.Zero ? new RedundantInteractionCoupleList(ptr) : null;
        }
    }
}
