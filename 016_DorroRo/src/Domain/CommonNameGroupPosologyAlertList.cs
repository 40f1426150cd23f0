/*
 * Wraps a native object holding a list of posology alerts and a homogeneity flag. Both properties
 * query dorroro.dll on every read, using the pointer kept in the DalverexBean base. Dispose
 * releases the native object and sets the pointer to zero, so the finalizer's nonzero guard
 * prevents a second release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupPosologyAlertListList 
    /// </summary>
    public class CommonNameGroupPosologyAlertList : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupPosologyAlertList_getPosologyAlerts(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern char
            CommonNameGroupPosologyAlertList_isHomogeneous(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupPosologyAlertList_release(System.IntPtr list);

        internal CommonNameGroupPosologyAlertList(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupPosologyAlertList()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupPosologyAlertList_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupPosologyAlertList_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// A new PosologyAlertList is built on every read from whatever pointer is returned, so
        /// this property never yields null.
        /// </summary>
        public PosologyAlertList PosologyAlerts {
            get {
                 return new PosologyAlertList(
                     CommonNameGroupPosologyAlertList_getPosologyAlerts(this._pointer));
            }
        }

        public bool Homogeneous {
            get {
                 // The native char result is treated as a flag: any nonzero value, such as 1,
                 // gives true, and 0 gives false.
                 return CommonNameGroupPosologyAlertList_isHomogeneous(
                     this._pointer) > '\0';
            }
        }
    }
}
