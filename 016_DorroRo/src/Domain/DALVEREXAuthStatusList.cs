/*
 * Typed list over native auth statuses. The base list receives the native getItem, getCount and
 * release functions, and GetInstance wraps each item pointer in a DALVEREXAuthStatus.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class DALVEREXAuthStatusList : AbstractDalverexList<DALVEREXAuthStatus> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DALVEREXAuthStatusList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int DALVEREXAuthStatusList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void DALVEREXAuthStatusList_release(IntPtr list);

        internal DALVEREXAuthStatusList(IntPtr pointer) : base(pointer, DALVEREXAuthStatusList_getItem, DALVEREXAuthStatusList_getCount, DALVEREXAuthStatusList_release) {
            // NOP
        }

        /// <summary>
        /// Each call builds a new wrapper, whose Dispose or finalizer releases that item pointer.
        /// </summary>
        internal override DALVEREXAuthStatus GetInstance(IntPtr value) {
            return new DALVEREXAuthStatus(value);
        }
    }
}
