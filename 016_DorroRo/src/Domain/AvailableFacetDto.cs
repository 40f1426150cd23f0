/*
 * Exposes a native facet object from the dorroro library through read-only properties. Every read
 * calls a native getter with the held pointer, so nothing is cached: strings are copied into
 * managed text, and the values list is wrapped anew each time. The native object is released
 * either by Dispose or, if Dispose is never called, by the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class AvailableFacetDto : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr AvailableFacetDto_getLabel(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr AvailableFacetDto_getName(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr AvailableFacetDto_getValues(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void AvailableFacetDto_release(System.IntPtr list);
    
    internal AvailableFacetDto(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~AvailableFacetDto()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            AvailableFacetDto_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        AvailableFacetDto_release(_pointer);
        // Zeroing the pointer here makes the finalizer skip its own release call later.
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Get Label.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Label
    {
        get
        {
            // PtrToStringAnsi copies the native bytes into a new managed string and returns null
            // for a zero pointer.
            return Marshal.PtrToStringAnsi(AvailableFacetDto_getLabel(_pointer));
        }
    }
    /// <summary>
    /// Get Name.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Name
    {
        get
        {
            return Marshal.PtrToStringAnsi(AvailableFacetDto_getName(_pointer));
        }
    }
    /// <summary>
    /// Get the 'Values'
    /// </summary>
    /// <returns>Value Facette Object : FacetValueDtoList</returns>
    public FacetValueDtoList Values
    {
        get
        {
            return new FacetValueDtoList(AvailableFacetDto_getValues(_pointer));
        }
    }
}
}
