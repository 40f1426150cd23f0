/*
 * Wraps a native list of Sfmg records. It passes the native item, count and release functions to
 * the list base class, and wraps each item pointer as an Sfmg.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SfmgList : AbstractDalverexList<Sfmg>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SfmgList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SfmgList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SfmgList_release(IntPtr list);
        #endregion

        internal SfmgList(IntPtr pointer) : base(pointer,
                    SfmgList_getItem, SfmgList_getCount, SfmgList_release) 
        {
        }

        /// <summary>
        /// There is no zero check here, and every call makes a fresh Sfmg.
        /// </summary>
        internal override Sfmg GetInstance(IntPtr value)
        {
            return new Sfmg(value);
        }
    }
}
