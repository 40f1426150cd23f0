/*
 * Wraps a native warning list object and reads its warning and comment pairs and its homogeneous
 * flag through dorroro.dll calls on the shared _pointer field. Each read goes back to the native
 * side, and the pairs come back in a new WarningCommentCoupleList every time.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CommonNameGroupWarningList : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningList_getWarningCommentCouples")]
        internal static extern IntPtr CommonNameGroupWarningList_getWarningCommentCouples(IntPtr instance);
        /// <summary>
        /// The flag comes back as a char, so the Homogeneous property turns it into a bool by
        /// comparing it with zero.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningList_isHomogeneous")]
        internal static extern char CommonNameGroupWarningList_isHomogeneous(IntPtr instance);
       
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningList_release")]
        internal static extern void CommonNameGroupWarningList_release(IntPtr list);

        internal CommonNameGroupWarningList(IntPtr pointer) : base(pointer)
        {
        }

        ~CommonNameGroupWarningList()
        {
            if (_pointer != IntPtr.Zero)
            {
                CommonNameGroupWarningList_release(_pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupWarningList_release(_pointer);
            _pointer = IntPtr.Zero;
        }
    
        public WarningCommentCoupleList WarningCommentCouples {
            get {
                return new WarningCommentCoupleList(CommonNameGroupWarningList_getWarningCommentCouples(_pointer));
            }
            
        }
    
        public bool Homogeneous {
            get {
                // Any code above zero counts as true: a native 1 gives true and a native 0 gives
                // false.
                return CommonNameGroupWarningList_isHomogeneous(_pointer) > 0;
            }
            
        }
    }
}
