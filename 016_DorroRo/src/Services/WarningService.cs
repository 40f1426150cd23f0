/*
 * Searches warnings in native code using the handle stored by GetInstance. Each method calls a
 * dorroro.dll function and wraps a non-zero pointer in the matching result type, returning null on
 * zero. Results come back as four different types: a CommonNameGroupWarningList, a single Warning,
 * a WarningList or a WarningCommentCoupleList.
 */
using System;
using System.Runtime.InteropServices;

using DorroRo.Domain;

namespace DorroRo.Services {
    public class WarningService : AbstractDalverexService<WarningService> {
        [DllImport("dorroro.dll")]
        private static extern IntPtr WarningService_searchByCommonNameGroupId(IntPtr vapi, int commonNameGroupId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr WarningService_searchById(IntPtr vapi, int warningId);
        [DllImport("dorroro.dll")]
        private static extern IntPtr WarningService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);
        [DllImport("dorroro.dll")]
        private static extern IntPtr WarningService_searchByProductId(IntPtr vapi, int productId);

        /// <summary>
        /// Zero until GetInstance is called; every search passes it unchanged to native code.
        /// </summary>
        private IntPtr vapi;

        internal override WarningService GetInstance(IntPtr vapi) {
            this.vapi = vapi;
            return this;
        }

        public CommonNameGroupWarningList SearchByCommonNameGroupId(int commonNameGroupId) {
            IntPtr pointer = WarningService_searchByCommonNameGroupId(vapi, commonNameGroupId);
            if(pointer != IntPtr.Zero) {
                return new CommonNameGroupWarningList(pointer);
            }
            return null;
        }

        public Warning SearchById(int warningId) {
            IntPtr pointer = WarningService_searchById(vapi, warningId);
            if(pointer != IntPtr.Zero) {
                return new Warning(pointer);
            }
            return null;
        }

        public WarningList SearchByName(string name) {
            IntPtr pointer = WarningService_searchByName(vapi, name);
            if(pointer != IntPtr.Zero) {
                return new WarningList(pointer);
            }
            return null;
        }

        /// <summary>
        /// A product search yields warning–comment couples rather than bare warnings, so each
        /// item's comment travels with its warning.
        /// </summary>
        public WarningCommentCoupleList SearchByProductId(int productId) {
            IntPtr pointer = WarningService_searchByProductId(vapi, productId);
            if(pointer != IntPtr.Zero) {
                return new WarningCommentCoupleList(pointer);
            }
            return null;
        }
    }
}
