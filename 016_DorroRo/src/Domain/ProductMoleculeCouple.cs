/*
 * Wraps a native record tying a product to a molecule and to allergy data, plus the native list of
 * such records. The three allergy getters and the two molecule getters each call their own export.
 * Each wraps the result in a new Allergy or Molecule, or returns null when the export yields a
 * zero pointer, while the id is passed straight through as an int. The list class supplies its
 * item, count and release exports to the shared base and turns item pointers into
 * ProductMoleculeCouple wrappers.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductMoleculeCouple POD
    /// </summary>
    public class ProductMoleculeCouple : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getAllergy(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getAllergyLinked(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getAllergyPatient(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int ProductMoleculeCouple_getId(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getMolecule(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getMoleculePatient(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCouple_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductMoleculeCouple_release(System.IntPtr list);

        internal ProductMoleculeCouple(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// The zero check keeps the finalizer from releasing a native object that Dispose already
        /// released.
        /// </summary>
        ~ProductMoleculeCouple() { if (_pointer != System.IntPtr.Zero) ProductMoleculeCouple_release(_pointer); }
        public void Dispose() { ProductMoleculeCouple_release(_pointer); _pointer = System.IntPtr.Zero; }

        /// <summary>
        /// Allergy, AllergyLinked and AllergyPatient share the Allergy type but call separate
        /// exports, so any of them can be null while the others are set.
        /// </summary>
        public Allergy Allergy { get { System.IntPtr p = ProductMoleculeCouple_getAllergy(_pointer); return p != System.IntPtr.Zero ? new Allergy(p) : null; } }
        public Allergy AllergyLinked { get { System.IntPtr p = ProductMoleculeCouple_getAllergyLinked(_pointer); return p != System.IntPtr.Zero ? new Allergy(p) : null; } }
        public Allergy AllergyPatient { get { System.IntPtr p = ProductMoleculeCouple_getAllergyPatient(_pointer); return p != System.IntPtr.Zero ? new Allergy(p) : null; } }
        public int Id { get { return ProductMoleculeCouple_getId(_pointer); } }
        /// <summary>
        /// Molecule and MoleculePatient likewise share a type and come from separate exports; each
        /// read builds a new wrapper, so keep the result if it is used repeatedly.
        /// </summary>
        public Molecule Molecule { get { System.IntPtr p = ProductMoleculeCouple_getMolecule(_pointer); return p != System.IntPtr.Zero ? new Molecule(p) : null; } }
        public Molecule MoleculePatient { get { System.IntPtr p = ProductMoleculeCouple_getMoleculePatient(_pointer); return p != System.IntPtr.Zero ? new Molecule(p) : null; } }
        public Product Product { get { System.IntPtr p = ProductMoleculeCouple_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
    }

    public class ProductMoleculeCoupleList : AbstractDalverexList<ProductMoleculeCouple>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductMoleculeCoupleList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductMoleculeCoupleList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductMoleculeCoupleList_release(System.IntPtr list);

        internal ProductMoleculeCoupleList(System.IntPtr pointer)
      : base(pointer, ProductMoleculeCoupleList_getItem, ProductMoleculeCoupleList_getCount, ProductMoleculeCoupleList_release) { }

        internal override ProductMoleculeCouple GetInstance(System.IntPtr value) { return new ProductMoleculeCouple(value); }
    }
}
