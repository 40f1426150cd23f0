/*
 * Connects the native list of drug-search records to the generic list base through delegates for
 * item access, count and release. GetInstance wraps each item pointer in a SearchResultDrugs
 * record, whose own four lists can then be read.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultDrugsList : AbstractDalverexList<SearchResultDrugs>
    {
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugsList_getItem")]
        internal extern static IntPtr SearchResultDrugsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugsList_getCount")]
        internal extern static int SearchResultDrugsList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDrugsList_release")]
        internal extern static void SearchResultDrugsList_release(IntPtr list);


        internal SearchResultDrugsList(IntPtr pointer) : base(pointer,
            new AbstractDalverexList<SearchResultDrugs>.GetItemDelegate(SearchResultDrugsList_getItem),
            new AbstractDalverexList<SearchResultDrugs>.GetCountDelegate(SearchResultDrugsList_getCount),
            new AbstractDalverexList<SearchResultDrugs>.ReleaseDelegate(SearchResultDrugsList_release)
        )
        { }

        /// <summary>
        /// A fresh SearchResultDrugs is created on each call around the pointer the base class
        /// supplies.
        /// </summary>
        internal override SearchResultDrugs GetInstance(IntPtr value)
        {
            return new SearchResultDrugs(value);
        }
    }
}
