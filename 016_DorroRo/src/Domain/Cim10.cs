/*
 * Wraps a native CIM10 record from the dorroro library: its code, name, id, parent id, rank, type
 * id and label, source and source date. Each property read calls the matching native getter with
 * the held pointer. Strings are copied into managed text, and the source date is converted from a
 * count of seconds into a DateTime. Values are never cached. The record is released once: either
 * by Dispose, which zeroes the pointer, or by the finalizer, which skips a zeroed pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class Cim10 : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cim10_getCode(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int Cim10_getId(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cim10_getName(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int Cim10_getParentId(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int Cim10_getRank(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cim10_getSource(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern long Cim10_getSourceDate(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int Cim10_getTypeId(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr Cim10_getTypeLabel(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void Cim10_release(System.IntPtr list);
    
    internal Cim10(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~Cim10()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            Cim10_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        Cim10_release(_pointer);
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Code.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Code
    {
        get
        {
            // A zero pointer from the native getter becomes a null string rather than an empty
            // one.
            return Marshal.PtrToStringAnsi(Cim10_getCode(_pointer));
        }
    }
    /// <summary>
    /// Id.
    /// </summary>
    /// <returns>int.</returns>
    public int Id
    {
        get
        {
            return Cim10_getId(_pointer);
        }
    }
    /// <summary>
    /// Name.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Name
    {
        get
        {
            return Marshal.PtrToStringAnsi(Cim10_getName(_pointer));
        }
    }
    /// <summary>
    /// ParentId.
    /// </summary>
    /// <returns>int.</returns>
    public int ParentId
    {
        get
        {
            // The raw native int is returned as is; no parent record is looked up here.
            return Cim10_getParentId(_pointer);
        }
    }
    /// <summary>
    /// Rank.
    /// </summary>
    /// <returns>int.</returns>
    public int Rank
    {
        get
        {
            return Cim10_getRank(_pointer);
        }
    }
    /// <summary>
    /// Source.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Source
    {
        get
        {
            return Marshal.PtrToStringAnsi(Cim10_getSource(_pointer));
        }
    }
    /// <summary>
    /// SourceDate.
    /// </summary>
    /// <returns>System.DateTime.</returns>
    public System.DateTime SourceDate
    {
        get
        {
            // The native value counts seconds after the Unix epoch. For example, 86400 gives
            // midnight UTC one day after the epoch, and a negative count lands before it.
            long p = Cim10_getSourceDate(_pointer);
			// Zero maps to default(DateTime) rather than to the epoch itself, and carries
			// DateTimeKind.Unspecified, while every other result is Utc. A count beyond DateTime's
			// range throws instead of returning.
			return p == 0 ? new System.DateTime() : new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc) + System.TimeSpan.FromSeconds(p);
        }
    }
    /// <summary>
    /// TypeId.
    /// </summary>
    /// <returns>int.</returns>
    public int TypeId
    {
        get
        {
            return Cim10_getTypeId(_pointer);
        }
    }
    /// <summary>
    /// TypeLabel.
    /// </summary>
    /// <returns>System.String.</returns>
    public string TypeLabel
    {
        get
        {
            return Marshal.PtrToStringAnsi(Cim10_getTypeLabel(_pointer));
        }
    }
}
}
