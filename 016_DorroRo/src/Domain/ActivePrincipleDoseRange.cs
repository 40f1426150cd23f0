/*
 * Wraps a native dose range whose two bounds are themselves native dose objects. Each read of Max
 * or Min asks the library for that bound. It returns null when the library hands back a zero
 * pointer, so a range can lack one bound or both.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDoseRange : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoseRange_getMax(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActivePrincipleDoseRange_getMin(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDoseRange_release(System.IntPtr list);

        internal ActivePrincipleDoseRange(System.IntPtr pointer) : base(pointer) {}

        ~ActivePrincipleDoseRange()
        {
            if (_pointer != System.IntPtr.Zero)
            {
                ActivePrincipleDoseRange_release(_pointer);
            }
        }

        public void Dispose()
        {
            // After this the finalizer sees a zero handle and does nothing.
            ActivePrincipleDoseRange_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public ActivePrincipleDose Max
        {
            get 
            {
                // A new ActivePrincipleDose wrapper is made on every read, and each one releases
                // its own pointer when disposed or finalized.
                System.IntPtr p = ActivePrincipleDoseRange_getMax(_pointer);
                return (p == System.IntPtr.Zero) ? null : new ActivePrincipleDose(p);
            }
        }
        public ActivePrincipleDose Min
        {
            get 
            {
                System.IntPtr p = ActivePrincipleDoseRange_getMin(_pointer);
                return (p == System.IntPtr.Zero) ? null : new ActivePrincipleDose(p);
            }
        }
    }
}
