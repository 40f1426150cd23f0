/*
 * Wraps a native score record that links an indication group to a score and a product list,
 * reading each value from dorroro.dll at access time. Release follows the bean pattern: Dispose
 * releases the record and zeroes the pointer, and the finalizer releases only a non-zero one.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationGroupScore : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScore_getGroupingProducts")]
        internal static extern System.IntPtr IndicationGroupScore_getGroupingProducts(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScore_getId")]
        internal static extern int IndicationGroupScore_getId(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScore_getIndicationGroup")]
        internal static extern System.IntPtr IndicationGroupScore_getIndicationGroup(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScore_getScore")]
        internal static extern int IndicationGroupScore_getScore(System.IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScore_release")]
        internal static extern void IndicationGroupScore_release(System.IntPtr list);

        internal IndicationGroupScore(System.IntPtr pointer) : base (pointer)
        {}

        ~IndicationGroupScore()
        {
            if(_pointer != System.IntPtr.Zero)
            {
                IndicationGroupScore_release(_pointer);
            }
        }

        public void Dispose()
        {
            IndicationGroupScore_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }        

        public ProductList GroupingProducts
        {
            get
            {
                // Wraps whatever pointer the getter returns, with no zero check, and builds a new
                // ProductList on every read.
                return new ProductList(IndicationGroupScore_getGroupingProducts(this._pointer));
            }
        }

        public int Id
        {
            get
            {
                return IndicationGroupScore_getId(this._pointer);
            }
        }

        public IndicationGroup IndicationGroup
        {
            get
            {
                System.IntPtr p = IndicationGroupScore_getIndicationGroup(this._pointer);
                // A zero pointer means no group is linked, so the property returns null instead of
                // a wrapper around an empty handle.
                if (p != System.IntPtr.Zero) {
                    return new IndicationGroup(p);
                }
                return null;
            }
        }

        public int Score
        {
            get
            {
                // The score comes back as a plain int read fresh on each access, and nothing is
                // cached.
                return IndicationGroupScore_getScore(this._pointer);
            }
        }
    }
}
