/*
 * Wraps a native molecule handle and reads its id, name, role and two flags from dorroro.dll on
 * every property access, caching nothing. The object owns the handle. Dispose releases it and
 * zeros it, and the finalizer skips a zeroed handle, so a molecule disposed once is not released
 * again on collection.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Molecule : DalverexBean
    {
       [DllImport("dorroro.dll")]
        internal static extern Int32 Molecule_getId(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern nint Molecule_getName(nint instance);

        /// <summary>
        /// The native side returns the SubstanceRole value directly, so Role passes it through
        /// without any conversion or range check.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern SubstanceRole Molecule_getRole(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern char Molecule_isAllergyAlert(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern char Molecule_isHomeopathy(nint instance);

        [DllImport("dorroro.dll")]
        internal static extern void Molecule_release(nint list);

        internal Molecule(nint pointer) : base(pointer)
        {
        }

        ~Molecule()
        {
            if (_pointer != IntPtr.Zero)
            {
                Molecule_release(_pointer);
            }
        }

        public void Dispose()
        {
            Molecule_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Int32 Id
        {
            get
            {
                return Molecule_getId(this._pointer);
            }
        }

        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(Molecule_getName(this._pointer));
            }
        }

        public SubstanceRole Role
        {
            get
            {
                return Molecule_getRole(this._pointer);
            }
        }

        public bool AllergyAlert
        {
            get
            {
                // The flag comes back as a char, and any nonzero code reads as true. A returned 1
                // gives true, and only 0 gives false. Homeopathy below follows the same rule.
                return Molecule_isAllergyAlert(this._pointer) > (char)0;
            }
        }

        public bool Homeopathy
        {
            get
            {
                return Molecule_isHomeopathy(this._pointer) > (char)0;
            }
        }
    }
}
