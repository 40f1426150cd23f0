/*
 * Wraps a native galenic record that links two lists, galenic forms and routes. Each property read
 * requests the list handle from the native object and wraps it in a new list object. Dispose or
 * the finalizer frees the record handle.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class Galenic : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr Galenic_getGalenicForms(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr Galenic_getRoutes(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void Galenic_release(IntPtr list);

		internal Galenic(IntPtr pointer) : base(pointer)
		{
		}

		~Galenic()
		{
			if (_pointer != IntPtr.Zero) {
				Galenic_release(_pointer);
			}
		}

		public void Dispose ()
		{
			Galenic_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public GalenicFormList GalenicForms {
			get {
				return new GalenicFormList(Galenic_getGalenicForms(_pointer));
			}
		}

		public RouteList Routes {
			get {
				return new RouteList(Galenic_getRoutes(_pointer));
			}
		}
	}
}
