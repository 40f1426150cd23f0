/*
 * Wraps a native indicator record, exposing its id and text value through dorroro.dll getters that
 * run on every read. The record is released by Dispose or, when the pointer is non-zero, by the
 * finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Indicator : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint="Indicator_getId")]
        internal static extern int Indicator_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="Indicator_getIndicatorValue")]
        internal static extern System.IntPtr Indicator_getIndicatorValue(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="Indicator_release")]
        internal static extern void Indicator_release(System.IntPtr list);

        internal Indicator(System.IntPtr pointer) : base (pointer)
        {}

        ~Indicator()
        {
            if(_pointer != System.IntPtr.Zero)
            {
                Indicator_release(_pointer);
            }
        }

        public void Dispose()
        {
            Indicator_release(_pointer);
            // Zeroing the pointer keeps the finalizer from releasing the same record a second
            // time.
            _pointer = System.IntPtr.Zero;
        }        

        public int Id
        {
            get
            {
                return Indicator_getId(this._pointer);
            }
        }

        public string IndicatorValue
        {
            get
            {
                // Yields null when the native getter returns a zero pointer.
                return Marshal.PtrToStringAnsi(Indicator_getIndicatorValue(this._pointer));
            }
        }
    }
}
