/*
 * Wraps a native list of ItemCompositionsCouple entries exported by dorroro.dll. It binds the
 * list's item, count and release functions and hands them to the base list class, which also uses
 * GetInstance to wrap each item pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of ItemCompositionsCouple objects
    /// </summary>
    public class ItemCompositionsCoupleList : AbstractDalverexList<ItemCompositionsCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ItemCompositionsCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int ItemCompositionsCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void ItemCompositionsCoupleList_release(IntPtr list);

        internal ItemCompositionsCoupleList(IntPtr pointer) : base(pointer, ItemCompositionsCoupleList_getItem, ItemCompositionsCoupleList_getCount, ItemCompositionsCoupleList_release)
        {}

        /// <summary>
        /// Each call builds a fresh ItemCompositionsCouple wrapper around the item pointer it is
        /// given.
        /// </summary>
        internal override ItemCompositionsCouple GetInstance(IntPtr value) => new ItemCompositionsCouple(value);
    }
}
