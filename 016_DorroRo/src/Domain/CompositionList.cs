/*
 * Adapts a native list of compositions to AbstractDalverexList by giving the base class the item,
 * count and release entry points from dorroro.dll. Each item pointer the base class reads goes to
 * GetInstance, which returns a new Composition wrapper for that entry.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CompositionList : AbstractDalverexList<Composition>
    {
        [DllImport("dorroro.dll", EntryPoint = "CompositionList_getItem")]
        internal static extern IntPtr CompositionList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositionList_getCount")]
        internal static extern int CompositionList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CompositionList_release")]
        internal static extern void CompositionList_release(
            IntPtr list
        );

        internal CompositionList(IntPtr pointer) : base(
            pointer,
            CompositionList_getItem,
            CompositionList_getCount,
            CompositionList_release
        )
        {
        }

        internal override Composition GetInstance(IntPtr value)
        {
            return new Composition(value);
        }
    }
}
