using System;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Managed wrapper over one native vector object of the text kind. Every property reads or
    /// writes the native object on each access, so nothing is cached on the managed side.
    /// </summary>
    public class IEObjectText : IEObject
    {
        // internal constructor
        internal IEObjectText(IEAnnotations Annotations, int Hobj) : base(Annotations, Hobj)
        {
            // Sets the kind on the given handle so text-specific calls that follow apply to this
            // object.
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, Hobj, 6); // ieobjText
        }
        // public constructor
        public IEObjectText(IEAnnotations Annotations)
            : base(Annotations, -1)
        {
            // This must run before TImageEnVectAddNewObject. If the order is swapped, the new
            // object is created with whatever kind was set last.
            TImageEnViewContainer.TImageEnVectSetObjKind(annotations.hview, -1, 6); // ieobjText
            // The handle returned here replaces the -1 passed to the base constructor. Until this
            // line runs, hobj does not refer to a real object.
            hobj = TImageEnViewContainer.TImageEnVectAddNewObject(annotations.hview); // just add
        }

        /// <summary>
        ///  Whether this object string is automatically expanded when a char is typed and there is not sufficient room (x2 and y2 are expanded)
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
        /// Angle in degrees to be applied to draw the text. Counterclockwise, 0 is horizontal
        /// </summary>
        public double FontAngle
        {
            get
            {
                return (TImageEnViewContainer.TImageEnVectGetObjFontAngle(annotations.hview, hobj));
            }
            set
            {
                TImageEnViewContainer.TImageEnVectSetObjFontAngle(annotations.hview, hobj, value);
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
                // The native side allocates the returned buffer and the wrapper must release it.
                // It is read as UTF-16 first and freed right after the copy.
                IntPtr ptxt;
                ptxt = TImageEnViewContainer.TImageEnVectGetObjText(annotations.hview, hobj);
                string ss = Marshal.PtrToStringUni(ptxt);
                // Freed only after PtrToStringUni has copied the text into a managed string, so
                // the returned value never points into released memory.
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
                // Uses the same allocate, copy and free order as Text. Reading the pointer after
                // IEFreeMem would read released memory.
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
        /// Adds a new point to the text curve
        /// (Text curves needs at least three points to work)
        /// </summary>
        /// <param name="x">X point coordinate in pixels</param>
        /// <param name="y">Y point coordinate in pixels</param>
        public void AddCurvePoint(double x, double y)
        {
            TImageEnViewContainer.TImageEnVectSetObjTextCurve(annotations.hview, hobj, x, y);
        }
        /// <summary>
        /// Sets the curve shape
        /// </summary>
        /// <param name="shape">a tiecs... constant indicating the shape</param>
        /// <param name="phase">The degree of shifting</param>
        /// <param name="dforward">up/down or forward/reverse</param>
        public void CreateCurveShape(IETextCurveShape shape, int phase, bool dforward)
        {
            TImageEnViewContainer.TImageEnVectSetObjTextCurveShape(annotations.hview, hobj, (int)shape, phase, dforward);
        }
        /// <summary>
        /// Sets the curve shape from a polyline.
        /// The text will follow the profile of a polyline object
        /// </summary>
        /// <param name="source">The polyline to follow</param>
        public void CreateCurveFromPolyline(IEObject source)
        {
            TImageEnViewContainer.TImageEnVectSetObjTextCurveFromPolyline(annotations.hview, hobj, source.hobj);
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
        /// The rendering quality of the characters
        /// </summary>
        public IEFontQuality FontQuality
        {
            get
            {
                // One native call serves as both getter and setter. With the flag false it reads
                // and the value argument (0) is ignored; with the flag true it writes the value.
                return (IEFontQuality)TImageEnViewContainer.TImageEnVectObjFontQuality(annotations.hview, hobj, false, 0);
            }
            set
            {
                TImageEnViewContainer.TImageEnVectObjFontQuality(annotations.hview, hobj, true, (int)value);
            }
        }
    } // end of IEObjectText
} // end of RenviTra.IEvolution
