/*
 * Wraps a native facet handle from dorroro.dll and exposes its label, name and value as managed
 * strings. Each property calls into the library on every read, with no caching. The handle is
 * freed by an explicit Dispose or, if that never ran, by the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActiveFacetDto : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveFacetDto_getLabel(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveFacetDto_getName(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveFacetDto_getValue(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void ActiveFacetDto_release(System.IntPtr list);

        internal ActiveFacetDto(System.IntPtr pointer) : base(pointer) {}

        ~ActiveFacetDto()
        {
            // Dispose zeroes the handle, so this check stops an already disposed object from being
            // released again at finalization.
            if (_pointer != System.IntPtr.Zero)
            {
                ActiveFacetDto_release(_pointer);
            }
        }

        public void Dispose()
        {
            ActiveFacetDto_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public string Label
        {
            // PtrToStringAnsi copies the native ANSI text into a new managed string and gives null
            // when the getter returns a zero pointer.
            get { return Marshal.PtrToStringAnsi(ActiveFacetDto_getLabel(_pointer)); }
        }
        public string Name
        {
            get { return Marshal.PtrToStringAnsi(ActiveFacetDto_getName(_pointer)); }
        }
        public string Value
        {
            get { return Marshal.PtrToStringAnsi(ActiveFacetDto_getValue(_pointer)); }
        }
    }
}
