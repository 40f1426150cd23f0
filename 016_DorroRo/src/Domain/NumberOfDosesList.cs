/*
 * Exposes a native list of NumberOfDoses records as a typed list. The base class receives the
 * native item, count and release functions, and GetInstance wraps each item handle.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDosesList : AbstractDalverexList<NumberOfDoses>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDosesList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int NumberOfDosesList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDosesList_release(IntPtr list);

        internal NumberOfDosesList(IntPtr pointer) : base(pointer, NumberOfDosesList_getItem, NumberOfDosesList_getCount, NumberOfDosesList_release) 
        {
        }
        internal override NumberOfDoses GetInstance(IntPtr value)
        {
            return new NumberOfDoses(value);
        }
    }
}
