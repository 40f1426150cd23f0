/*
 * Adapts a native list of companies to AbstractDalverexList by passing the base class the item,
 * count and release entry points of dorroro.dll. CompanyService.SearchByName returns this type,
 * and GetInstance wraps each item pointer the base class fetches in a new Company.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CompanyList : AbstractDalverexList<Company>
    {
        [DllImport("dorroro.dll", EntryPoint = "CompanyList_getItem")]
        internal static extern IntPtr CompanyList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyList_getCount")]
        internal static extern int CompanyList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyList_release")]
        internal static extern void CompanyList_release(
            IntPtr list
        );

        internal CompanyList(IntPtr pointer) : base(
            pointer,
            CompanyList_getItem,
            CompanyList_getCount,
            CompanyList_release
        )
        {
        }

        internal override Company GetInstance(IntPtr value)
        {
            return new Company(value);
        }
    }
}
