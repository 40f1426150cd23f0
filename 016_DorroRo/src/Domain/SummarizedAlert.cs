/*
 * Wraps a native summarized-alert handle and reads its seven alert categories from dorroro.dll on
 * every property access, with nothing cached on the managed side. Dispose frees the handle and
 * zeroes _pointer, and the finalizer frees it only while _pointer is non-zero, so calling Dispose
 * first keeps the finalizer from releasing it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SummarizedAlert : DalverexBean
    {
		/// <summary>
		/// These imports return the alert types directly through default marshalling rather than as
		/// pointers, so the properties below hand back whatever the marshaller builds, without any
		/// zero check.
		/// </summary>
		[DllImport("dorroro.dll")]
		internal static extern SummarizedAllergyAlert SummarizedAlert_getAllergiesAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedContraIndicationAlert SummarizedAlert_getContraIndicationsAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedInteractionAlert SummarizedAlert_getInteractionsAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedPhysicoChemicalAlert SummarizedAlert_getPhysicoChemicalAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedPosologyAlert SummarizedAlert_getPosologyAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedPrecautionAlert SummarizedAlert_getPrecautionsAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern SummarizedRedundantInteractionAlert SummarizedAlert_getRedundantInteractionsAlert (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void SummarizedAlert_release (IntPtr list);

        internal SummarizedAlert(IntPtr pointer) : base(pointer) {}

        ~SummarizedAlert() {
            if(_pointer != IntPtr.Zero) SummarizedAlert_release(_pointer);
        }

        public void Dispose() {
            SummarizedAlert_release(_pointer);
            // Zeroing here is what lets the finalizer skip its release after an explicit Dispose.
            _pointer = IntPtr.Zero;
        }

        public SummarizedAllergyAlert AllergiesAlert { get { return SummarizedAlert_getAllergiesAlert(_pointer); } }

        public SummarizedContraIndicationAlert ContraIndicationsAlert { get { return SummarizedAlert_getContraIndicationsAlert(_pointer); } }

        public SummarizedInteractionAlert InteractionsAlert { get { return SummarizedAlert_getInteractionsAlert(_pointer); } }

        public SummarizedPhysicoChemicalAlert PhysicoChemicalAlert { get { return SummarizedAlert_getPhysicoChemicalAlert(_pointer); } }

        public SummarizedPosologyAlert PosologyAlert { get { return SummarizedAlert_getPosologyAlert(_pointer); } }

        public SummarizedPrecautionAlert PrecautionsAlert { get { return SummarizedAlert_getPrecautionsAlert(_pointer); } }

        public SummarizedRedundantInteractionAlert RedundantInteractionsAlert { get { return SummarizedAlert_getRedundantInteractionsAlert(_pointer); } }        
    }
}
