/*
 * Wraps a native record that links three other native records, a Cim10, a Precaution and a
 * Product, and exposes each as a newly built wrapper. Each getter asks the native side for the
 * linked pointer on every read, so two reads give two distinct managed wrappers.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionCim10Couple : DalverexBean {
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Couple_getCim10")]
		internal static extern System.IntPtr PrecautionCim10Couple_getCim10(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Couple_getPrecaution")]
		internal static extern System.IntPtr PrecautionCim10Couple_getPrecaution(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Couple_getProduct")]
		internal static extern System.IntPtr PrecautionCim10Couple_getProduct(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10Couple_release")]
		internal static extern void PrecautionCim10Couple_release(System.IntPtr list);
		internal PrecautionCim10Couple(System.IntPtr pointer) : base(pointer) {}
		~PrecautionCim10Couple() {
			if (_pointer != System.IntPtr.Zero) {
				PrecautionCim10Couple_release(_pointer);
			}
		}
		public void Dispose() {
			PrecautionCim10Couple_release(_pointer);
			_pointer = System.IntPtr.Zero;
		}
		public Cim10 Cim10 {
			get {
				var p = PrecautionCim10Couple_getCim10(_pointer);
				// A zero pointer maps to null rather than to a wrapper around zero, so callers
				// must check each linked member for null.
				return p == System.IntPtr.Zero ? null : new Cim10(p);
			}
		}
		public Precaution Precaution {
			get {
				var p = PrecautionCim10Couple_getPrecaution(_pointer);
				// The returned Precaution's finalizer passes this pointer to Precaution_release
				// once the wrapper is collected, unless Dispose was called on it first.
				return p == System.IntPtr.Zero ? null : new Precaution(p);
			}
		}
		public Product Product {
			get {
				var p = PrecautionCim10Couple_getProduct(_pointer);
				return p == System.IntPtr.Zero ? null : new Product(p);
			}
		}
	}
}
