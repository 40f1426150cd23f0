/*
 * Presents a native molecule list as an AbstractDalverexList<Molecule>. The three native list
 * entry points go to the base class, and GetInstance wraps each raw item pointer in a new
 * Molecule.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class MoleculeList : AbstractDalverexList<Molecule>
    {

        [DllImport("dorroro.dll")]
        internal static extern nint MoleculeList_getItem(nint list, int index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 MoleculeList_getCount(nint list);

        [DllImport("dorroro.dll")]
        internal static extern void MoleculeList_release(nint list);

        internal MoleculeList(nint pointer) : base(pointer, MoleculeList_getItem, MoleculeList_getCount, MoleculeList_release)
        {
        }

        internal override Molecule GetInstance(nint value)
        {
            return new Molecule(value);
        }
    }
}
