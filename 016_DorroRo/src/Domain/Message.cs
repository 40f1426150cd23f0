/*
 * Wraps a native message handle and reads its type and text through a native call on every
 * property access, caching nothing. This object owns the handle. Dispose releases it and sets it
 * to zero, and the finalizer releases it only while it is still nonzero, so a disposed message is
 * not released a second time.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Message : DalverexBean
    {

       [DllImport("dorroro.dll")]
        internal static extern nint Message_getMessageType(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern nint Message_getText(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern void Message_release(nint list);

        internal Message(nint pointer) : base(pointer)
        {
        }

        ~Message()
        {
            if (_pointer != IntPtr.Zero)
            {
                Message_release(_pointer);
            }
        }

        public void Dispose()
        {
            Message_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string MessageType
        {
            get
            {
                // PtrToStringAnsi copies the native text into a managed string, and it yields null
                // if the native call returns a zero pointer.
                return Marshal.PtrToStringAnsi(Message_getMessageType(this._pointer));
            }
        }

        public string Text
        {
            get
            {
                return Marshal.PtrToStringAnsi(Message_getText(this._pointer));
            }
        }
    }
}
