/*
 * Wraps a native CISP record from the dorroro library, reading its code, identifier and name
 * through native getters each time a property is read. Strings are copied into managed text, and a
 * zero pointer from a getter becomes null. Dispose releases the record and zeroes the pointer, so
 * the finalizer, which checks for zero, does not release it again.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class Cisp : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cisp_getCode(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int Cisp_getId(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cisp_getName(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void Cisp_release(System.IntPtr list);
    
    internal Cisp(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~Cisp()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            Cisp_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        Cisp_release(_pointer);
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Get the code.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Code
    {
        get
        {
            return Marshal.PtrToStringAnsi(Cisp_getCode(_pointer));
        }
    }
    /// <summary>
    /// Get the id.
    /// </summary>
    /// <returns>int.</returns>
    public int Id
    {
        get
        {
            return Cisp_getId(_pointer);
        }
    }
    /// <summary>
    /// Get the name.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Name
    {
        get
        {
            return Marshal.PtrToStringAnsi(Cisp_getName(_pointer));
        }
    }
}
}
