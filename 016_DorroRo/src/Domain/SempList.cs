/*
 * Wraps a native list of Semp records. It passes the list base class the native item, count and
 * release functions, and builds a Semp wrapper for each item pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SempList : AbstractDalverexList<Semp>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SempList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SempList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SempList_release(IntPtr list);
        #endregion

        internal SempList(IntPtr pointer) : base(pointer,
                    SempList_getItem, SempList_getCount, SempList_release) 
        {
        }

        /// <summary>
        /// The pointer is wrapped without a zero check, and each call creates a new Semp.
        /// </summary>
        internal override Semp GetInstance(IntPtr value)
        {
            return new Semp(value);
        }
    }
}
