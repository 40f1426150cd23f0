/*
 * Wraps a native list of Smr records. It passes the list base class the native item, count and
 * release functions, and wraps each item pointer as an Smr.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SmrList : AbstractDalverexList<Smr>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SmrList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SmrList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SmrList_release(IntPtr list);
        #endregion

        internal SmrList(IntPtr pointer) : base(pointer,
                    SmrList_getItem, SmrList_getCount, SmrList_release) 
        {
        }

        /// <summary>
        /// The pointer is wrapped without a zero check, and a new Smr is created on each call.
        /// </summary>
        internal override Smr GetInstance(IntPtr value)
        {
            return new Smr(value);
        }
    }
}
