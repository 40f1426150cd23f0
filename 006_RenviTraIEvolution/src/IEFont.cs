using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Represents font info (TIEFont). Used with text overlays, interface objects, etc;
    /// </summary>
    public class IEFont
    {
        /// <summary>
        /// These style indexes are passed to the native TFontStyle; they differ from the
        /// IEFontStyle bit flags 1, 2, 4, 8.
        /// </summary>
        const int StyleIndexBold = 0;
        const int StyleIndexItalic = 1;
        const int StyleIndexUnderline = 2;
        const int StyleIndexStrikeOut = 3;

        /// <summary>
        /// Wraps a handle without owning it; this class never destroys it, so the owning object
        /// must outlive this wrapper.
        /// </summary>
        internal IEFont(ulong handle_)
        {
            handle = handle_;
        }

        ulong handle;

        /// <summary>
        /// Font color.
        /// </summary>
        public IERGB Color
        {
            get
            {
                IERGB res = new IERGB();
                // The native call fills res through ref on get; on set, the same ref carries the
                // new color in.
                TFont.TFontColor(handle, false /* get method */, ref res);
                return res;
            }
            set
            {
                TFont.TFontColor(handle, true /* set method */, ref value);
            }
        }

        /// <summary>
        /// Font height.
        /// </summary>
        public int Height
        {
            get
            {
                // On get, 0 is a placeholder value.
                return TFont.TFontHeight(handle, false /* get method */, 0);
            }
            set
            {
                TFont.TFontHeight(handle, true /* set method */, value);
            }
        }

        /// <summary>
        /// Font family.
        /// </summary>
        public String name
        {
            get
            {
                // Engine-allocated font name, copied and then freed.
                IntPtr rptr = TFont.TFontName(handle, false /* get method */, "");
                String str = System.Runtime.InteropServices.Marshal.PtrToStringUni(rptr);
                TImageEnViewContainer.IEFreeMem(rptr);
                return str;
            }
            set
            {
                TFont.TFontName(handle, true /* set method */, value);
            }
        }

        /// <summary>
        /// Font size.
        /// </summary>
        public int Size
        {
            get 
            { 
                return TFont.TFontSize(handle, false /* get method */, 0); 
            }
            set 
            { 
                TFont.TFontSize(handle, true /* set method */, value); 
            }
        }

        /// <summary>
        /// True if the font style is bold.
        /// </summary>
        public bool StyleBold
        {
            get
            {
                // On get, the trailing false is a placeholder; only the index selects the style.
                return TFont.TFontStyle(handle, false /* get method */, StyleIndexBold, false);
            }
            set
            {
                TFont.TFontStyle(handle, true /* set method */, StyleIndexBold, value);
            }
        }

        /// <summary>
        /// True if the font style is italic.
        /// </summary>
        public bool StyleItalic
        {
            get
            {
                return TFont.TFontStyle(handle, false /* get method */, StyleIndexItalic, false);
            }
            set
            {
                TFont.TFontStyle(handle, true /* set method */, StyleIndexItalic, value);
            }
        }

        /// <summary>
        /// True if the font style is underline.
        /// </summary>
        public bool StyleUnderline
        {
            get
            {
                return TFont.TFontStyle(handle, false /* get method */, StyleIndexUnderline, false);
            }
            set
            {
                TFont.TFontStyle(handle, true /* set method */, StyleIndexUnderline, value);
            }
        }

        /// <summary>
        /// True if the font style is strikeout.
        /// </summary>
        public bool StyleStrikeOut
        {
            get
            {
                return TFont.TFontStyle(handle, false /* get method */, StyleIndexStrikeOut, false);
            }
            set
            {
                TFont.TFontStyle(handle, true /* set method */, StyleIndexStrikeOut, value);
            }
        }

    }
}
