/*
 * Adapts a native list of comment and surveillance pairs to AbstractDalverexList, passing the
 * three dorroro.dll list functions as delegates. SurveillanceService returns this type from both
 * of its searches, or null when the native search returns a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SurveillanceCommentCoupleList : AbstractDalverexList<SurveillanceCommentCouple>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr SurveillanceCommentCoupleList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int SurveillanceCommentCoupleList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void SurveillanceCommentCoupleList_release (IntPtr list);

        internal SurveillanceCommentCoupleList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(SurveillanceCommentCoupleList_getItem),
        new GetCountDelegate(SurveillanceCommentCoupleList_getCount),
        new ReleaseDelegate(SurveillanceCommentCoupleList_release)) {}

        /// <summary>
        /// Wraps the item pointer as given, without a zero check.
        /// </summary>
        internal override SurveillanceCommentCouple GetInstance(IntPtr value) {
            return new SurveillanceCommentCouple(value);
        }        
    }
}
