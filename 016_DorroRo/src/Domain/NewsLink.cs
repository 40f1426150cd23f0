/*
 * Wraps a native link record from dorroro.dll in a managed object. The handle given to the
 * constructor is passed to the base class and used as _pointer. Each property calls a native
 * getter and converts the returned ANSI string, and a zero pointer from a getter becomes null. The
 * record is released either by Dispose or, if _pointer is still non-zero, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsLink : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NewsLink_getHref(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NewsLink_getRel(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NewsLink_getType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void NewsLink_release(IntPtr list);

        internal NewsLink(IntPtr pointer) : base(pointer)
        {

        }

        ~NewsLink()
        {
            if (_pointer != IntPtr.Zero)
            {
                NewsLink_release(_pointer);
            }
        }

        public void Dispose()
        {
            NewsLink_release(_pointer);
            // Setting the handle to zero after releasing it makes the finalizer skip a second
            // release.
            _pointer = IntPtr.Zero;
        }

        public string Href
        {
            get { return Marshal.PtrToStringAnsi(NewsLink_getHref(_pointer)); }
        }
        public string Rel
        {
            get { return Marshal.PtrToStringAnsi(NewsLink_getRel(_pointer)); }
        }
        public string Type
        {
            get { return Marshal.PtrToStringAnsi(NewsLink_getType(_pointer)); }
        }
    }
}
