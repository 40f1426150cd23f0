/*
 * Wraps a native record that pairs a biosimilar group with a product biosimilar type. The group
 * getter returns a fresh BiosimilarGroup wrapper on each read, or null when the native side gives
 * a zero pointer. The type comes straight back from native code as an enum. Dispose zeroes the
 * pointer, so the finalizer then skips release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class BiosimilarGroupProductTypeCouple : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr BiosimilarGroupProductTypeCouple_getBiosimilarGroup(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern ProductBiosimilarType BiosimilarGroupProductTypeCouple_getProductBiosimilarType(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void BiosimilarGroupProductTypeCouple_release(System.IntPtr list);
    
    internal BiosimilarGroupProductTypeCouple(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~BiosimilarGroupProductTypeCouple()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            BiosimilarGroupProductTypeCouple_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        BiosimilarGroupProductTypeCouple_release(_pointer);
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Get the 'BiosimilarGroup'
    /// </summary>
    /// <returns>BiosimilarGroup.</returns>
    public BiosimilarGroup BiosimilarGroup
    {
        get
        {
            System.IntPtr p = BiosimilarGroupProductTypeCouple_getBiosimilarGroup(_pointer);
			// Each non-null result is a separate wrapper with its own finalizer, which releases
			// the group pointer it was given.
			return p == System.IntPtr.Zero ? null : new BiosimilarGroup(p);
        }
    }
    /// <summary>
    /// Get ProductBiosimilarType.
    /// </summary>
    /// <returns>ProductBiosimilarType.</returns>
    public ProductBiosimilarType ProductBiosimilarType
    {
        get
        {
            return BiosimilarGroupProductTypeCouple_getProductBiosimilarType(_pointer);
        }
    }
}
}
