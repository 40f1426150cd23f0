/*
 * Adapts a native summarized-drug list to AbstractDalverexList. It passes its dorroro.dll item,
 * count and release functions as delegates and wraps item pointers in SummarizedDrug objects.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SummarizedDrugList : AbstractDalverexList<SummarizedDrug>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr SummarizedDrugList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int SummarizedDrugList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void SummarizedDrugList_release (IntPtr list);

        internal SummarizedDrugList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(SummarizedDrugList_getItem),
        new GetCountDelegate(SummarizedDrugList_getCount),
        new ReleaseDelegate(SummarizedDrugList_release)) {}

        /// <summary>
        /// Returns a new wrapper per call; the pointer is not checked for zero.
        /// </summary>
        internal override SummarizedDrug GetInstance(IntPtr value) {
            return new SummarizedDrug(value);
        }        
    }
}
