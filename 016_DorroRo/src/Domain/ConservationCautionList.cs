/*
 * Wraps a native list of conservation cautions: the constructor gives the base list three native
 * entry points, which fetch an item by index, count the items and release the list, and
 * GetInstance turns each fetched item pointer into a new ConservationCaution.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ConservationCautionList : AbstractDalverexList<ConservationCaution>
    {
        [DllImport("dorroro.dll", EntryPoint = "ConservationCautionList_getItem")]
        internal static extern IntPtr ConservationCautionList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ConservationCautionList_getCount")]
        internal static extern int ConservationCautionList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ConservationCautionList_release")]
        internal static extern void ConservationCautionList_release(IntPtr list);

        internal ConservationCautionList(IntPtr pointer) : base(pointer, ConservationCautionList_getItem, ConservationCautionList_getCount, ConservationCautionList_release) { }

        internal override ConservationCaution GetInstance(IntPtr value)
        {
            return new ConservationCaution(value);
        }
    }
}
