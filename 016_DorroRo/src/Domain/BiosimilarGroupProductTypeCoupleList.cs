/*
 * Adapts a native list of group and product-type couples to the list base class. The base is
 * handed the native item, count and release functions. This class supplies only GetInstance, which
 * wraps each item pointer as a BiosimilarGroupProductTypeCouple.
 */
namespace DorroRo.Domain
{
public class BiosimilarGroupProductTypeCoupleList : AbstractDalverexList<BiosimilarGroupProductTypeCouple>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr BiosimilarGroupProductTypeCoupleList_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int BiosimilarGroupProductTypeCoupleList_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void BiosimilarGroupProductTypeCoupleList_release(System.IntPtr list);
    
    internal BiosimilarGroupProductTypeCoupleList(System.IntPtr pointer) : base(pointer, BiosimilarGroupProductTypeCoupleList_getItem, BiosimilarGroupProductTypeCoupleList_getCount, BiosimilarGroupProductTypeCoupleList_release)
    {
        
    }
    
    /// <summary>
    /// A new wrapper is made per call, so fetching one item twice yields two separate objects.
    /// </summary>
    internal override BiosimilarGroupProductTypeCouple GetInstance(System.IntPtr value)
    {
        return new BiosimilarGroupProductTypeCouple(value);
    }
}
}
