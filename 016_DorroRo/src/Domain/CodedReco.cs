/*
 * Wraps a native coded recommendation that links a recommendation to its sources. On each read,
 * the recommendation becomes a Reco wrapper, or null for a zero pointer, and the sources become a
 * RelatedRecoSourceList. Dispose releases the native object and zeroes the pointer, so the
 * finalizer skips it.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
public class CodedReco : DalverexBean
{
    [DllImport("dorroro")]
    internal static extern System.IntPtr CodedReco_getRecommendation(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern System.IntPtr CodedReco_getSources(System.IntPtr instance);
    [DllImport("dorroro")]
    internal static extern void CodedReco_release(System.IntPtr list);
    
    internal CodedReco(System.IntPtr pointer)
        : base(pointer)
    {
    }
    
    ~CodedReco()
    {
        if (_pointer != System.IntPtr.Zero)
        {
            CodedReco_release(_pointer);
        }
    }
    
    public void Dispose()
    {
        CodedReco_release(_pointer);
        _pointer = System.IntPtr.Zero;
    }


    /// <summary>
    /// Get the 'Recommendation'
    /// </summary>
    /// <returns>Reco.</returns>
    public Reco Recommendation
    {
        get
        {
            System.IntPtr p = CodedReco_getRecommendation(_pointer);
			return p == System.IntPtr.Zero ? null : new Reco(p);
        }
    }
    /// <summary>
    /// Get the 'Sources'
    /// </summary>
    /// <returns>Source Recommendation. : RelatedRecoSourceList</returns>
    public RelatedRecoSourceList Sources
    {
        get
        {
            // Unlike Recommendation, this result is wrapped without a zero check, and a new list
            // object is built on every read.
            return new RelatedRecoSourceList(CodedReco_getSources(_pointer));
        }
    }
}
}
