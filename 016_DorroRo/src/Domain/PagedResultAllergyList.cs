/*
 * Exposes a native list of paged allergy results as a typed managed list. The base list receives
 * this type's exported item, count and release functions from dorroro.dll, and GetInstance turns
 * an item handle into a PagedResultAllergy.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    public class PagedResultAllergyList : AbstractDalverexList<PagedResultAllergy>
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergyList_getItem")]
        internal static extern IntPtr PagedResultAllergyList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergyList_getCount")]
        internal static extern int PagedResultAllergyList_getCount(IntPtr list);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergyList_release")]
        internal static extern void PagedResultAllergyList_release(IntPtr list);
        internal PagedResultAllergyList(IntPtr pointer) : base(pointer, PagedResultAllergyList_getItem, PagedResultAllergyList_getCount, PagedResultAllergyList_release) { }
        /// <summary>
        /// Every wrapper made here has a finalizer that calls PagedResultAllergy_release on the
        /// item handle unless Dispose ran first.
        /// </summary>
        internal override PagedResultAllergy GetInstance(IntPtr value)
        {
            return new PagedResultAllergy(value);
        }
    }
}
