/*
 * Wraps a native summarized-drug handle whose id, name, type and safety flag are fetched from
 * dorroro.dll on each read. Dispose releases the handle and zeroes _pointer, and the finalizer
 * releases only non-zero handles, so the handle is not freed twice.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SummarizedDrug : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern int SummarizedDrug_getId (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr SummarizedDrug_getName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern DrugType SummarizedDrug_getType (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern char SummarizedDrug_isSafetyAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void SummarizedDrug_release (IntPtr list);

        internal SummarizedDrug(IntPtr pointer) : base(pointer) {}

        ~SummarizedDrug() {
            if(_pointer != IntPtr.Zero) SummarizedDrug_release(_pointer);
        }

        public void Dispose() {
            SummarizedDrug_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id { get { return SummarizedDrug_getId(_pointer); } }

        /// <summary>
        /// A zero name pointer becomes a null string; otherwise the bytes are read as ANSI up to
        /// the terminator.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(SummarizedDrug_getName(_pointer)); } }

        public DrugType Type { get { return SummarizedDrug_getType(_pointer); } }

        /// <summary>
        /// Any non-zero char counts as true, so only a zero value gives false.
        /// </summary>
        public bool SafetyAlert { get { return SummarizedDrug_isSafetyAlert(_pointer) > 0; } }        
    }
}
