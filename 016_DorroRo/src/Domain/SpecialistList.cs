/*
 * Wraps a native list of Specialist records. It supplies the list base class with the native item,
 * count and release functions, and wraps each raw item pointer as a Specialist.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SpecialistList : AbstractDalverexList<Specialist>
    {
        #region PInvoke
        [DllImport("dorroro")]
        internal static extern IntPtr SpecialistList_getItem(IntPtr list, int index);

        [DllImport("dorroro")]
        internal static extern int SpecialistList_getCount(IntPtr list);
        
        [DllImport("dorroro")]
        internal static extern void SpecialistList_release(IntPtr list);
        #endregion

        internal SpecialistList(IntPtr pointer) : base(pointer,
                    SpecialistList_getItem, SpecialistList_getCount, SpecialistList_release) 
        {
        }

        /// <summary>
        /// The item pointer is wrapped as given, and every call makes a new Specialist object.
        /// </summary>
        internal override Specialist GetInstance(IntPtr value)
        {
            return new Specialist(value);
        }
    }
}
