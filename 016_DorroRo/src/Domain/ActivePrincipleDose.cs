/*
 * Wraps a native dose handle and reads its frequency type, unit and numeric value directly from
 * dorroro.dll. The two enums are marshalled straight from the native return values, and the value
 * comes back as a double. Nothing is cached, and the handle is freed by Dispose or, failing that,
 * by the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActivePrincipleDose : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern PosologyFrequencyType ActivePrincipleDose_getType(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern DoseUnit ActivePrincipleDose_getUnit(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern double ActivePrincipleDose_getValue(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void ActivePrincipleDose_release(System.IntPtr list);

        internal ActivePrincipleDose(System.IntPtr pointer) : base(pointer) {}

        ~ActivePrincipleDose()
        {
            // Skipped once Dispose has zeroed the handle, so finalization does not free it a
            // second time.
            if (_pointer != System.IntPtr.Zero)
            {
                ActivePrincipleDose_release(_pointer);
            }
        }

        public void Dispose()
        {
            ActivePrincipleDose_release(_pointer);
            // Zeroing here is what lets the finalizer tell that the handle is already released.
            _pointer = System.IntPtr.Zero;
        }

        public PosologyFrequencyType Type
        {
            get { return ActivePrincipleDose_getType(_pointer); }
        }
        public DoseUnit Unit
        {
            get { return ActivePrincipleDose_getUnit(_pointer); }
        }
        public double Value
        {
            get { return ActivePrincipleDose_getValue(_pointer); }
        }
    }
}
