/*
 * Presents a native list of indication group scores by passing the list pointer and its getItem,
 * getCount and release entry points to AbstractDalverexList.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class IndicationGroupScoreList : AbstractDalverexList<IndicationGroupScore>
    {
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScoreList_getItem")]
        internal static extern System.IntPtr IndicationGroupScoreList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScoreList_getCount")]
        internal static extern int IndicationGroupScoreList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll", EntryPoint="IndicationGroupScoreList_release")]
        internal static extern void IndicationGroupScoreList_release(System.IntPtr list);

        internal IndicationGroupScoreList(System.IntPtr pointer) : base(pointer, IndicationGroupScoreList_getItem, IndicationGroupScoreList_getCount, IndicationGroupScoreList_release)
        {

        }

        /// <summary>
        /// Wraps a raw item pointer in a new IndicationGroupScore. Every call makes a distinct
        /// object, even for the same pointer.
        /// </summary>
        internal override IndicationGroupScore GetInstance(System.IntPtr value)
        {
            return new IndicationGroupScore(value);
        }
    }
}
