/*
 * Gives access to a native list of company and company type pairs through AbstractDalverexList by
 * handing the base class the item, count and release functions exported by dorroro.dll.
 * CompanyService returns this type from its pack and package searches. GetInstance turns each item
 * pointer the base class fetches into a CompanyCompanyTypeCouple.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CompanyCompanyTypeCoupleList : AbstractDalverexList<CompanyCompanyTypeCouple>
    {
        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCoupleList_getItem")]
        internal static extern IntPtr CompanyCompanyTypeCoupleList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCoupleList_getCount")]
        internal static extern int CompanyCompanyTypeCoupleList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CompanyCompanyTypeCoupleList_release")]
        internal static extern void CompanyCompanyTypeCoupleList_release(
            IntPtr list
        );

        internal CompanyCompanyTypeCoupleList(IntPtr pointer) : base(
            pointer,
            CompanyCompanyTypeCoupleList_getItem,
            CompanyCompanyTypeCoupleList_getCount,
            CompanyCompanyTypeCoupleList_release
        )
        {
        }

        /// <summary>
        /// Each call makes a new wrapper around the given pointer.
        /// </summary>
        internal override CompanyCompanyTypeCouple GetInstance(IntPtr value)
        {
            return new CompanyCompanyTypeCouple(value);
        }
    }
}
