/*
 * Exposes a native list of typed indication entries as an AbstractDalverexList by handing the base
 * class three dorroro.dll entry points: one fetches an item by index, one reads the count and one
 * releases the list. The base class drives those calls. GetInstance turns each raw item pointer
 * the base class gets into a CommonNameGroupTypedIndication wrapper.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CommonNameGroupTypedIndicationList : AbstractDalverexList<CommonNameGroupTypedIndication>
    {
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndicationList_getItem")]
        internal static extern IntPtr CommonNameGroupTypedIndicationList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndicationList_getCount")]
        internal static extern int CommonNameGroupTypedIndicationList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupTypedIndicationList_release")]
        internal static extern void CommonNameGroupTypedIndicationList_release(
            IntPtr list
        );

        internal CommonNameGroupTypedIndicationList(IntPtr pointer) : base(
            pointer,
            CommonNameGroupTypedIndicationList_getItem,
            CommonNameGroupTypedIndicationList_getCount,
            CommonNameGroupTypedIndicationList_release
        )
        {
        }

        internal override CommonNameGroupTypedIndication GetInstance(IntPtr value)
        {
            return new CommonNameGroupTypedIndication(value);
        }
    }
}
