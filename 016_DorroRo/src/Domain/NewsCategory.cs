/*
 * Wraps a native news category handle and reads its schema and term as ANSI strings on each
 * access. The object owns the handle. Dispose releases it and zeros it, and the finalizer releases
 * it only if it is still nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NewsCategory : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern nint NewsCategory_getSchema(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern nint NewsCategory_getTerm(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern void NewsCategory_release(nint list);

        internal NewsCategory(nint pointer) : base(pointer)
        {
        }

        ~NewsCategory()
        {
            if (_pointer != IntPtr.Zero)
            {
                NewsCategory_release(_pointer);
            }
        }

        public void Dispose()
        {
            NewsCategory_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Schema
        {
            get
            {
                // Returns null when the native getter gives a zero pointer, since PtrToStringAnsi
                // maps zero to null.
                return Marshal.PtrToStringAnsi(NewsCategory_getSchema(this._pointer));
            }
        }

        public string Term
        {
            get
            {
                return Marshal.PtrToStringAnsi(NewsCategory_getTerm(this._pointer));
            }
        }
    }
}
