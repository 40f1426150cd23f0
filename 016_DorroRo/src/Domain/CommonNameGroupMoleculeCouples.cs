/*
 * Wraps a native object that groups molecule alerts into three lists: active excipient, active
 * principle and other excipient alerts. Each list comes back as a
 * CommonNameGroupMoleculeCoupleList through its own dorroro.dll getter, called with the pointer
 * held by DalverexBean. Dispose releases the native object and zeroes the pointer, so the
 * finalizer, which skips a zero pointer, does not free it again.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupMoleculeCouplesList 
    /// </summary>
    public class CommonNameGroupMoleculeCouples : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouples_getActiveExcipientMoleculeAlerts(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouples_getActivePrincipleMoleculeAlerts(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouples_getOthersExcipientMoleculeAlerts(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupMoleculeCouples_release(System.IntPtr list);

        internal CommonNameGroupMoleculeCouples(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupMoleculeCouples()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupMoleculeCouples_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupMoleculeCouples_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// All three properties wrap their native result unconditionally, so they never return
        /// null, and each read creates a new list object.
        /// </summary>
        public CommonNameGroupMoleculeCoupleList ActiveExcipientMoleculeAlerts {
            get {
                 return new CommonNameGroupMoleculeCoupleList(
                     CommonNameGroupMoleculeCouples_getActiveExcipientMoleculeAlerts(this._pointer));
            }
        }

        public CommonNameGroupMoleculeCoupleList ActivePrincipleMoleculeAlerts {
            get {
                 return new CommonNameGroupMoleculeCoupleList(
                     CommonNameGroupMoleculeCouples_getActivePrincipleMoleculeAlerts(this._pointer));
            }
        }

        public CommonNameGroupMoleculeCoupleList OthersExcipientMoleculeAlerts {
            get {
                 return new CommonNameGroupMoleculeCoupleList(
                     CommonNameGroupMoleculeCouples_getOthersExcipientMoleculeAlerts(this._pointer));
            }
        }
    }
}
