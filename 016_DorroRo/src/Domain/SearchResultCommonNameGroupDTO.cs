/*
 * Exposes one native common-name-group record as read-only properties. Each getter calls its own
 * exported dorroro.dll function with _pointer on every read, so nothing is cached and each value
 * reflects the native object at the moment of the call. Wrappers are created only inside this
 * assembly, by the matching list's GetInstance. The native record is released either by Dispose,
 * which then zeroes the handle, or by the finalizer, which releases only a handle that is still
 * non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultCommonNameGroupDTO : DalverexBean
    {
        // Getters
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getActivePrinciple")]
        internal extern static IntPtr SearchResultCommonNameGroupDTO_getActivePrinciple(IntPtr instance);

        public string ActivePrinciple
        {
            get
            {
                // PtrToStringAnsi copies the native ANSI characters into a new managed string, and
                // gives null when the native getter returns IntPtr.Zero.
                return Marshal.PtrToStringAnsi(SearchResultCommonNameGroupDTO_getActivePrinciple(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getEen")]
        internal extern static IntPtr SearchResultCommonNameGroupDTO_getEen(IntPtr instance);

        public string Een
        {
            get
            {
                return Marshal.PtrToStringAnsi(SearchResultCommonNameGroupDTO_getEen(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getId")]
        internal extern static int SearchResultCommonNameGroupDTO_getId(IntPtr instance);

        public int Id
        {
            get
            {
                return SearchResultCommonNameGroupDTO_getId(_pointer);
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getMaxPrice")]
        internal extern static float SearchResultCommonNameGroupDTO_getMaxPrice(IntPtr instance);

        /// <summary>
        /// MaxPrice and MinPrice arrive as 32-bit floats exactly as the native side returns them,
        /// with no ordering check between the two here.
        /// </summary>
        public float MaxPrice
        {
            get
            {
                return SearchResultCommonNameGroupDTO_getMaxPrice(_pointer);
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getMinPrice")]
        internal extern static float SearchResultCommonNameGroupDTO_getMinPrice(IntPtr instance);

        public float MinPrice
        {
            get
            {
                return SearchResultCommonNameGroupDTO_getMinPrice(_pointer);
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_getName")]
        internal extern static IntPtr SearchResultCommonNameGroupDTO_getName(IntPtr instance);

        public string Name
        {
            get
            {
                return Marshal.PtrToStringAnsi(SearchResultCommonNameGroupDTO_getName(_pointer));
            }
        }
        // ********************************************************************************************

        [DllImport("dorroro.dll", EntryPoint = "SearchResultCommonNameGroupDTO_release")]
        internal extern static void SearchResultCommonNameGroupDTO_release(IntPtr list);

        /// <summary>
        /// Being internal, only code in this assembly can wrap a handle, as
        /// SearchResultCommonNameGroupDTOList.GetInstance does for each list item.
        /// </summary>
        internal SearchResultCommonNameGroupDTO(IntPtr pointer) : base(pointer) { }

        // Destructor
        ~SearchResultCommonNameGroupDTO()
        {
            // Skipping a zero handle means an object that Dispose already released is not released
            // a second time when the garbage collector finalizes it.
            if (_pointer != IntPtr.Zero)
            {
                SearchResultCommonNameGroupDTO_release(_pointer);
            }
        }

        public void Dispose()
        {
            SearchResultCommonNameGroupDTO_release(_pointer);
            // Zeroing after the release is what makes the finalizer's check skip its own release;
            // getters read after this point pass IntPtr.Zero to the native functions.
            _pointer = IntPtr.Zero;
        }
    }
}
