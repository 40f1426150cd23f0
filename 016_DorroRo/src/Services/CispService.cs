using System.Runtime.InteropServices;

namespace DorroRo.Services
{
/// <summary>
/// CISP lookups through the native API handle. Every method returns null on a zero result.
/// </summary>
public class CispService : AbstractDalverexService<CispService>
{
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_getChildren(System.IntPtr vapi, int cispId);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_getIndicationGroup(System.IntPtr vapi, int cispId);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_getParent(System.IntPtr vapi, int cispId);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_getRootNode(System.IntPtr vapi);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_searchByCode(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string code);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_searchById(System.IntPtr vapi, int cispId);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_searchByIndicationGroupId(System.IntPtr vapi, int indicationGroupId);
    [DllImport("dorroro")]
    private static extern System.IntPtr CispService_searchByName(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
    
    private System.IntPtr vapi;

    /// <summary>
    /// Must be called before any query, because every native call uses the stored vapi.
    /// </summary>
    internal override CispService GetInstance(System.IntPtr vapi)
    {
        this.vapi = vapi;
        return this;
    }


    /// <summary>
    /// Get children of a CISP Code by the Code identifier.
    /// </summary>
    /// <param name="cispId">int.</param>
    /// <returns>DorroRo.Domain.CispList.</returns>
    public DorroRo.Domain.CispList GetChildren(int cispId)
    {
        System.IntPtr p = CispService_getChildren(vapi, cispId);
        // A leaf node or an unknown id can give null here rather than an empty list.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.CispList(p);
    }
    /// <summary>
    /// Get indications group linked to a CISP code using its identifier
    /// </summary>
    /// <param name="cispId">int.</param>
    /// <returns>DorroRo.Domain.IndicationGroupList.</returns>
    public DorroRo.Domain.IndicationGroupList GetIndicationGroup(int cispId)
    {
        System.IntPtr p = CispService_getIndicationGroup(vapi, cispId);
        // Null when the CISP code has no indication group list.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.IndicationGroupList(p);
    }
    /// <summary>
    /// get parent of a Cisp using its identifier
    /// </summary>
    /// <param name="cispId">int.</param>
    /// <returns>DorroRo.Domain.Cisp.</returns>
    public DorroRo.Domain.Cisp GetParent(int cispId)
    {
        System.IntPtr p = CispService_getParent(vapi, cispId);
        // Null for the root node or for an unknown id.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cisp(p);
    }
    /// <summary>
    /// Get the root node of the CISP tree.
    /// </summary>
    /// <returns>DorroRo.Domain.Cisp.</returns>
    public DorroRo.Domain.Cisp GetRootNode()
    {
        System.IntPtr p = CispService_getRootNode(vapi);
        // The tree root is the starting point for walking down with GetChildren.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cisp(p);
    }
    /// <summary>
    /// Return a list of CISP for a given code.
    /// </summary>
    /// <param name="code">System.String.</param>
    /// <returns>DorroRo.Domain.CispList.</returns>
    public DorroRo.Domain.CispList SearchByCode(string code)
    {
        // The code is marshalled as ANSI; a code can match several CISP entries, hence a list.
        System.IntPtr p = CispService_searchByCode(vapi, code);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.CispList(p);
    }
    /// <summary>
    /// Return a CISP by its identifier.
    /// </summary>
    /// <param name="cispId">int.</param>
    /// <returns>DorroRo.Domain.Cisp.</returns>
    public DorroRo.Domain.Cisp SearchById(int cispId)
    {
        System.IntPtr p = CispService_searchById(vapi, cispId);
        // Null when no CISP entry has this id.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cisp(p);
    }
    /// <summary>
    /// Return a list of CISP associated to an indication group using the group identifier.
    /// </summary>
    /// <param name="indicationGroupId">int.</param>
    /// <returns>DorroRo.Domain.CispList.</returns>
    public DorroRo.Domain.CispList SearchByIndicationGroupId(int indicationGroupId)
    {
        System.IntPtr p = CispService_searchByIndicationGroupId(vapi, indicationGroupId);
        // Null when the indication group has no linked CISP entries.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.CispList(p);
    }
    /// <summary>
    /// Return a list of CISP for a given name.
    /// </summary>
    /// <param name="name">System.String.</param>
    /// <returns>DorroRo.Domain.CispList.</returns>
    public DorroRo.Domain.CispList SearchByName(string name)
    {
        // The name is marshalled as ANSI. The match rules are decided natively.
        System.IntPtr p = CispService_searchByName(vapi, name);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.CispList(p);
    }
}
}
