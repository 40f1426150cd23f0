/*
 * Exposes a native list of side-effect records, each with its drugs, as a typed list. The base
 * class receives the native item, count and release functions, and GetInstance wraps each item
 * handle as an OrderedDrugsSideEffect.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class OrderedDrugsSideEffectList : AbstractDalverexList<OrderedDrugsSideEffect>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OrderedDrugsSideEffectList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int OrderedDrugsSideEffectList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void OrderedDrugsSideEffectList_release(IntPtr list);

        internal OrderedDrugsSideEffectList(IntPtr pointer) : base(pointer, OrderedDrugsSideEffectList_getItem, OrderedDrugsSideEffectList_getCount, OrderedDrugsSideEffectList_release) 
        {
        }
        internal override OrderedDrugsSideEffect GetInstance(IntPtr value)
        {
            return new OrderedDrugsSideEffect(value);
        }
    }
}
