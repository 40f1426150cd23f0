/*
 * Presents a native list of conditions through AbstractDalverexList by handing the base class the
 * item, count and release functions exported by dorroro.dll. The base class calls GetInstance with
 * each raw item pointer, and GetInstance answers with a new Condition wrapper around that pointer.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ConditionList : AbstractDalverexList<Condition>
    {
        [DllImport("dorroro.dll", EntryPoint = "ConditionList_getItem")]
        internal static extern IntPtr ConditionList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "ConditionList_getCount")]
        internal static extern int ConditionList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "ConditionList_release")]
        internal static extern void ConditionList_release(
            IntPtr list
        );

        internal ConditionList(IntPtr pointer) : base(
            pointer,
            ConditionList_getItem,
            ConditionList_getCount,
            ConditionList_release
        )
        {
        }

        internal override Condition GetInstance(IntPtr value)
        {
            return new Condition(value);
        }
    }
}
