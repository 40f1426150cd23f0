/*
 * Adapts a native list of company aggregates to AbstractDalverexList by supplying the get item,
 * get count and release entry points from dorroro.dll. The base class calls GetInstance with each
 * item pointer it fetches, and this class answers with a new CompanyAgg wrapper around that
 * pointer.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CompanyAggList : AbstractDalverexList<CompanyAgg>
    {
        [DllImport("dorroro.dll", EntryPoint = "CompanyAggList_getItem")]
        internal static extern IntPtr CompanyAggList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyAggList_getCount")]
        internal static extern int CompanyAggList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyAggList_release")]
        internal static extern void CompanyAggList_release(
            IntPtr list
        );

        internal CompanyAggList(IntPtr pointer) : base(
            pointer,
            CompanyAggList_getItem,
            CompanyAggList_getCount,
            CompanyAggList_release
        )
        {
        }

        internal override CompanyAgg GetInstance(IntPtr value)
        {
            return new CompanyAgg(value);
        }
    }
}
