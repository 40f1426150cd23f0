/*
 * Wraps a native list of packs. The constructor hands the base the three exported functions for
 * fetching an item, counting and releasing. GetInstance turns one item pointer into a Pack
 * wrapper, with no zero check.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackList: AbstractDalverexList<Pack>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackList_getItem(IntPtr list, Int32 index);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackList_release(IntPtr list);

        internal PackList(IntPtr pointer) : base(pointer, PackList_getItem, PackList_getCount, PackList_release)
        {
        }

        internal override Pack GetInstance(IntPtr value)
        {
            return new Pack(value);
        }
    }
}
