using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Wrapper for the memo object kind (10). Unlike the plain text object, it has a border, a
    /// character background and a font lock.
    /// </summary>
    public class IEObjectMemo : IEObject
    {
        // internal constructor
        internal IEObjectMemo(IEAnnotations Annotations, int Hobj)
            : base(Annotations, Hobj)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 10); // ieobjMemo
        }
        // public constructor
        public IEObjectMemo(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            // The kind must be set on -1 before TImageEnVectAddNewObject so the new object is
            // created as a memo.
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 10); // ieobjMemo
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }


        /// <summary>
        ///  Whether this object string is automatically expanded when a char is typed and there is not sufficient room (the object is expanded)
        /// </summary>
        public bool AutoSize
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjTextAutosize(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjTextAutoSize(annotations.hview, hobj, value);
            }
        }

        /// <summary>
        /// Text pixels height
        /// </summary>
        public int FontHeight
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjFontHeight(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjFontHeight(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Text alignment (the box or curve defined by x1,y1,x2,y2) 
        /// </summary>
        public IETextAlign TextAlign
        {
            get
            {
                return (IETextAlign)TImageEnViewContainer.TImageEnVectGetObjtextAlign(annotations.hview, hobj);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjTextAlign(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// The text itself
        /// </summary>
        public string Text
        {
            get
            {
                // Native buffer: it is copied to a managed string first, then released with
                // IEFreeMem.
                IntPtr ptxt;
                ptxt = TImageEnViewContainer.TImageEnVectGetObjText(annotations.hview, hobj);
                string ss = Marshal.PtrToStringUni(ptxt);
                TImageEnViewContainer.IEFreeMem(ptxt);
                return (ss);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjText(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Text font name
        /// </summary>
        public string FontName
        {
            get
            {
                // Same copy-then-free order as Text. Moving the free earlier would read released
                // memory.
                IntPtr ptxt;
                ptxt = TImageEnViewContainer.TImageEnVectGetObjFontName(annotations.hview, hobj);
                string ss = Marshal.PtrToStringUni(ptxt);
                TImageEnViewContainer.IEFreeMem(ptxt);
                return (ss);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjFontName(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Font style (bold?, italic?)
        /// </summary>
        public IEFontStyle FontStyle
        {
            get
            {
                return ((IEFontStyle)TImageEnViewContainer.TImageEnVectGetObjFontStyles(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjFontStyles(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Whether font properties (bold, italic, size etc...) can be modified by the user by clicking the right or middle mouse button at runtime
        /// </summary>
        public bool FontLocked
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjFontLocked(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjFontLocked(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Gets or sets the border color of the object 
        /// </summary>
        public IERGB BorderColor
        {
            get
            {
                // The native side fills this through ref. It starts as a default-constructed
                // IERGB.
                IERGB ret = new IERGB();
                TImageEnViewContainer.TImageEnVectGetObjMemoBorderColor(annotations.hview, hobj, ref ret);
                return ret;
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjMemoBorderColor(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Gets or sets the border style of the object
        /// </summary>
        public IEPenStyles BorderStyle
        {
            get
            {
                return ((IEPenStyles)TImageEnViewContainer.TImageEnVectGetObjMemoBorderStyle(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjMemoBorderStyle(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Whether the text is editable at run-time (it needs EnableInputEvents=true)
        /// </summary>
        public bool TextEditable
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjTextEditable(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjTextEditable(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// The chars background brush
        /// </summary>
        public IEBrushStyles CharsBrush
        {
            get
            {
                return ((IEBrushStyles)TImageEnViewContainer.TImageEnVectGetObjMemoCharsBrushStyle(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjMemoCharsBrushStyle(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// The rendering quality of the characters
        /// </summary>
        public IEFontQuality FontQuality
        {
            get
            {
                // Shared read/write native call: false with 0 reads, true with the value writes.
                return (IEFontQuality)TImageEnViewContainer.TImageEnVectObjFontQuality(annotations.hview, hobj, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectObjFontQuality(annotations.hview, hobj, true, (int)value);
            }
        }

    } // end of IEObjectMemo
} // end of RenviTra.IEvolution
