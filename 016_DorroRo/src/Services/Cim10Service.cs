using System.Runtime.InteropServices;

namespace DorroRo.Services
{
/// <summary>
/// CIM10 lookups through the native API handle. Every method returns null when the native call
/// yields zero.
/// </summary>
public class Cim10Service : AbstractDalverexService<Cim10Service>
{
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getAllCim10s(System.IntPtr vapi, int pageNumber, int pageSize);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getChildren(System.IntPtr vapi, int cim10Id);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getCim10sByGIPMSIFiltered(System.IntPtr vapi, int indicationGroupId);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getContraIndication(System.IntPtr vapi, int cim10Id);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getIndicationGroup(System.IntPtr vapi, int cim10Id);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getParent(System.IntPtr vapi, int cim10Id);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_getRootNode(System.IntPtr vapi);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchByAldId(System.IntPtr vapi, int aldId);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchByCode(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string code);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchByContraIndicationId(System.IntPtr vapi, int contraIndicationId);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchById(System.IntPtr vapi, int cim10Id);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchByIndicationGroupId(System.IntPtr vapi, int indicationGroupId);
    [DllImport("dorroro")]
    private static extern System.IntPtr Cim10Service_searchByName(System.IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
    
    private System.IntPtr vapi;

    /// <summary>
    /// Must be called before any query, because every native call below passes this vapi.
    /// </summary>
    internal override Cim10Service GetInstance(System.IntPtr vapi)
    {
        this.vapi = vapi;
        return this;
    }


    /// <summary>
    /// Get all CIM10 codes known by the DALVEREX database.
    /// </summary>
    /// <param name="pageNumber">int.</param>
    /// <param name="pageSize">int.</param>
    /// <returns>DorroRo.Domain.PagedResultCim10.</returns>
    public DorroRo.Domain.PagedResultCim10 GetAllCim10s(int pageNumber, int pageSize)
    {
        // The page arguments are passed unchanged to the native call; their base and bounds are
        // decided natively.
        System.IntPtr p = Cim10Service_getAllCim10s(vapi, pageNumber, pageSize);
        // Null when the native side returns no page.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.PagedResultCim10(p);
    }
    /// <summary>
    /// Get children of a CIM10 Code by the Code identifier.
    /// </summary>
    /// <param name="cim10Id">int.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List GetChildren(int cim10Id)
    {
        System.IntPtr p = Cim10Service_getChildren(vapi, cim10Id);
        // A leaf node, or an unknown id, can give null here rather than an empty list.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <param name="indicationGroupId">int.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List GetCim10sByGIPMSIFiltered(int indicationGroupId)
    {
        // The indication group id is passed as given; the filtering is done natively.
        System.IntPtr p = Cim10Service_getCim10sByGIPMSIFiltered(vapi, indicationGroupId);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <summary>
    /// Get contraindications associated to a CIM 10 code using its identifier.
    /// </summary>
    /// <param name="cim10Id">int.</param>
    /// <returns>DorroRo.Domain.ContraIndicationList.</returns>
    public DorroRo.Domain.ContraIndicationList GetContraIndication(int cim10Id)
    {
        System.IntPtr p = Cim10Service_getContraIndication(vapi, cim10Id);
        // Null when the native call returns no contraindication list.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.ContraIndicationList(p);
    }
    /// <param name="cim10Id">int.</param>
    /// <returns>DorroRo.Domain.IndicationGroupList.</returns>
    public DorroRo.Domain.IndicationGroupList GetIndicationGroup(int cim10Id)
    {
        System.IntPtr p = Cim10Service_getIndicationGroup(vapi, cim10Id);
        // Null when the code has no indication group list.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.IndicationGroupList(p);
    }
    /// <summary>
    /// get parent of a cim10 using its identifier
    /// </summary>
    /// <param name="cim10Id">int.</param>
    /// <returns>DorroRo.Domain.Cim10.</returns>
    public DorroRo.Domain.Cim10 GetParent(int cim10Id)
    {
        System.IntPtr p = Cim10Service_getParent(vapi, cim10Id);
        // Null for the root node or for an unknown id.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10(p);
    }
    /// <summary>
    /// Get the root node of the CIM10 tree.
    /// </summary>
    /// <returns>DorroRo.Domain.Cim10.</returns>
    public DorroRo.Domain.Cim10 GetRootNode()
    {
        System.IntPtr p = Cim10Service_getRootNode(vapi);
        // The tree root is the starting point for walking down with GetChildren.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10(p);
    }
    /// <summary>
    /// Get CIM10s linked to a given ALD
    /// </summary>
    /// <param name="aldId">int.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List SearchByAldId(int aldId)
    {
        System.IntPtr p = Cim10Service_searchByAldId(vapi, aldId);
        // Null when no CIM10 code is linked to this ALD id.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <summary>
    /// Search cim10s by their code.
    /// </summary>
    /// <param name="code">System.String.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List SearchByCode(string code)
    {
        // The code is marshalled as an ANSI string, so characters outside the current code page
        // may not survive the call.
        System.IntPtr p = Cim10Service_searchByCode(vapi, code);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <summary>
    /// Search cim10 related to contraindication id.
    /// </summary>
    /// <param name="contraIndicationId">int.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List SearchByContraIndicationId(int contraIndicationId)
    {
        // Null when no CIM10 code matches this contraindication id.
        System.IntPtr p = Cim10Service_searchByContraIndicationId(vapi, contraIndicationId);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <summary>
    /// Search a cim10 by its identifier.
    /// </summary>
    /// <param name="cim10Id">int.</param>
    /// <returns>DorroRo.Domain.Cim10.</returns>
    public DorroRo.Domain.Cim10 SearchById(int cim10Id)
    {
        System.IntPtr p = Cim10Service_searchById(vapi, cim10Id);
        // Null when no CIM10 code has this id.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10(p);
    }
    /// <summary>
    /// Search all cim10s linked to an indication group
    /// </summary>
    /// <param name="indicationGroupId">int.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List SearchByIndicationGroupId(int indicationGroupId)
    {
        System.IntPtr p = Cim10Service_searchByIndicationGroupId(vapi, indicationGroupId);
        // Null when the indication group has no linked CIM10 codes.
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
    /// <summary>
    /// Search cim10s by their name.
    /// </summary>
    /// <param name="name">System.String.</param>
    /// <returns>DorroRo.Domain.Cim10List.</returns>
    public DorroRo.Domain.Cim10List SearchByName(string name)
    {
        // The name is marshalled as ANSI, like the code. The match rules are decided natively.
        System.IntPtr p = Cim10Service_searchByName(vapi, name);
        return p == System.IntPtr.Zero ? null : new DorroRo.Domain.Cim10List(p);
    }
}
}
