/*
 * Wraps one native search hit, reading its id, label, score and entity type through exported
 * dorroro.dll functions on each property access rather than storing them. Wrappers are made in
 * this assembly by SearchResultDTOList.GetInstance. The native record is released by Dispose,
 * which then zeroes the handle, or by the finalizer when the handle is still non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class SearchResultDTO : DalverexBean
    {
        // Getters
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTO_getId")]
        internal extern static int SearchResultDTO_getId(IntPtr instance);

        public int Id
        {
            get
            {
                return SearchResultDTO_getId(_pointer);
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTO_getLabel")]
        internal extern static IntPtr SearchResultDTO_getLabel(IntPtr instance);

        public string Label
        {
            get
            {
                // The native ANSI label is copied into a managed string; a zero pointer from the
                // native side yields null.
                return Marshal.PtrToStringAnsi(SearchResultDTO_getLabel(_pointer));
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTO_getScore")]
        internal extern static float SearchResultDTO_getScore(IntPtr instance);

        public float Score
        {
            get
            {
                return SearchResultDTO_getScore(_pointer);
            }
        }
        // ********************************************************************************************
        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTO_getType")]
        internal extern static SearchEntityType SearchResultDTO_getType(IntPtr instance);

        /// <summary>
        /// The native return value is marshaled directly as the SearchEntityType enum, so it
        /// arrives as that enum's underlying integer and may hold a value the enum does not name.
        /// </summary>
        public SearchEntityType Type
        {
            get
            {
                return SearchResultDTO_getType(_pointer);
            }
        }
        // ********************************************************************************************

        [DllImport("dorroro.dll", EntryPoint = "SearchResultDTO_release")]
        internal extern static void SearchResultDTO_release(IntPtr list);

        internal SearchResultDTO(IntPtr pointer) : base(pointer) { }

        // Destructor
        ~SearchResultDTO()
        {
            // A zero handle here means Dispose already ran, so the release is not repeated.
            if (_pointer != IntPtr.Zero)
            {
                SearchResultDTO_release(_pointer);
            }
        }

        public void Dispose()
        {
            SearchResultDTO_release(_pointer);
            // Clearing the handle is what stops the finalizer from releasing the same native
            // object again.
            _pointer = IntPtr.Zero;
        }
    }
}
