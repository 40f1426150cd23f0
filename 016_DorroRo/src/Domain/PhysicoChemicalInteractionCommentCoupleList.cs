/*
 * Wraps a native list of physico-chemical interaction comment couples. The constructor hands the
 * list pointer and three native entry points (item by index, count, release) to the shared list
 * base. GetInstance turns each raw item pointer into a PhysicoChemicalInteractionCommentCouple
 * wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PhysicoChemicalInteractionCommentCoupleList : AbstractDalverexList<PhysicoChemicalInteractionCommentCouple>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PhysicoChemicalInteractionCommentCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PhysicoChemicalInteractionCommentCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PhysicoChemicalInteractionCommentCoupleList_release(IntPtr list);

        internal PhysicoChemicalInteractionCommentCoupleList(IntPtr pointer) : base(pointer, PhysicoChemicalInteractionCommentCoupleList_getItem, PhysicoChemicalInteractionCommentCoupleList_getCount, PhysicoChemicalInteractionCommentCoupleList_release)
        {
        }

        /// <summary>
        /// Builds a new wrapper for every pointer it receives; no instance is reused or cached.
        /// </summary>
        internal override PhysicoChemicalInteractionCommentCouple GetInstance(IntPtr value)
        {
            return new PhysicoChemicalInteractionCommentCouple(value);
        }
    }
}
