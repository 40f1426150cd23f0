/*
 * Exposes a native list of indication records as a typed list. The base class receives the native
 * item, count and release functions, and GetInstance wraps each item handle as an OtherIndication.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class OtherIndicationList : AbstractDalverexList<OtherIndication>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr OtherIndicationList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int OtherIndicationList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void OtherIndicationList_release(IntPtr list);

        internal OtherIndicationList(IntPtr pointer) : base(pointer, OtherIndicationList_getItem, OtherIndicationList_getCount, OtherIndicationList_release) 
        {
        }
        internal override OtherIndication GetInstance(IntPtr value)
        {
            return new OtherIndication(value);
        }
    }
}
