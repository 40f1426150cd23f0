/*
 * Wraps a native record that pairs one side effect with the drugs linked to it. Drugs wraps the
 * returned handle in a new DrugWithSideEffectFrequencyList on every read. SideEffect returns a new
 * SideEffect wrapper, or null when the native handle is zero. Dispose releases the record and sets
 * the handle to zero, so the finalizer skips it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class OrderedDrugsSideEffect : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OrderedDrugsSideEffect_getDrugs(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OrderedDrugsSideEffect_getSideEffect(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void OrderedDrugsSideEffect_release(IntPtr list);

        internal OrderedDrugsSideEffect(IntPtr pointer) : base(pointer)
        {
        }

        ~OrderedDrugsSideEffect()
        {
            if (_pointer != IntPtr.Zero)
            {
                OrderedDrugsSideEffect_release(_pointer);
            }
        }

        public void Dispose()
        {
            OrderedDrugsSideEffect_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DrugWithSideEffectFrequencyList Drugs
        {
            // The drug list handle is wrapped without a zero check, and each read creates a new
            // list wrapper.
            get { return new DrugWithSideEffectFrequencyList(OrderedDrugsSideEffect_getDrugs(_pointer)); }
        }
        public SideEffect SideEffect
        {
            get 
            {
                // A zero handle means no side effect is attached, and the getter returns null.
                IntPtr instance = OrderedDrugsSideEffect_getSideEffect(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new SideEffect(instance);
                }
                return null;
            }
        }
    }
}
