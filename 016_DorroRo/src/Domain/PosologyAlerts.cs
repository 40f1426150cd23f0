/*
 * Wraps a native bundle that holds a list of simple posology alerts, a list of messages about
 * missing parameters, and a posology text, plus a list wrapper for several such bundles. Each
 * getter calls dorroro.dll on every access, with no caching. The list getters always return new
 * list objects, and the text getter copies an ANSI string. Because Dispose zeroes the pointer that
 * the finalizer checks, the native object is released only once.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologyAlerts : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlerts_getAlerts(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlerts_getMissingParamaterMessage(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlerts_getPosologyText(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologyAlerts_release(IntPtr list);

        internal PosologyAlerts(IntPtr pointer) : base(pointer) {}

        ~PosologyAlerts()
        {
            if (_pointer != IntPtr.Zero)
            {
                PosologyAlerts_release(_pointer);
            }
        }

        public void Dispose()
        {
            PosologyAlerts_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public SimplePosologyAlertList Alerts
        {
            get { return new SimplePosologyAlertList(PosologyAlerts_getAlerts(_pointer)); }
        }

        /// <summary>
        /// Returns a new MessageList around the native pointer each time. There is no zero check,
        /// so the result is never null.
        /// </summary>
        public MessageList MissingParamaterMessage
        {
            get { return new MessageList(PosologyAlerts_getMissingParamaterMessage(_pointer)); }
        }

        public string PosologyText
        {
            // Reads the native ANSI string into a new managed string on every access.
            get { return Marshal.PtrToStringAnsi(PosologyAlerts_getPosologyText(_pointer)); }
        }

    }
    public class PosologyAlertsList : AbstractDalverexList<PosologyAlerts>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlertsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologyAlertsList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologyAlertsList_release(IntPtr list);

        internal PosologyAlertsList(IntPtr pointer) : base(pointer, PosologyAlertsList_getItem, PosologyAlertsList_getCount, PosologyAlertsList_release)
        {
        }

        internal override PosologyAlerts GetInstance(IntPtr value)
        {
            return new PosologyAlerts(value);
        }
    }
}
