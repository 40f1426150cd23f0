/*
 * Adapts a native list of coded recommendations to the list base class, which gets the native
 * item, count and release functions. This class only wraps each item pointer as a new CodedReco.
 */
namespace DorroRo.Domain
{
public class CodedRecoList : AbstractDalverexList<CodedReco>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr CodedRecoList_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int CodedRecoList_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void CodedRecoList_release(System.IntPtr list);
    
    internal CodedRecoList(System.IntPtr pointer) : base(pointer, CodedRecoList_getItem, CodedRecoList_getCount, CodedRecoList_release)
    {
        
    }
    
    internal override CodedReco GetInstance(System.IntPtr value)
    {
        return new CodedReco(value);
    }
}
}
