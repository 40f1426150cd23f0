/*
 * Exposes a native list as an AbstractDalverexList of SpecialistCenter. It hands the base class
 * its dorroro.dll item, count and release functions as delegates and wraps each item pointer in a
 * SpecialistCenter.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SpecialistCenterList : AbstractDalverexList<SpecialistCenter>
    {
        [DllImport("dorroro.dll")]
		internal static extern IntPtr SpecialistCenterList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int SpecialistCenterList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void SpecialistCenterList_release (IntPtr list);

        internal SpecialistCenterList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(SpecialistCenterList_getItem),
        new GetCountDelegate(SpecialistCenterList_getCount),
        new ReleaseDelegate(SpecialistCenterList_release)) {}

        /// <summary>
        /// Builds a fresh wrapper on each call and passes the pointer through without a zero check.
        /// </summary>
        internal override SpecialistCenter GetInstance(IntPtr value) {
            return new SpecialistCenter(value);
        }        
    }
}
