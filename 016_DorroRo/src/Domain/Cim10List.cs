/*
 * Adapts a native CIM10 list to the list base class, which receives the native item, count and
 * release functions. This class only wraps each item pointer as a new Cim10 whose finalizer
 * releases it.
 */
namespace DorroRo.Domain
{
public class Cim10List : AbstractDalverexList<Cim10>
{
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern System.IntPtr Cim10List_getItem(System.IntPtr list, int index);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern int Cim10List_getCount(System.IntPtr list);
    [System.Runtime.InteropServices.DllImport("dorroro")]
    internal static extern void Cim10List_release(System.IntPtr list);
    
    internal Cim10List(System.IntPtr pointer) : base(pointer, Cim10List_getItem, Cim10List_getCount, Cim10List_release)
    {
        
    }
    
    internal override Cim10 GetInstance(System.IntPtr value)
    {
        return new Cim10(value);
    }
}
}
