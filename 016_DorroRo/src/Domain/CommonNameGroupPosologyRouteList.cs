/*
 * Wraps a native object pairing a list of posology routes with a homogeneity flag. The pointer is
 * held in the DalverexBean base. Both properties call dorroro.dll on each read. Dispose releases
 * the native object and zeroes the pointer, so the finalizer, which acts only on a nonzero
 * pointer, does not release it again.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupPosologyRouteListList 
    /// </summary>
    public class CommonNameGroupPosologyRouteList : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupPosologyRouteList_getPosologyRoutes(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern char
            CommonNameGroupPosologyRouteList_isHomogeneous(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupPosologyRouteList_release(System.IntPtr list);

        internal CommonNameGroupPosologyRouteList(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupPosologyRouteList()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupPosologyRouteList_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupPosologyRouteList_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// The routes come back as a RouteList built from the returned pointer without a zero
        /// check, so the result is never null.
        /// </summary>
        public RouteList PosologyRoutes {
            get {
                 return new RouteList(
                     CommonNameGroupPosologyRouteList_getPosologyRoutes(this._pointer));
            }
        }

        public bool Homogeneous {
            get {
                 // Any nonzero char from the native side counts as true: 1 gives true, 0 gives
                 // false.
                 return CommonNameGroupPosologyRouteList_isHomogeneous(
                     this._pointer) > '\0';
            }
        }
    }
}
