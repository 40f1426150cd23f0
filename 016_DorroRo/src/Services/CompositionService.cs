/*
 * Searches compositions through dorroro.dll in four ways: by common name group ids, by product
 * with a set of substance types, by product with one substance type, or by ucdId with substance
 * types. Collection arguments are copied into arrays and sent together with their lengths, because
 * the native functions receive only a raw array. Every call passes the vapi handle set by
 * GetInstance. A zero native result becomes null, and any other result is wrapped in a
 * CommonNameGroupCompositionList or an ItemCompositionsCoupleList.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
    public class CompositionService : AbstractDalverexService<CompositionService>
    {
        private IntPtr vapi;
        /// <summary>
        /// The array arrives as a pointer to its first element, so the count parameter is the only
        /// length the native side gets.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "CompositionService_searchByCommonNameGroupIds")]
        private static extern IntPtr CompositionService_searchByCommonNameGroupIds(
            IntPtr vapi,
            int[] commonNameGroupIds,
            int ncommonNameGroupIds
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositionService_searchCompositionsByProduct")]
        private static extern IntPtr CompositionService_searchCompositionsByProduct(
            IntPtr vapi,
            int productId,
            Domain.SubstanceType[] substanceTypes,
            int nsubstanceTypes
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositionService_searchCompositionsByProductIdAndSubstanceType")]
        private static extern IntPtr CompositionService_searchCompositionsByProductIdAndSubstanceType(
            IntPtr vapi,
            int productId,
            Domain.SubstanceType substanceType
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositionService_searchCompositionsByUcdIdAndSubstanceTypes")]
        private static extern IntPtr CompositionService_searchCompositionsByUcdIdAndSubstanceTypes(
            IntPtr vapi,
            int ucdId,
            Domain.SubstanceType[] substanceTypes,
            int nsubstanceTypes
        );

        /// <summary>
        /// Must run before the searches: until then vapi is IntPtr.Zero, and that value is what
        /// each native call receives.
        /// </summary>
        internal override CompositionService GetInstance(IntPtr vapi)
        {
            this.vapi = vapi;
            return this;
        }

        public Domain.CommonNameGroupCompositionList SearchByCommonNameGroupIds(System.Collections.Generic.IEnumerable<int> commonNameGroupIds) {
            IntPtr p;
            // Copying through List<int> reads the enumerable exactly once. A null argument makes
            // the List constructor throw ArgumentNullException before any native call is made. For
            // ids 3, 7 and 12 the array has length 3, and 3 is passed as the count.
            int[] arr1 = new System.Collections.Generic.List<int>(commonNameGroupIds).ToArray();
            p = CompositionService_searchByCommonNameGroupIds(
                vapi,
                arr1,
                arr1.Length
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.CommonNameGroupCompositionList(p);
            }
            return null;
        }

        public Domain.ItemCompositionsCoupleList SearchCompositionsByProduct(int productId, System.Collections.Generic.IEnumerable<Domain.SubstanceType> substanceTypes) {
            IntPtr p;
            // An empty enumerable gives a zero-length array and a count of 0, and the native call
            // is still made with them.
            Domain.SubstanceType[] arr2 = new System.Collections.Generic.List<Domain.SubstanceType>(substanceTypes).ToArray();
            p = CompositionService_searchCompositionsByProduct(
                vapi,
                productId,
                arr2,
                arr2.Length
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.ItemCompositionsCoupleList(p);
            }
            return null;
        }

        /// <summary>
        /// Single-type form of SearchCompositionsByProduct: the enum value is passed directly, with
        /// no array or count.
        /// </summary>
        public Domain.ItemCompositionsCoupleList SearchCompositionsByProductIdAndSubstanceType(int productId, Domain.SubstanceType substanceType) {
            IntPtr p = CompositionService_searchCompositionsByProductIdAndSubstanceType(
                vapi,
                productId,
                substanceType
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.ItemCompositionsCoupleList(p);
            }
            return null;
        }

        public Domain.ItemCompositionsCoupleList SearchCompositionsByUcdIdAndSubstanceTypes(int ucdId, System.Collections.Generic.IEnumerable<Domain.SubstanceType> substanceTypes) {
            IntPtr p;
            Domain.SubstanceType[] arr2 = new System.Collections.Generic.List<Domain.SubstanceType>(substanceTypes).ToArray();
            p = CompositionService_searchCompositionsByUcdIdAndSubstanceTypes(
                vapi,
                ucdId,
                arr2,
                arr2.Length
            );
            if (p != IntPtr.Zero)
            {
                return new Domain.ItemCompositionsCoupleList(p);
            }
            return null;
        }
    }
}
