/*
 * Exposes a native list of ProductBiosimilarTypeCouple entries to managed code by plugging its
 * three exported list functions into the shared list base class.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ProductBiosimilarTypeCoupleList : AbstractDalverexList<ProductBiosimilarTypeCouple>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductBiosimilarTypeCoupleList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductBiosimilarTypeCoupleList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductBiosimilarTypeCoupleList_release(System.IntPtr list);

        internal ProductBiosimilarTypeCoupleList(System.IntPtr pointer)
      : base(pointer, ProductBiosimilarTypeCoupleList_getItem, ProductBiosimilarTypeCoupleList_getCount, ProductBiosimilarTypeCoupleList_release) { }

        /// <summary>
        /// Wraps each raw item pointer in a new ProductBiosimilarTypeCouple with no zero check, so
        /// every call builds a new wrapper object.
        /// </summary>
        internal override ProductBiosimilarTypeCouple GetInstance(System.IntPtr value) { return new ProductBiosimilarTypeCouple(value); }
    }
}
