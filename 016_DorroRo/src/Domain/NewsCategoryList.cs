/*
 * Presents a native category list, such as the one News.Categories returns, as an
 * AbstractDalverexList<NewsCategory>. The native item, count and release functions go to the base
 * class, and each item pointer becomes a NewsCategory.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsCategoryList : AbstractDalverexList<NewsCategory>
    {

        [DllImport("dorroro.dll")]
        internal static extern nint NewsCategoryList_getItem(nint list, int index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 NewsCategoryList_getCount(nint list);

        [DllImport("dorroro.dll")]
        internal static extern void NewsCategoryList_release(nint list);

        internal NewsCategoryList(nint pointer) : base(pointer, NewsCategoryList_getItem, NewsCategoryList_getCount, NewsCategoryList_release)
        {
        }

        internal override NewsCategory GetInstance(nint value)
        {
            return new NewsCategory(value);
        }
    }
}
