using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Wrapper for the labelled-line object kind (11). It combines line end shapes with text and
    /// label background properties.
    /// </summary>
    public class IEObjectLineLabel : IEObject
    {
        // internal constructor
        internal IEObjectLineLabel(IEAnnotations Annotations, int Hobj) : base(Annotations, Hobj)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 11); // ieobjlabel
        }
        // public constructor
        public IEObjectLineLabel(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 11); // ieobjlabel
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }
 
        /// <summary>
        /// Gets or sets the color of the label background
        /// </summary>
        public IERGB LabelBrushColor
        {
            get
            {
                // Filled by the native side through ref. The default-constructed value is returned
                // unchanged only if the call does not write to it.
                IERGB ret = new IERGB();
                TImageEnViewContainer.TImageEnVectGetObjLabelBrushColor(annotations.hview, hobj, ref ret);
                return ret;
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjLabelBrushColor(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Gets or sets the style of the label background
        /// </summary>
        public IEBrushStyles LabelBrushStyle
        {
            get
            {
                return ((IEBrushStyles)TImageEnViewContainer.TImageEnVectGetObjLabelBrushStyle(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjLabelBrushStyle(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Position of the label: over, under or centered with respect to the line
        /// </summary>
        public IELabelPos LabelPos
        {
            get
            {
                return ((IELabelPos)TImageEnViewContainer.TImageEnVectGetObjLabelPosition(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjLabelPosition(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Shape for the starting point of the line
        /// </summary>
        public IEObjectShape ShapeBegin
        {
            get
            {
                return ((IEObjectShape)TImageEnViewContainer.TImageEnVectGetObjBeginShape(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjBeginShape(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Shape for the end point of the line
        /// </summary>
        public IEObjectShape ShapeEnd
        {
            get
            {
                return ((IEObjectShape)TImageEnViewContainer.TImageEnVectGetObjEndShape(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjEndShape(annotations.hview, hobj, (int)value);
            }
        }
        /// <summary>
        /// Width of shape for arrow
        /// </summary>
        public int ShapeWidth
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjShapeWidth(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjShapeWidth(annotations.hview, hobj, value);
            }
        }
        /// <summary>
        /// Height of shape for arrow
        /// </summary>
        public int ShapeHeight
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjShapeHeight(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjShapeHeight(annotations.hview, hobj, value);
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
                // The native side allocates this buffer. It is copied to a managed string before
                // IEFreeMem, and that order must be kept.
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
                // Same copy-then-free order as Text.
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
        /// Style of the label border (rectangle, ellipse, round rectangle...)
        /// </summary>
        public IELabelBorder LabelBorder
        {
            get
            {
                return ((IELabelBorder)TImageEnViewContainer.TImageEnVectGetObjLabelBorder(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjLabelBorder(annotations.hview, hobj, (int)value);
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
    } // end of IEObjectLineLabel
} // end of RenviTra.IEvolution
