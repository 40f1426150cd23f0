/*
 * Wraps a native generic group record. Its id, name and active excipient homogeneity are read from
 * the native object on each access, and the handle is released through Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class GenericGroup : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern ActiveExcipientHomogeneity GenericGroup_getActiveExcipientHomogeneity(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern Int32 GenericGroup_getId(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr GenericGroup_getName(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void GenericGroup_release(IntPtr list);

		internal GenericGroup(IntPtr pointer) : base(pointer)
		{
		}

		~GenericGroup()
		{
			if (_pointer != IntPtr.Zero) {
				GenericGroup_release(_pointer);
			}
		}

		public void Dispose ()
		{
			GenericGroup_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public ActiveExcipientHomogeneity ActiveExcipientHomogeneity {
			get {
				// The native return value is marshaled straight into the
				// ActiveExcipientHomogeneity type, so the native value must match that type's
				// underlying representation.
				return GenericGroup_getActiveExcipientHomogeneity(_pointer);
			}
		}

		public Int32 Id {
			get {
				return GenericGroup_getId(_pointer);
			}
		}

		public String Name {
			get {
				String result = Marshal.PtrToStringAnsi(GenericGroup_getName(_pointer));
				return result;
			}
		}
	}
}
