/*
 * Exposes a native list of dose counts as a typed list. The base class is given the native item,
 * count and release functions, and GetInstance turns each item handle into a NumberOfDose wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDoseList : AbstractDalverexList<NumberOfDose>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoseList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int NumberOfDoseList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDoseList_release(IntPtr list);

        internal NumberOfDoseList(IntPtr pointer) : base(pointer, NumberOfDoseList_getItem, NumberOfDoseList_getCount, NumberOfDoseList_release) 
        {
        }

        internal override NumberOfDose GetInstance(IntPtr value)
        {
            return new NumberOfDose(value);
        }
    }
}
