/*
 * Wraps a native refund indication from dorroro.dll and exposes its indication, its refunding rate
 * as an integer percentage, and its rate value as text. Each property calls the native getter on
 * every read. The record is freed by Dispose or, failing that, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RefundIndication: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "RefundIndication_getIndication")]
        internal static extern IntPtr RefundIndication_getIndication(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RefundIndication_getRefundingRatePercentage")]
        internal static extern int RefundIndication_getRefundingRatePercentage(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RefundIndication_getRefundingRateValue")]
        internal static extern IntPtr RefundIndication_getRefundingRateValue(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RefundIndication_release")]
        internal static extern void RefundIndication_release(IntPtr list);

        internal RefundIndication(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The finalizer skips the release once Dispose has zeroed the pointer.
        /// </summary>
        ~RefundIndication() {
            if (_pointer != IntPtr.Zero) {
                RefundIndication_release(_pointer);
            }
        }

        public void Dispose() {
            RefundIndication_release(_pointer);
            // A zero pointer here marks the record as already released for the finalizer.
            _pointer = IntPtr.Zero;
        }

        
        public Indication Indication { 
            get {
				// A zero pointer from the native side means there is no indication, and the
				// property returns null instead of a wrapper.
				IntPtr result = RefundIndication_getIndication(_pointer);
				return result != IntPtr.Zero ? new Indication(result) : null;
            }
        }
        
        public int RefundingRatePercentage { 
            get {
                // The integer is returned exactly as the native getter gives it, with no scaling
                // or range check.
                return RefundIndication_getRefundingRatePercentage(_pointer);
            }
        }

        public string RefundingRateValue { 
            get {
				// The rate value comes back as an ANSI string, which is null when the native
				// pointer is zero.
				return Marshal.PtrToStringAnsi(RefundIndication_getRefundingRateValue(_pointer));
            }
        }
    }
}
