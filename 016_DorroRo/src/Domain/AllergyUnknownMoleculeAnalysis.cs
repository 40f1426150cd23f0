/*
 * Wraps a native allergy analysis record in a managed object that reads its alert and molecule
 * through the native library, and adds a list type over a native collection of such records. Each
 * wrapper keeps the pointer given to its constructor and reads data only by passing that pointer
 * back. The pointer is released by Dispose or, if it is still nonzero, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    //===========  AllergyUnknownMoleculeAnalysis ================
    public class AllergyUnknownMoleculeAnalysis : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr AllergyUnknownMoleculeAnalysis_getAlert(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr AllergyUnknownMoleculeAnalysis_getMolecule(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void AllergyUnknownMoleculeAnalysis_release(IntPtr list);

        internal AllergyUnknownMoleculeAnalysis(IntPtr pointer) : base(pointer) {}
        ~AllergyUnknownMoleculeAnalysis() { if (_pointer != IntPtr.Zero) { AllergyUnknownMoleculeAnalysis_release(_pointer); } }
        /// <summary>
        /// Zeroing the pointer after release stops the finalizer from releasing the same native
        /// object a second time.
        /// </summary>
        public void Dispose() { AllergyUnknownMoleculeAnalysis_release(_pointer); _pointer = IntPtr.Zero; }
        /// <summary>
        /// Every read calls the native library and builds a new wrapper, so two reads give two
        /// distinct objects; a zero pointer becomes null.
        /// </summary>
        public Alert Alert { get { IntPtr result = AllergyUnknownMoleculeAnalysis_getAlert(_pointer); if (result != IntPtr.Zero) { return new Alert(result); } return null; } }
        public Molecule Molecule { get { IntPtr result = AllergyUnknownMoleculeAnalysis_getMolecule(_pointer); if (result != IntPtr.Zero) { return new Molecule(result); } return null; } }
    }

    //===========  AllergyUnknownMoleculeAnalysisList ================
    public class AllergyUnknownMoleculeAnalysisList : AbstractDalverexList<AllergyUnknownMoleculeAnalysis>
    {
        /// <summary>
        /// Hands the base list this type's native item, count and release functions.
        /// </summary>
        internal AllergyUnknownMoleculeAnalysisList(IntPtr pointer) : base(pointer, AllergyUnknownMoleculeAnalysisList_getItem, AllergyUnknownMoleculeAnalysisList_getCount, AllergyUnknownMoleculeAnalysisList_release) { }
        [DllImport("dorroro.dll")] internal static extern IntPtr AllergyUnknownMoleculeAnalysisList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int AllergyUnknownMoleculeAnalysisList_getCount(IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void AllergyUnknownMoleculeAnalysisList_release(IntPtr list);
        internal override AllergyUnknownMoleculeAnalysis GetInstance(IntPtr value) { return new AllergyUnknownMoleculeAnalysis(value); }
    }
}
