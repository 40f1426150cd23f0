/*
 * Two-member variant of the Epp couple. It pairs an Epp value, returned by value, with a linked
 * Precaution that is returned as a pointer and wrapped on each read.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionEppPair : DalverexBean {
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPair_getEpp")]
		internal static extern DorroRo.Domain.Epp PrecautionEppPair_getEpp(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPair_getPrecaution")]
		internal static extern System.IntPtr PrecautionEppPair_getPrecaution(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPair_release")]
		internal static extern void PrecautionEppPair_release(System.IntPtr list);
		internal PrecautionEppPair(System.IntPtr pointer) : base(pointer) {}
		~PrecautionEppPair() {
			if (_pointer != System.IntPtr.Zero) {
				PrecautionEppPair_release(_pointer);
			}
		}
		public void Dispose() {
			PrecautionEppPair_release(_pointer);
			_pointer = System.IntPtr.Zero;
		}
		public Epp Epp {
			get {
				// The Epp value is passed through as returned, with no pointer check.
				return PrecautionEppPair_getEpp(_pointer);
			}
		}
		public Precaution Precaution {
			get {
				var p = PrecautionEppPair_getPrecaution(_pointer);
				// Zero becomes null; otherwise a new Precaution wraps the pointer.
				return p == System.IntPtr.Zero ? null : new Precaution(p);
			}
		}
	}
}
