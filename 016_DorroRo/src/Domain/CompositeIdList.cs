/*
 * Presents a native list of composite identifiers through AbstractDalverexList by giving the base
 * class the item, count and release functions of dorroro.dll. Item pointers fetched by the base
 * class pass through GetInstance and come out as new CompositeId wrappers, each with its own
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CompositeIdList : AbstractDalverexList<CompositeId>
    {
        [DllImport("dorroro.dll", EntryPoint = "CompositeIdList_getItem")]
        internal static extern IntPtr CompositeIdList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositeIdList_getCount")]
        internal static extern int CompositeIdList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositeIdList_release")]
        internal static extern void CompositeIdList_release(
            IntPtr list
        );

        internal CompositeIdList(IntPtr pointer) : base(
            pointer,
            CompositeIdList_getItem,
            CompositeIdList_getCount,
            CompositeIdList_release
        )
        {
        }

        internal override CompositeId GetInstance(IntPtr value)
        {
            return new CompositeId(value);
        }
    }
}
