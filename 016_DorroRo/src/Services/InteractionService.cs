using System;
using System.Collections.Generic;
using DorroRo.Domain;

namespace DorroRo.Services
{
    /// <summary>
    /// Every query passes the engine handle stored by GetInstance. Calling a query before
    /// GetInstance sends a zero handle.
    /// </summary>
    public class InteractionService : AbstractDalverexService<InteractionService>
    {
        private IntPtr vapi;
        
        /// <summary>
        /// This stores the engine handle on this same instance and returns it, so the service keeps
        /// no state apart from that handle.
        /// </summary>
        internal override InteractionService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        /// <summary>
        /// Get all interactions between CommonNameGroups for the given InteractionSeverityType. Also provides additionnal lists to get a quick view of the missing interactions.
        /// </summary>
        /// <param name="commonNameGroupIds">
        /// CommonNameGroups ids. At least one item is necessary to get the results.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// The result.
        /// </returns>
        public InteractionCommonNameGroupResult GetInteractionCouplesForCommonNameGroupIds(IEnumerable<Int32> commonNameGroupIds, InteractionSeverityType severity)
        {
            IntPtr res;
            // The ids are copied into an array because the native call takes a contiguous int
            // buffer together with its length. An empty sequence is sent with length 0, and a null
            // sequence throws ArgumentNullException from the List constructor.
            int[] ids = new System.Collections.Generic.List<int>(commonNameGroupIds).ToArray();
            res = InteractionService_getInteractionCouplesForCommonNameGroupIds(vapi, ids, ids.Length, severity);
            // A zero pointer from the engine becomes null. Otherwise the caller receives a wrapper
            // that owns the result and releases it.
            return res == IntPtr.Zero ? null : new InteractionCommonNameGroupResult(res);
        }
        
        /// <summary>
        /// Gets all interactions between a product and a selection of products, along with control of products identification (see <see cref="Product"/>). At least one product id is mandatory.
        /// </summary>
        /// <param name="productId">
        /// The product to compare with.
        /// </param>
        /// <param name="productIds">
        /// Product ids. One item in this list is mandatory.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// The result.
        /// </returns>
        public InteractionResult GetInteractionCouplesForOneProductId(int productId, IEnumerable<Int32> productIds, InteractionSeverityType severity)
        {
            IntPtr res;
            // The ids are copied into an array so the native side receives both the buffer and its
            // count. productId is passed separately and is not part of that array.
            int[] ids = new System.Collections.Generic.List<int>(productIds).ToArray();
            res = InteractionService_getInteractionCouplesForOneProductId(vapi, productId, ids, ids.Length, severity);
            // A zero result maps to null. Otherwise the returned InteractionResult owns the native
            // result.
            return res == IntPtr.Zero ? null : new InteractionResult(res);
        }
        
        /// <summary>
        /// Gets all interactions between a selection of products, along with control of products identification (see <see cref="Product"/>). At least two product ids are necessary.
        /// 
        /// You can then list, for instance, the highest severity interactions by search for each couple.
        /// </summary>
        /// <remarks>
        /// For example, this method can be used for search for all interactions between drug A and TRT B (made of 3 products), and between TRT A and TRT B.
        /// </remarks>
        /// <param name="productIds">
        /// Product ids. At least two items are necessary.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// The result.
        /// </returns>
        public InteractionResult GetInteractionCouplesForProductIds(IEnumerable<Int32> productIds, InteractionSeverityType severity)
        {
            IntPtr res;
            // The sequence is copied into an array before the call. The count passed is the array
            // length, so duplicate ids are sent as they are.
            int[] ids = new System.Collections.Generic.List<int>(productIds).ToArray();
            res = InteractionService_getInteractionCouplesForProductIds(vapi, ids, ids.Length, severity);
            // A zero pointer becomes null. Otherwise a wrapper takes ownership of the native
            // result.
            return res == IntPtr.Zero ? null : new InteractionResult(res);
        }
        
        /// <summary>
        /// Returns the interaction information from the interactionId. Call <see cref="Interaction.InteractionId"/>.
        /// </summary>
        /// <param name="interactionId">
        /// The interaction id.
        /// </param>
        /// <returns>
        /// The interaction. Returns null if no match.
        /// </returns>
        public Interaction SearchByInteractionId(int interactionId)
        {
            IntPtr res;
            // Only the id and the engine handle are passed, with no severity filter.
            res = InteractionService_searchByInteractionId(vapi, interactionId);
            // A zero pointer becomes null, which matches the documented "null if no match".
            return res == IntPtr.Zero ? null : new Interaction(res);
        }
        
        /// <summary>
        /// Gets the list of interactions for a CommonNameGroup with other given CommonNameGroups. CommonNameGroups that don't IntrationCommonNameGroups couples are listed.
        /// </summary>
        /// <param name="commonNameGroupId">
        /// The commonNameGroup to compare with.
        /// </param>
        /// <param name="commonNameGroupIds">
        /// CommonNameGroups ids. At least one item is necessary to get the results.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// All interactions between CommonNameGroups for the given InteractionSeverityType. Also give additionnal lists to get a quick view of the missing interactions.
        /// </returns>
        public InteractionCommonNameGroupResult SearchInteractionCouplesForCommonNameGroupId(int commonNameGroupId, IEnumerable<Int32> commonNameGroupIds, InteractionSeverityType severity)
        {
            IntPtr res;
            // The ids are copied into an array for the buffer-and-count signature.
            // commonNameGroupId is passed separately from that list.
            int[] ids = new System.Collections.Generic.List<int>(commonNameGroupIds).ToArray();
            res = InteractionService_searchInteractionCouplesForCommonNameGroupId(vapi, commonNameGroupId, ids, ids.Length, severity);
            // A zero pointer becomes null. Otherwise the result wrapper owns the native object.
            return res == IntPtr.Zero ? null : new InteractionCommonNameGroupResult(res);
        }
        
        /// <summary>
        /// Gets the interactions for the CommonNameGroups. CommonNameGroups that don't IntrationCommonNameGroups couples are listed.
        /// 
        /// At least two CommonNameGroups are necessary to get the results.
        /// </summary>
        /// <param name="commonNameGroupIds">
        /// CommonNameGroups ids. At least one item is necessary to get the results.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// All interactions between CommonNameGroups for the given InteractionSeverityType. Also give additionnal lists to get a quick view of the missing interactions.
        /// </returns>
        public InteractionCommonNameGroupResult SearchInteractionCouplesForCommonNameGroupIds(IEnumerable<Int32> commonNameGroupIds, InteractionSeverityType severity)
        {
            IntPtr res;
            int[] ids = new System.Collections.Generic.List<int>(commonNameGroupIds).ToArray();
            // The sequence is copied into an array, and its length is passed as the count the
            // native code reads.
            res = InteractionService_searchInteractionCouplesForCommonNameGroupIds(vapi, ids, ids.Length, severity);
            return res == IntPtr.Zero ? null : new InteractionCommonNameGroupResult(res);
        }
        
        /// <summary>
        /// Gets the list of interactions for a product with other given product. Products that don't IntrationProduct couples are listed.
        /// </summary>
        /// <param name="productId">
        /// The product to compare with.
        /// </param>
        /// <param name="productIds">
        /// Product ids. At least one item is mandatory to get the results.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// All interactions between products for the given InteractionSeverityType. Also give additionnal lists to get a quick view of the missing interactions.
        /// </returns>
        public InteractionResult SearchInteractionCouplesForProductId(int productId, IEnumerable<Int32> productIds, InteractionSeverityType severity)
        {
            IntPtr res;
            // The ids are copied into an array for the native buffer-and-count parameters. The
            // single productId travels separately.
            int[] ids = new System.Collections.Generic.List<int>(productIds).ToArray();
            res = InteractionService_searchInteractionCouplesForProductId(vapi, productId, ids, ids.Length, severity);
            return res == IntPtr.Zero ? null : new InteractionResult(res);
        }
        
        /// <summary>
        /// Gets the interactions for the products. Products that don't IntrationProduct couples are listed.
        /// 
        /// At least two products are necessary to get the results.
        /// </summary>
        /// <param name="productIds">
        /// Products ids. At least one item is necessary to get the results.
        /// </param>
        /// <param name="severity">
        /// The InteractionSeverityType.
        /// </param>
        /// <returns>
        /// All interactions between products for the given InteractionSeverityType. Also give additionnal lists to get a quick view of the missing interactions.
        /// </returns>
        public InteractionResult SearchInteractionCouplesForProductIds(IEnumerable<Int32> productIds, InteractionSeverityType severity)
        {
            IntPtr res;
            int[] ids = new System.Collections.Generic.List<int>(productIds).ToArray();
            // The array and its length are passed together, so the native side reads exactly
            // ids.Length entries.
            res = InteractionService_searchInteractionCouplesForProductIds(vapi, ids, ids.Length, severity);
            return res == IntPtr.Zero ? null : new InteractionResult(res);
        }

        /// <summary>
        /// These are the native entry points. Each id array is marshalled as a pointer to its first
        /// element, next to an explicit element count.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_getInteractionCouplesForCommonNameGroupIds(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_getInteractionCouplesForOneProductId(IntPtr vapi, int productId, int[] productIds, int nproductIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_getInteractionCouplesForProductIds(IntPtr vapi, int[] productIds, int nproductIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_searchByInteractionId(IntPtr vapi, int interactionId);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_searchInteractionCouplesForCommonNameGroupId(IntPtr vapi, int commonNameGroupId, int[] commonNameGroupIds, int ncommonNameGroupIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_searchInteractionCouplesForCommonNameGroupIds(IntPtr vapi, int[] commonNameGroupIds, int ncommonNameGroupIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_searchInteractionCouplesForProductId(IntPtr vapi, int productId, int[] productIds, int nproductIds, InteractionSeverityType severity);
        [System.Runtime.InteropServices.DllImport("dorroro.dll")] private static extern IntPtr InteractionService_searchInteractionCouplesForProductIds(IntPtr vapi, int[] productIds, int nproductIds, InteractionSeverityType severity);
    }
}
