/*
 * Managed view of a native full common-name-group record, held as an IntPtr in the DalverexBean
 * base. Every property calls an exported getter with that pointer and wraps the result in a new
 * managed object. Nothing is cached, so two reads give two distinct wrappers. Single-object
 * properties return null when the native side returns IntPtr.Zero, while list properties always
 * build a wrapper. The finalizer and Dispose both pass the pointer to the native release function,
 * and Dispose sets it to zero so a later finalizer run skips the release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupFullList 
    /// </summary>
    public class CommonNameGroupFull : DalverexBean
    {
        /// <summary>
        /// No EntryPoint is set, so every import here binds to the export with exactly the method's
        /// name; renaming a method breaks that binding.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getAtcClasses(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getCommonNameGroup(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getCommonNameGroupCompositions(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getDrugs(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getGalenic(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getIndications(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getIndicationsAtu(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getIndicationsLes(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getIndicationsNoAMM(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getIndicators(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getRestrictedPrescriptions(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupFull_getUnits(System.IntPtr instance);

        /// <summary>
        /// Called from both the finalizer and Dispose with this object's pointer.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupFull_release(System.IntPtr list);

        internal CommonNameGroupFull(System.IntPtr pointer) :
            base(pointer)
        {
        }

        /// <summary>
        /// Releases only while the pointer is still nonzero, so an object that was already disposed
        /// is not released again here.
        /// </summary>
        ~CommonNameGroupFull()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupFull_release(this._pointer);
            }
        }

        /// <summary>
        /// Releases first and then clears the pointer. After this, any property read passes
        /// IntPtr.Zero to the native getters.
        /// </summary>
        public void Dispose()
        {
            CommonNameGroupFull_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// List-valued: the native result is wrapped without a zero check, so this property never
        /// returns null.
        /// </summary>
        public AtcList AtcClasses {
            get {
                 return new AtcList(
                     CommonNameGroupFull_getAtcClasses(this._pointer));
            }
        }

        /// <summary>
        /// Returns null when the native getter yields IntPtr.Zero; otherwise returns a new
        /// CommonNameGroup wrapping that pointer.
        /// </summary>
        public CommonNameGroup CommonNameGroup {
            get {
                System.IntPtr p =
                    CommonNameGroupFull_getCommonNameGroup(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new CommonNameGroup(p);
                }
                else {
                     return null;
                }
            }
        }

        public CommonNameGroupCompositionList CommonNameGroupCompositions {
            get {
                 return new CommonNameGroupCompositionList(
                     CommonNameGroupFull_getCommonNameGroupCompositions(this._pointer));
            }
        }

        /// <summary>
        /// Follows the same null rule as CommonNameGroup: a zero pointer gives null and any other
        /// value gives a new Drugs wrapper.
        /// </summary>
        public Drugs Drugs {
            get {
                System.IntPtr p =
                    CommonNameGroupFull_getDrugs(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Drugs(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Null for a zero pointer, else a new Galenic.
        /// </summary>
        public Galenic Galenic {
            get {
                System.IntPtr p =
                    CommonNameGroupFull_getGalenic(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Galenic(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Indications, IndicationsAtu, IndicationsLes and IndicationsNoAMM each call their own
        /// export and wrapper type. Like the other list properties, none of them ever returns null.
        /// </summary>
        public IndicationList Indications {
            get {
                 return new IndicationList(
                     CommonNameGroupFull_getIndications(this._pointer));
            }
        }

        public OtherIndicationList IndicationsAtu {
            get {
                 return new OtherIndicationList(
                     CommonNameGroupFull_getIndicationsAtu(this._pointer));
            }
        }

        public IndicationLesList IndicationsLes {
            get {
                 return new IndicationLesList(
                     CommonNameGroupFull_getIndicationsLes(this._pointer));
            }
        }

        public TypedIndicationList IndicationsNoAMM {
            get {
                 return new TypedIndicationList(
                     CommonNameGroupFull_getIndicationsNoAMM(this._pointer));
            }
        }

        /// <summary>
        /// Wrapped unconditionally, like the other list-valued properties.
        /// </summary>
        public IndicatorList Indicators {
            get {
                 return new IndicatorList(
                     CommonNameGroupFull_getIndicators(this._pointer));
            }
        }

        /// <summary>
        /// Null when the native getter yields IntPtr.Zero.
        /// </summary>
        public RestrictedPrescriptions RestrictedPrescriptions {
            get {
                System.IntPtr p =
                    CommonNameGroupFull_getRestrictedPrescriptions(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new RestrictedPrescriptions(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Returns one Unit wrapper, or null for a zero pointer.
        /// </summary>
        public Unit Units {
            get {
                System.IntPtr p =
                    CommonNameGroupFull_getUnits(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Unit(p);
                }
                else {
                     return null;
                }
            }
        }
    }
}
