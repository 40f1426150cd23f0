/*
 * Wraps a native galenic form record. Its id, parent id, name, short name and search flag are read
 * directly from the native object on each property access, and the handle is freed through Dispose
 * or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class GalenicForm : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern Int32 GalenicForm_getId(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr GalenicForm_getName(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern Int32 GalenicForm_getParentId(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr GalenicForm_getShortName(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern char GalenicForm_isSearch(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void GalenicForm_release(IntPtr list);

		internal GalenicForm(IntPtr pointer) : base(pointer)
		{
		}

		~GalenicForm()
		{
			if (_pointer != IntPtr.Zero) {
				GalenicForm_release(_pointer);
			}
		}

		public void Dispose ()
		{
			GalenicForm_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Int32 Id {
			get {
				return GalenicForm_getId(_pointer);
			}
		}

		public String Name {
			get {
				String result = Marshal.PtrToStringAnsi(GalenicForm_getName(_pointer));
				return result;
			}
		}

		public Int32 ParentId {
			get {
				return GalenicForm_getParentId(_pointer);
			}
		}

		public String ShortName {
			get {
				String result = Marshal.PtrToStringAnsi(GalenicForm_getShortName(_pointer));
				return result;
			}
		}

		/// <summary>
		/// The native flag comes back as a char, and any value above the null character reads as
		/// true. For example, 1 gives true and 0 gives false.
		/// </summary>
		public Boolean Search {
			get {
				return GalenicForm_isSearch(_pointer) > '\0';
			}
		}
	}
}
