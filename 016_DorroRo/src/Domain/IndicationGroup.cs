/*
 * Wraps a native indication group record from dorroro.dll behind a pointer. Id and Name are read
 * through P/Invoke getters on each access, and the record is returned through
 * IndicationGroup_release by Dispose or by the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationGroup : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationGroup_getId")]
        internal static extern int IndicationGroup_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroup_getName")]
        internal static extern System.IntPtr IndicationGroup_getName(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroup_release")]
        internal static extern void IndicationGroup_release(System.IntPtr list);

        internal IndicationGroup(System.IntPtr pointer) : base (pointer)
        {}

        /// <summary>
        /// Releases only a non-zero pointer, so an instance that Dispose has already zeroed is not
        /// released again here.
        /// </summary>
        ~IndicationGroup()
        {
            if(_pointer != System.IntPtr.Zero)
            {
                IndicationGroup_release(_pointer);
            }
        }

        public void Dispose()
        {
            IndicationGroup_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public int Id
        {
            get
            {
                return IndicationGroup_getId(this._pointer);
            }
        }

        public string Name
        {
            get
            {
                // PtrToStringAnsi copies the native text into a new managed string on each read,
                // and yields null when the getter returns a zero pointer.
                return Marshal.PtrToStringAnsi(IndicationGroup_getName(this._pointer));
            }
        }
    }
}
