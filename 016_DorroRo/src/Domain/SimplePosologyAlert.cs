/*
 * Pairs an indication with the posology alert message that applies to it, both read from one
 * native record in the dorroro library. Each property asks native code for the linked record and
 * wraps it in a new managed object, or returns null when nothing is linked. The record is freed by
 * Dispose or by the finalizer.
 */
using System;

using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SimplePosologyAlert : DalverexBean
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SimplePosologyAlert_getIndication(IntPtr instance);

        [DllImport("dorroro")]
        internal static extern IntPtr SimplePosologyAlert_getPosologyAlert(IntPtr instance);

        [DllImport("dorroro")]
        internal static extern void SimplePosologyAlert_release(IntPtr list);
        #endregion

        internal SimplePosologyAlert(IntPtr pointer) : base(pointer)
        {
        }

        ~SimplePosologyAlert()
        {
            if(_pointer != IntPtr.Zero)
                SimplePosologyAlert_release(_pointer);
        }

        /// <summary>
        /// The pointer is zeroed after the release so the finalizer does not release it a second
        /// time.
        /// </summary>
        public void Dispose()
        {
            SimplePosologyAlert_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Indication Indication
        {
            get
            {
                // A zero pointer means no indication is attached, and null is returned instead of
                // a wrapper around nothing.
                IntPtr p = SimplePosologyAlert_getIndication(_pointer);
                return p != IntPtr.Zero ? new Domain.Indication(p) : null;
            }
        }

        public Message PosologyAlert
        {
            get
            {
                // The alert text comes back as a Message object, not a string, and it is null when
                // the native side returns zero.
                IntPtr p = SimplePosologyAlert_getPosologyAlert(_pointer);
                return p != IntPtr.Zero ? new Domain.Message(p) : null;
            }
        }
    }
}
