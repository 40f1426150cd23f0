/*
 * Two-member variant of the couple wrapper. It links a Cim10 and a Precaution from the native
 * side, with no Product, and builds a new wrapper for each on every property read.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionCim10Pair : DalverexBean {
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Pair_getCim10")]
		internal static extern System.IntPtr PrecautionCim10Pair_getCim10(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Pair_getPrecaution")]
		internal static extern System.IntPtr PrecautionCim10Pair_getPrecaution(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Pair_release")]
		internal static extern void PrecautionCim10Pair_release(System.IntPtr list);
		internal PrecautionCim10Pair(System.IntPtr pointer) : base(pointer) {}
		~PrecautionCim10Pair() {
			if (_pointer != System.IntPtr.Zero) {
				PrecautionCim10Pair_release(_pointer);
			}
		}
		public void Dispose() {
			PrecautionCim10Pair_release(_pointer);
			_pointer = System.IntPtr.Zero;
		}
		public Cim10 Cim10 {
			get {
				var p = PrecautionCim10Pair_getCim10(_pointer);
				// Zero maps to null; any non-zero pointer gets a fresh Cim10 wrapper on each call.
				return p == System.IntPtr.Zero ? null : new Cim10(p);
			}
		}
		public Precaution Precaution {
			get {
				var p = PrecautionCim10Pair_getPrecaution(_pointer);
				return p == System.IntPtr.Zero ? null : new Precaution(p);
			}
		}
	}
}
