/*
 * Adapts a native Ucd list to AbstractDalverexList. It binds the dorroro.dll item, count and
 * release functions and wraps item pointers in Ucd objects.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class UcdList : AbstractDalverexList<Ucd>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr UcdList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int UcdList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void UcdList_release (IntPtr list);

        internal UcdList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(UcdList_getItem),
        new GetCountDelegate(UcdList_getCount),
        new ReleaseDelegate(UcdList_release)) {}

        /// <summary>
        /// A new Ucd is made for each call, including for zero pointers.
        /// </summary>
        internal override Ucd GetInstance(IntPtr value) {
            return new Ucd(value);
        }        
    }
}
