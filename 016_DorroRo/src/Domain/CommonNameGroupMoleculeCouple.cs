/*
 * Wraps a native record that joins a common-name group with a molecule and exposes related
 * allergy, molecule and substance-type data. Each property read calls a dorroro.dll getter with
 * the pointer held by the DalverexBean base and builds a new wrapper. Properties that return
 * objects give null when the native side returns IntPtr.Zero. Type is returned as an enum value
 * rather than a wrapper. Disposal and finalization share the native release function, and Dispose
 * zeroes the pointer so the finalizer's guard skips a repeat release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupMoleculeCoupleList 
    /// </summary>
    public class CommonNameGroupMoleculeCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getAllergy(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getAllergyLinked(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getAllergyPatient(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getCommonNameGroup(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getMolecule(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupMoleculeCouple_getMoleculePatient(System.IntPtr instance);

        /// <summary>
        /// Declared to return SubstanceType directly, so the integer the native side returns
        /// becomes the enum value as-is, with no managed-side mapping.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern DorroRo.Domain.SubstanceType
            CommonNameGroupMoleculeCouple_getType(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupMoleculeCouple_release(System.IntPtr list);

        internal CommonNameGroupMoleculeCouple(System.IntPtr pointer) :
            base(pointer)
        {
        }

        /// <summary>
        /// Releases only while the pointer is nonzero, so an already disposed object is not
        /// released again here.
        /// </summary>
        ~CommonNameGroupMoleculeCouple()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupMoleculeCouple_release(this._pointer);
            }
        }

        /// <summary>
        /// Release comes first and the pointer is cleared after it. Later property reads then pass
        /// IntPtr.Zero to the native getters.
        /// </summary>
        public void Dispose()
        {
            CommonNameGroupMoleculeCouple_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Allergy, AllergyLinked and AllergyPatient call three different exports, but all wrap
        /// their result as Allergy and return null for a zero pointer.
        /// </summary>
        public Allergy Allergy {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getAllergy(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Allergy(p);
                }
                else {
                     return null;
                }
            }
        }

        public Allergy AllergyLinked {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getAllergyLinked(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Allergy(p);
                }
                else {
                     return null;
                }
            }
        }

        public Allergy AllergyPatient {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getAllergyPatient(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Allergy(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Null when no group pointer comes back from the native getter, otherwise a new
        /// CommonNameGroup.
        /// </summary>
        public CommonNameGroup CommonNameGroup {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getCommonNameGroup(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new CommonNameGroup(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// Molecule and MoleculePatient both build Molecule wrappers from separate exports; a zero
        /// pointer gives null.
        /// </summary>
        public Molecule Molecule {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getMolecule(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Molecule(p);
                }
                else {
                     return null;
                }
            }
        }

        public Molecule MoleculePatient {
            get {
                System.IntPtr p =
                    CommonNameGroupMoleculeCouple_getMoleculePatient(this._pointer);
                if (p != System.IntPtr.Zero) {
                     return new Molecule(p);
                }
                else {
                     return null;
                }
            }
        }

        /// <summary>
        /// There is no wrapper and no null case: the enum value comes straight from the native call
        /// on every read.
        /// </summary>
        public SubstanceType Type {
            get {
                 return
                     CommonNameGroupMoleculeCouple_getType(this._pointer);
            }
        }
    }
}
