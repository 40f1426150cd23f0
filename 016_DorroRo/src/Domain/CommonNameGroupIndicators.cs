/*
 * Wraps a native object that links a common-name group to its list of indicators. Each property
 * read calls a dorroro.dll getter with the pointer held by DalverexBean and builds a new wrapper.
 * The finalizer and Dispose share the native release function. Dispose zeroes the pointer so the
 * finalizer's guard skips a second release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupIndicatorsList 
    /// </summary>
    public class CommonNameGroupIndicators : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupIndicators_getCommonNameGroup(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupIndicators_getIndicators(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupIndicators_release(System.IntPtr list);

        internal CommonNameGroupIndicators(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupIndicators()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupIndicators_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupIndicators_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Returns null if the native getter yields IntPtr.Zero, otherwise a new CommonNameGroup.
        /// </summary>
        public CommonNameGroup CommonNameGroup {
            get {
                System.IntPtr p =
                    CommonNameGroupIndicators_getCommonNameGroup(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new CommonNameGroup(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Unlike CommonNameGroup, the list is wrapped without a zero check, so this property never
        /// returns null.
        /// </summary>
        public IndicatorList Indicators {
            get {
                 return new IndicatorList(
                     CommonNameGroupIndicators_getIndicators(this._pointer));
            }
        }
    }
}
