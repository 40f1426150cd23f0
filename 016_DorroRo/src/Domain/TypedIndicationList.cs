/*
 * Adapts a native typed-indication list to AbstractDalverexList. It hands over its dorroro.dll
 * item, count and release functions and wraps each item pointer in a TypedIndication.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class TypedIndicationList : AbstractDalverexList<TypedIndication>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr TypedIndicationList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int TypedIndicationList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void TypedIndicationList_release (IntPtr list);

        internal TypedIndicationList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(TypedIndicationList_getItem),
        new GetCountDelegate(TypedIndicationList_getCount),
        new ReleaseDelegate(TypedIndicationList_release)) {}

        /// <summary>
        /// Builds a new wrapper per call without checking the pointer.
        /// </summary>
        internal override TypedIndication GetInstance(IntPtr value) {
            return new TypedIndication(value);
        }        
    }
}
