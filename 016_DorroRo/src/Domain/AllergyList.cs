/*
 * Exposes a native list of Allergy items through the shared list base, wired to this list type's
 * item, count and release entry points.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    public class AllergyList : AbstractDalverexList<Allergy> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AllergyList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AllergyList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AllergyList_release(IntPtr list);

        internal AllergyList(IntPtr pointer): base(pointer, AllergyList_getItem, AllergyList_getCount, AllergyList_release) { }

        /// <summary>
        /// Wraps each item pointer in a new Allergy.
        /// </summary>
        internal override Allergy GetInstance(IntPtr value) { return new Allergy(value); }
    }
}
