/*
 * Wraps a native object from dorroro.dll that carries a drug-interaction class list and a
 * homogeneity flag. The pointer is held in the DalverexBean base, and each property read calls an
 * exported function with it. The finalizer and Dispose both pass the pointer to the native release
 * function. Dispose zeroes the pointer afterwards, so the finalizer's guard skips a second
 * release.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// A constituent class of CommonNameGroupDrugInteractionClassListList 
    /// </summary>
    public class CommonNameGroupDrugInteractionClassList : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr
            CommonNameGroupDrugInteractionClassList_getDrugInteractionClassList(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern char
            CommonNameGroupDrugInteractionClassList_isHomogeneous(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void
            CommonNameGroupDrugInteractionClassList_release(System.IntPtr list);

        internal CommonNameGroupDrugInteractionClassList(System.IntPtr pointer) :
            base(pointer)
        {
        }

        ~CommonNameGroupDrugInteractionClassList()
        {
            if (this._pointer != System.IntPtr.Zero) {
                CommonNameGroupDrugInteractionClassList_release(this._pointer);
            }
        }

        public void Dispose()
        {
            CommonNameGroupDrugInteractionClassList_release(this._pointer);
            this._pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Each read calls native code again and wraps the returned pointer in a new
        /// DrugInteractionClassList, with no IntPtr.Zero check, so this property never returns
        /// null.
        /// </summary>
        public DrugInteractionClassList DrugInteractionClassList {
            get {
                 return new DrugInteractionClassList(
                     CommonNameGroupDrugInteractionClassList_getDrugInteractionClassList(this._pointer));
            }
        }

        public bool Homogeneous {
            get {
                 // The native flag arrives as a char and any nonzero value counts as true: a
                 // returned 1 gives true, 0 gives false.
                 return CommonNameGroupDrugInteractionClassList_isHomogeneous(
                     this._pointer) > '\0';
            }
        }
    }
}
