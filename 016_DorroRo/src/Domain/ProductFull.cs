/*
 * Wraps a native full product record, plus the native list of such records, with each part of the
 * record fetched from the native library on demand. Every property makes one native call with the
 * held pointer and builds a new wrapper, so reading a property twice gives two distinct objects
 * over whatever pointers the library returned. List-valued parts are always wrapped, while
 * single-object parts become null when the library returns a zero pointer. The list class feeds
 * its three exports to the shared base and wraps each item pointer as a ProductFull.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductFull POD
    /// </summary>
    public class ProductFull : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getAtcClasses(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getCompanyAgg(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getComposition(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getDrugs(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getGalenic(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getIndications(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getIndicationsAtu(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getIndicationsLes(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getIndicationsNoAMM(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getIndicators(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getPosologyUnits(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFull_getRestrictedPrescriptions(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductFull_release(System.IntPtr list);

        internal ProductFull(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// The zero check lets the finalizer skip instances whose native object was already
        /// released through Dispose.
        /// </summary>
        ~ProductFull() { if (_pointer != System.IntPtr.Zero) ProductFull_release(_pointer); }
        /// <summary>
        /// Zeroing the pointer after release is what keeps the finalizer from releasing the same
        /// native object a second time.
        /// </summary>
        public void Dispose() { ProductFull_release(_pointer); _pointer = System.IntPtr.Zero; }

        /// <summary>
        /// List-valued parts like this one are wrapped without a zero check, so the getter never
        /// returns null.
        /// </summary>
        public AtcList AtcClasses { get { return new AtcList(ProductFull_getAtcClasses(_pointer)); } }
        /// <summary>
        /// Single-object parts map a zero pointer to null, so callers must check CompanyAgg, Drugs,
        /// Galenic, Product and RestrictedPrescriptions before use.
        /// </summary>
        public CompanyAgg CompanyAgg { get { System.IntPtr p = ProductFull_getCompanyAgg(_pointer); return p != System.IntPtr.Zero ? new CompanyAgg(p) : null; } }
        public ItemCompositionsCoupleList Composition { get { return new ItemCompositionsCoupleList(ProductFull_getComposition(_pointer)); } }
        public Drugs Drugs { get { System.IntPtr p = ProductFull_getDrugs(_pointer); return p != System.IntPtr.Zero ? new Drugs(p) : null; } }
        public Galenic Galenic { get { System.IntPtr p = ProductFull_getGalenic(_pointer); return p != System.IntPtr.Zero ? new Galenic(p) : null; } }
        /// <summary>
        /// The four indication getters each use a different list type: Indications, IndicationsAtu,
        /// IndicationsLes and IndicationsNoAMM come back as IndicationList, OtherIndicationList,
        /// IndicationLesList and TypedIndicationList respectively.
        /// </summary>
        public IndicationList Indications { get { return new IndicationList(ProductFull_getIndications(_pointer)); } }
        public OtherIndicationList IndicationsAtu { get { return new OtherIndicationList(ProductFull_getIndicationsAtu(_pointer)); } }
        public IndicationLesList IndicationsLes { get { return new IndicationLesList(ProductFull_getIndicationsLes(_pointer)); } }
        public TypedIndicationList IndicationsNoAMM { get { return new TypedIndicationList(ProductFull_getIndicationsNoAMM(_pointer)); } }
        public IndicatorList Indicators { get { return new IndicatorList(ProductFull_getIndicators(_pointer)); } }
        public PosologyUnitList PosologyUnits { get { return new PosologyUnitList(ProductFull_getPosologyUnits(_pointer)); } }
        public Product Product { get { System.IntPtr p = ProductFull_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
        public RestrictedPrescriptions RestrictedPrescriptions { get { System.IntPtr p = ProductFull_getRestrictedPrescriptions(_pointer); return p != System.IntPtr.Zero ? new RestrictedPrescriptions(p) : null; } }
    }

    public class ProductFullList : AbstractDalverexList<ProductFull>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductFullList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductFullList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductFullList_release(System.IntPtr list);

        internal ProductFullList(System.IntPtr pointer)
      : base(pointer, ProductFullList_getItem, ProductFullList_getCount, ProductFullList_release) { }

        /// <summary>
        /// Builds a new ProductFull for each item pointer without a zero check, and that wrapper
        /// carries its own finalizer that calls ProductFull_release.
        /// </summary>
        internal override ProductFull GetInstance(System.IntPtr value) { return new ProductFull(value); }
    }
}
