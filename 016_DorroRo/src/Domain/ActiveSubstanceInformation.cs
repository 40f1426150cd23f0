/*
 * Wraps a native record of one active substance: its molecule, a quantity with its unit, and a
 * concentration with its unit. The numeric parts come back from the library as float. The molecule
 * and both units are separate native objects, wrapped on demand and reported as null when the
 * library returns a zero pointer. The handle is freed by Dispose, or by the finalizer when Dispose
 * was never called.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ActiveSubstanceInformation : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveSubstanceInformation_getConcentrationUnit(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float ActiveSubstanceInformation_getConcentrationValue(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveSubstanceInformation_getMolecule(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float ActiveSubstanceInformation_getQuantity(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr ActiveSubstanceInformation_getQuantityUnit(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void ActiveSubstanceInformation_release(System.IntPtr list);

        internal ActiveSubstanceInformation(System.IntPtr pointer) : base(pointer) {}

        ~ActiveSubstanceInformation()
        {
            if (_pointer != System.IntPtr.Zero)
            {
                ActiveSubstanceInformation_release(_pointer);
            }
        }

        public void Dispose()
        {
            // Release comes first, then the handle is zeroed so the finalizer skips it.
            ActiveSubstanceInformation_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        public PosologyUnit ConcentrationUnit
        {
            get 
            {
                // Two reads give two distinct PosologyUnit wrappers, and each releases its own
                // pointer.
                System.IntPtr p = ActiveSubstanceInformation_getConcentrationUnit(_pointer);
                return (p == System.IntPtr.Zero) ? null : new PosologyUnit(p);
            }
        }
        public float ConcentrationValue
        {
            // This is a 32-bit float, unlike the double used for ActivePrincipleDose values.
            get { return ActiveSubstanceInformation_getConcentrationValue(_pointer); }
        }
        public Molecule Molecule
        {
            get 
            {
                System.IntPtr p = ActiveSubstanceInformation_getMolecule(_pointer);
                return (p == System.IntPtr.Zero) ? null : new Molecule(p);
            }
        }
        public float Quantity
        {
            // This is the amount paired with QuantityUnit; the two are fetched by separate native
            // calls and are not checked against each other.
            get { return ActiveSubstanceInformation_getQuantity(_pointer); }
        }
        public PosologyUnit QuantityUnit
        {
            get 
            {
                System.IntPtr p = ActiveSubstanceInformation_getQuantityUnit(_pointer);
                return (p == System.IntPtr.Zero) ? null : new PosologyUnit(p);
            }
        }
    }
}
