/*
 * Adapts a native tag list to AbstractDalverexList. It binds the dorroro.dll item, count and
 * release functions and turns each item pointer into a new Tag through GetInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class TagList : AbstractDalverexList<Tag>
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr TagList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int TagList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void TagList_release (IntPtr list);

        internal TagList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(TagList_getItem),
        new GetCountDelegate(TagList_getCount),
        new ReleaseDelegate(TagList_release)) {}

        /// <summary>
        /// No zero check is made on the item pointer.
        /// </summary>
        internal override Tag GetInstance(IntPtr value) {
            return new Tag(value);
        }        
    }
}
