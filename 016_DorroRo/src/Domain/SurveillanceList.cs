/*
 * Adapts a native surveillance list to AbstractDalverexList. It binds the list's item, count and
 * release functions in dorroro.dll and wraps each item pointer in a Surveillance.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SurveillanceList : AbstractDalverexList<Surveillance>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr SurveillanceList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int SurveillanceList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void SurveillanceList_release (IntPtr list);

        internal SurveillanceList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(SurveillanceList_getItem),
        new GetCountDelegate(SurveillanceList_getCount),
        new ReleaseDelegate(SurveillanceList_release)) {}

        /// <summary>
        /// A new wrapper is made per call; zero pointers are not filtered.
        /// </summary>
        internal override Surveillance GetInstance(IntPtr value) {
            return new Surveillance(value);
        }        
    }
}
