/*
 * Wraps a native list of SimplePosologyAlert records. It gives the list base class the native
 * item, count and release functions, and turns each raw item pointer into a SimplePosologyAlert.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SimplePosologyAlertList : AbstractDalverexList<SimplePosologyAlert>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SimplePosologyAlertList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SimplePosologyAlertList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SimplePosologyAlertList_release(IntPtr list);
        #endregion

        internal SimplePosologyAlertList(IntPtr pointer) : base(pointer,
                    SimplePosologyAlertList_getItem, SimplePosologyAlertList_getCount, SimplePosologyAlertList_release) 
        {
        }

        /// <summary>
        /// The item pointer is wrapped as given, and each call creates a new SimplePosologyAlert
        /// around it.
        /// </summary>
        internal override SimplePosologyAlert GetInstance(IntPtr value)
        {
            return new SimplePosologyAlert(value);
        }
    }
}
