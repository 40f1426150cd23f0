/*
 * Presents a native summarized-alert list through AbstractDalverexList. It supplies the
 * dorroro.dll item, count and release functions as delegates and wraps each item pointer in a
 * SummarizedAlert.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SummarizedAlertList : AbstractDalverexList<SummarizedAlert>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr SummarizedAlertList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int SummarizedAlertList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void SummarizedAlertList_release (IntPtr list);

        internal SummarizedAlertList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(SummarizedAlertList_getItem),
        new GetCountDelegate(SummarizedAlertList_getCount),
        new ReleaseDelegate(SummarizedAlertList_release)) {}

        /// <summary>
        /// Each call creates a new SummarizedAlert over the given pointer, with no zero check.
        /// </summary>
        internal override SummarizedAlert GetInstance(IntPtr value) {
            return new SummarizedAlert(value);
        }        
    }
}
