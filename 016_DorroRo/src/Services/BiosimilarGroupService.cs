/*
 * Looks up biosimilar groups in the native library through a handle stored by GetInstance. Each
 * search passes that handle and an integer identifier to native code and wraps the returned
 * pointer, giving null when the native side returns zero. Until GetInstance runs, the handle is
 * IntPtr.Zero, and that is what the searches pass.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Services
{
public class BiosimilarGroupService : AbstractDalverexService<BiosimilarGroupService>
{
    [DllImport("dorroro")]
    private static extern System.IntPtr BiosimilarGroupService_searchById(System.IntPtr vapi, int biosimilarGroupId);
    [DllImport("dorroro")]
    private static extern System.IntPtr BiosimilarGroupService_searchByProductId(System.IntPtr vapi, int productId);
    
    private System.IntPtr vapi;

    internal override BiosimilarGroupService GetInstance(System.IntPtr vapi)
    {
        // GetInstance returns this same object, so calling it again replaces the handle for every
        // earlier holder of the reference.
        this.vapi = vapi;
        return this;
    }


    /// <summary>
    /// Get a biosimilar group by its id.
    /// </summary>
    /// <param name="biosimilarGroupId">int.</param>
    /// <returns>DorroRo.Domain.BiosimilarGroup.</returns>
    public DorroRo.Domain.BiosimilarGroup SearchById(int biosimilarGroupId)
    {
        System.IntPtr p = BiosimilarGroupService_searchById(vapi, biosimilarGroupId);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.BiosimilarGroup(p);
    }
    /// <summary>
    /// Return the couple (biosimilar group, product type) by the product id.
    /// </summary>
    /// <param name="productId">int.</param>
    /// <returns>DorroRo.Domain.BiosimilarGroupProductTypeCouple.</returns>
    public DorroRo.Domain.BiosimilarGroupProductTypeCouple SearchByProductId(int productId)
    {
        System.IntPtr p = BiosimilarGroupService_searchByProductId(vapi, productId);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.BiosimilarGroupProductTypeCouple(p);
    }
}
}
