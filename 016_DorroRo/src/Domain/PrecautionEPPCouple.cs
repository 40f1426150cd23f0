/*
 * Wraps a native record that ties an Epp value to a Precaution and a Product. The Epp comes back
 * by value from its export. The other two arrive as pointers, which become new wrappers, or null
 * when zero.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionEPPCouple : DalverexBean {
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCouple_getEpp")]
		internal static extern DorroRo.Domain.Epp PrecautionEPPCouple_getEpp(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCouple_getPrecaution")]
		internal static extern System.IntPtr PrecautionEPPCouple_getPrecaution(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCouple_getProduct")]
		internal static extern System.IntPtr PrecautionEPPCouple_getProduct(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCouple_release")]
		internal static extern void PrecautionEPPCouple_release(System.IntPtr list);
		internal PrecautionEPPCouple(System.IntPtr pointer) : base(pointer) {}
		~PrecautionEPPCouple() {
			if (_pointer != System.IntPtr.Zero) {
				PrecautionEPPCouple_release(_pointer);
			}
		}
		public void Dispose() {
			PrecautionEPPCouple_release(_pointer);
			_pointer = System.IntPtr.Zero;
		}
		public Epp Epp {
			get {
				// No null handling applies to Epp; the export's result is passed straight through
				// as its declared type.
				return PrecautionEPPCouple_getEpp(_pointer);
			}
		}
		public Precaution Precaution {
			get {
				var p = PrecautionEPPCouple_getPrecaution(_pointer);
				return p == System.IntPtr.Zero ? null : new Precaution(p);
			}
		}
		public Product Product {
			get {
				var p = PrecautionEPPCouple_getProduct(_pointer);
				// Same zero-to-null rule as Precaution above, with a new Product wrapper on each
				// read.
				return p == System.IntPtr.Zero ? null : new Product(p);
			}
		}
	}
}
