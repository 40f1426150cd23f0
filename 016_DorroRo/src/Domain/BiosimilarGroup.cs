/*
 * Wraps a native biosimilar group record from the dorroro library, reading its comment, identifier
 * and name on demand through native getters called with the held pointer. Nothing is cached, so
 * each read goes into native code again. The record is released once: either by Dispose, which
 * then zeroes the pointer, or by the finalizer, which skips a zeroed pointer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class BiosimilarGroup : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr BiosimilarGroup_getComment(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern int BiosimilarGroup_getId(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr BiosimilarGroup_getName(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void BiosimilarGroup_release(System.IntPtr list);
    
    internal BiosimilarGroup(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~BiosimilarGroup()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            BiosimilarGroup_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        BiosimilarGroup_release(_pointer);
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Get Comment.
    /// </summary>
    /// <returns>System.String.</returns>
    public string Comment
    {
        get
        {
            // A zero pointer from the native getter comes back as a null string.
            return Marshal.PtrToStringAnsi(BiosimilarGroup_getComment(_pointer));
        }
    }
    /// <summary>
    /// Get Id.
    /// </summary>
    /// <returns>int.</returns>
    public int Id
    {
        get
        {
            return BiosimilarGroup_getId(_pointer);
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
            return Marshal.PtrToStringAnsi(BiosimilarGroup_getName(_pointer));
        }
    }
}
}
