/*
 * Adapts a native CISP list to the list base class. It passes the base the native item, count and
 * release functions, and this class only turns each item pointer into a new Cisp wrapper.
 */
namespace DorroRo.Domain
{
public class CispList : AbstractDalverexList<Cisp>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr CispList_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int CispList_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void CispList_release(System.IntPtr list);
    
    internal CispList(System.IntPtr pointer) : base(pointer, CispList_getItem, CispList_getCount, CispList_release)
    {
        
    }
    
    internal override Cisp GetInstance(System.IntPtr value)
    {
        return new Cisp(value);
    }
}
}
