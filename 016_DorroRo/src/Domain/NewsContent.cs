/*
 * Wraps a native content handle, used by News for both Content and Summary, and exposes its text
 * and type as ANSI strings read fresh on each access. Dispose releases the handle and zeros it,
 * and the finalizer releases it only while it is nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsContent : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern nint NewsContent_getContent(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern nint NewsContent_getType(nint instance);
        [DllImport("dorroro.dll")]
        internal static extern void NewsContent_release(nint list);

        internal NewsContent(nint pointer) : base(pointer)
        {
        }

        ~NewsContent()
        {
            if (_pointer != IntPtr.Zero)
            {
                NewsContent_release(_pointer);
            }
        }

        public void Dispose()
        {
            NewsContent_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Content
        {
            get
            {
                // A zero native pointer yields null here rather than an empty string.
                return Marshal.PtrToStringAnsi(NewsContent_getContent(this._pointer));
            }
        }

        public string Type
        {
            get
            {
                return Marshal.PtrToStringAnsi(NewsContent_getType(this._pointer));
            }
        }
    }
}
