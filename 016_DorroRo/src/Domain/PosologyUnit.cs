/*
 * Wraps a native unit record held by dorroro.dll behind a handle and exposes its fields as
 * read-only properties. Each property calls one exported getter on the handle at the moment it is
 * read, so nothing is cached on the managed side. Text getters hand back native ANSI string
 * pointers that are copied into managed strings. The handle must stay live until the last read; it
 * is then passed to the release export by Dispose or by the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PosologyUnit : DalverexBean {
		/// <summary>
		/// The getter imports take only the instance handle. String getters are declared as IntPtr
		/// so that the text can be converted by hand in the properties below.
		/// </summary>
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getCoefRef")]
		internal static extern float PosologyUnit_getCoefRef(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getDerivedBySize")]
		internal static extern DorroRo.Domain.DerivedUnit PosologyUnit_getDerivedBySize(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getDerivedByWeight")]
		internal static extern DorroRo.Domain.DerivedUnit PosologyUnit_getDerivedByWeight(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getGramaticalGender")]
		internal static extern DorroRo.Domain.GrammaticalGender PosologyUnit_getGramaticalGender(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getId")]
		internal static extern int PosologyUnit_getId(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getName")]
		internal static extern System.IntPtr PosologyUnit_getName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentGramaticalGender")]
		internal static extern DorroRo.Domain.GrammaticalGender PosologyUnit_getParentGramaticalGender(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentId")]
		internal static extern int PosologyUnit_getParentId(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentName")]
		internal static extern System.IntPtr PosologyUnit_getParentName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentPluralName")]
		internal static extern System.IntPtr PosologyUnit_getParentPluralName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentShortName")]
		internal static extern System.IntPtr PosologyUnit_getParentShortName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getParentSingularName")]
		internal static extern System.IntPtr PosologyUnit_getParentSingularName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getPluralName")]
		internal static extern System.IntPtr PosologyUnit_getPluralName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getShortName")]
		internal static extern System.IntPtr PosologyUnit_getShortName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_getSingularName")]
		internal static extern System.IntPtr PosologyUnit_getSingularName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnit_release")]
		internal static extern void PosologyUnit_release(System.IntPtr list);
		/// <summary>
		/// The raw handle is stored through the base constructor in the inherited _pointer field,
		/// with no zero check, and every member below reads that field.
		/// </summary>
		internal PosologyUnit(System.IntPtr pointer) : base(pointer) {}
		~PosologyUnit() {
			// A zero handle means Dispose already ran, so the finalizer skips the release call.
			if (_pointer != System.IntPtr.Zero) {
				PosologyUnit_release(_pointer);
			}
		}
		public void Dispose() {
			PosologyUnit_release(_pointer);
			// Clearing the field after release makes the finalizer's zero check skip a second
			// release of the same handle.
			_pointer = System.IntPtr.Zero;
		}
		public float CoefRef {
			get {
				return PosologyUnit_getCoefRef(_pointer);
			}
		}
		/// <summary>
		/// DerivedUnit, like GrammaticalGender, comes back from the export by value as its declared
		/// type, with no pointer check.
		/// </summary>
		public DerivedUnit DerivedBySize {
			get {
				return PosologyUnit_getDerivedBySize(_pointer);
			}
		}
		public DerivedUnit DerivedByWeight {
			get {
				return PosologyUnit_getDerivedByWeight(_pointer);
			}
		}
		public GrammaticalGender GramaticalGender {
			get {
				return PosologyUnit_getGramaticalGender(_pointer);
			}
		}
		public int Id {
			get {
				return PosologyUnit_getId(_pointer);
			}
		}
		public string Name {
			get {
				// PtrToStringAnsi copies the native bytes into a new managed string on each read.
				// It yields null when the getter returns a zero pointer, so callers must allow a
				// null Name.
				return Marshal.PtrToStringAnsi(PosologyUnit_getName(_pointer));
			}
		}
		public GrammaticalGender ParentGramaticalGender {
			get {
				return PosologyUnit_getParentGramaticalGender(_pointer);
			}
		}
		/// <summary>
		/// ParentId and the other Parent members are separate native calls on the same handle; no
		/// parent wrapper object is built.
		/// </summary>
		public int ParentId {
			get {
				return PosologyUnit_getParentId(_pointer);
			}
		}
		public string ParentName {
			get {
				// Each Parent name variant follows the same null-on-zero-pointer rule as Name.
				return Marshal.PtrToStringAnsi(PosologyUnit_getParentName(_pointer));
			}
		}
		public string ParentPluralName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getParentPluralName(_pointer));
			}
		}
		public string ParentShortName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getParentShortName(_pointer));
			}
		}
		public string ParentSingularName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getParentSingularName(_pointer));
			}
		}
		public string PluralName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getPluralName(_pointer));
			}
		}
		public string ShortName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getShortName(_pointer));
			}
		}
		public string SingularName {
			get {
				return Marshal.PtrToStringAnsi(PosologyUnit_getSingularName(_pointer));
			}
		}
	}
}
