/*
 * Wraps a native object that pairs an indication list with a homogeneity flag. The pointer is held
 * in the DalverexBean base. Both properties query dorroro.dll on every read. Dispose releases the
 * native object and zeroes the pointer, so the finalizer, which releases only a nonzero pointer,
 * does not free it twice.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupIndicationListList 
    /// </summary>
    public class CommonNameGroupIndicationList : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupIndicationList_getIndications(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern char
            CommonNameGroupIndicationList_isHomogeneous(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupIndicationList_release(System.IntPtr list);

        internal CommonNameGroupIndicationList(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupIndicationList()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupIndicationList_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupIndicationList_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// A new IndicationList is built on each read from whatever pointer comes back, with no
        /// null case.
        /// </summary>
        public IndicationList Indications {
            get {
                 return new IndicationList(
                     CommonNameGroupIndicationList_getIndications(this._pointer));
            }
        }

        public bool Homogeneous {
            get {
                 // Any nonzero native char maps to true: 1 gives true, 0 gives false.
                 return CommonNameGroupIndicationList_isHomogeneous(
                     this._pointer) > '\0';
            }
        }
    }
}
