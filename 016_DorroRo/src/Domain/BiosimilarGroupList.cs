/*
 * Adapts a native list of biosimilar groups to the list base class. It passes the base the native
 * item, count and release functions, so this class only has to wrap each item pointer as a
 * BiosimilarGroup.
 */
namespace DorroRo.Domain
{
public class BiosimilarGroupList : AbstractDalverexList<BiosimilarGroup>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr BiosimilarGroupList_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int BiosimilarGroupList_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void BiosimilarGroupList_release(System.IntPtr list);
    
    internal BiosimilarGroupList(System.IntPtr pointer) : base(pointer, BiosimilarGroupList_getItem, BiosimilarGroupList_getCount, BiosimilarGroupList_release)
    {
        
    }
    
    internal override BiosimilarGroup GetInstance(System.IntPtr value)
    {
        return new BiosimilarGroup(value);
    }
}
}
