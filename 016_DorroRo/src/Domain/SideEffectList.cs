/*
 * Wraps a native list of SideEffect records. It passes the list base class the native item, count
 * and release functions, and wraps each item pointer as a SideEffect.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SideEffectList : AbstractDalverexList<SideEffect>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SideEffectList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SideEffectList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SideEffectList_release(IntPtr list);
        #endregion

        internal SideEffectList(IntPtr pointer) : base(pointer,
                    SideEffectList_getItem, SideEffectList_getCount, SideEffectList_release) 
        {
        }

        /// <summary>
        /// The item pointer is wrapped without a zero check, and a new object is made on each call.
        /// </summary>
        internal override SideEffect GetInstance(IntPtr value)
        {
            return new SideEffect(value);
        }
    }
}
