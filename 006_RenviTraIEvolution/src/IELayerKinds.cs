/*
 * Specializes IELayer for shape, image, polyline and text layers. Each subclass passes an existing
 * native handle to the base constructor. It then forwards its extra members to its own native
 * entry points using the inherited handle. Reads and writes follow the base pattern of one entry
 * point per property with a false or true flag. Points and colors cross as structs passed by ref,
 * and text comes back as a native pointer that is copied and then freed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Constructors here are internal, so these subclasses are created only inside this assembly,
    /// around handles obtained there.
    /// </summary>
    public class IEShapeLayer : IELayer
    {
        internal IEShapeLayer(UInt64 handle) : base(handle) { }


        /// <summary>
        /// Both directions cast between IEShape and int with no range check.
        /// </summary>
        public IEShape Shape
        {
            get { return (IEShape)TIEShapeLayer.TIEShapeLayerShape(handle, false, (int)(0)); }
            set { TIEShapeLayer.TIEShapeLayerShape(handle, true, (int)(value)); }
        }

        public int ShapeModifier
        {
            get { return TIEShapeLayer.TIEShapeLayerShapeModifier(handle, false, (int)(0)); }
            set { TIEShapeLayer.TIEShapeLayerShapeModifier(handle, true, (int)(value)); }
        }
    }

    public class IEImageLayer : IELayer
    {
        internal IEImageLayer(UInt64 handle) : base(handle) { }

        /// <summary>
        /// Returns the native call's bool unchanged.
        /// </summary>
        public bool CropAlpha()
        {
            return TIEImageLayer.TIEImageLayerCropAlpha(handle);
        }

        /// <summary>
        /// Without width and height, the call sends 1 and 1; the IERGB fill color is passed by
        /// value.
        /// </summary>
        public void Clear(IERGB fillColor, int width = 1, int height = 1)
        {
            TIEImageLayer.TIEImageLayerClear(handle, (fillColor), (width), (height));
        }

        public void RestoreSize()
        {
            TIEImageLayer.TIEImageLayerRestoreSize(handle);
        }
    }

    public class IEPolylineLayer : IELayer
    {
        internal IEPolylineLayer(UInt64 handle) : base(handle) { }


        public bool PolylineClosed
        {
            get { return TIEPolylineLayer.TIEPolylineLayerPolylineClosed(handle, false, (bool)(false)); }
            set { TIEPolylineLayer.TIEPolylineLayerPolylineClosed(handle, true, (bool)(value)); }
        }

        /// <summary>
        /// Reads one point into a zero-initialized IEPoint through ref. The index is not checked
        /// against PointCount here, so the result is (0, 0) if the native call writes nothing.
        /// </summary>
        public IEPoint Points(int index)
        {
            IEPoint Points_Out = new IEPoint();
            TIEPolylineLayer.TIEPolylineLayerPoints(handle, (index), ref Points_Out);
            return Points_Out;
        }

        public int PointCount
        {
            get { return TIEPolylineLayer.TIEPolylineLayerPointCount(handle); }
        }

        /// <summary>
        /// Exposes the raw IERGB rather than a Color, unlike BorderColor on the base class, so
        /// callers work with the channel bytes directly.
        /// </summary>
        public IERGB LineColor
        {
            get
            {
                IERGB LineColor_Out = new IERGB();
                TIEPolylineLayer.TIEPolylineLayerLineColor(handle, false, ref LineColor_Out);
                return LineColor_Out;
            }
            set
            {
                // value is the setter's own copy, so passing it by ref cannot change the caller's
                // variable.
                TIEPolylineLayer.TIEPolylineLayerLineColor(handle, true, ref value);
            }
        }

        public int LineWidth
        {
            get { return TIEPolylineLayer.TIEPolylineLayerLineWidth(handle, false, (int)(0)); }
            set { TIEPolylineLayer.TIEPolylineLayerLineWidth(handle, true, (int)(value)); }
        }

        public void ClearAllPoints()
        {
            TIEPolylineLayer.TIEPolylineLayerClearAllPoints(handle);
        }

        /// <summary>
        /// The array and its Length go to the native call together, so the count matches the array.
        /// A null array throws NullReferenceException at points.Length before the call.
        /// </summary>
        public void SetPoints(IEPoint[] points, bool closePolyline = true)
        {
            TIEPolylineLayer.TIEPolylineLayerSetPoints(handle, points, points.Length, (closePolyline));
        }

        /// <summary>
        /// This overload sends the shape as its int value to a separate native entry point, with
        /// the same closing default of true.
        /// </summary>
        public void SetPoints(IEShape shape, bool closePolyline = true)
        {
            TIEPolylineLayer.TIEPolylineLayerSetPoints2(handle, (int)(shape), (closePolyline));
        }

        public void AddPoint(int x, int y)
        {
            TIEPolylineLayer.TIEPolylineLayerAddPoint(handle, (x), (y));
        }

        public void RemovePoint(int index)
        {
            TIEPolylineLayer.TIEPolylineLayerRemovePoint(handle, (index));
        }

        public void SimplifyPolygon(int maxPoints)
        {
            TIEPolylineLayer.TIEPolylineLayerSimplifyPolygon(handle, (maxPoints));
        }
    }

    public class IETextLayer : IELayer
    {
        internal IETextLayer(UInt64 handle) : base(handle) { }


        public IEAlignment Alignment
        {
            get { return (IEAlignment)TIETextLayer.TIETextLayerAlignment(handle, false, (int)(0)); }
            set { TIETextLayer.TIETextLayerAlignment(handle, true, (int)(value)); }
        }

        public IELayout Layout
        {
            get { return (IELayout)TIETextLayer.TIETextLayerLayout(handle, false, (int)(0)); }
            set { TIETextLayer.TIETextLayerLayout(handle, true, (int)(value)); }
        }

        public bool AutoSize
        {
            get { return TIETextLayer.TIETextLayerAutoSize(handle, false, (bool)(false)); }
            set { TIETextLayer.TIETextLayerAutoSize(handle, true, (bool)(value)); }
        }

        /// <summary>
        /// As with IELayer.Name, the native string is copied before it is freed, and the setter
        /// passes the managed string directly.
        /// </summary>
        public string Text
        {
            get
            {
                IntPtr pHandle = TIETextLayer.TIETextLayerText(handle, false, "");
                string Result = Marshal.PtrToStringUni(pHandle);
                TImageEnViewContainer.IEFreeMem(pHandle);
                return Result;
            }

            set { TIETextLayer.TIETextLayerText(handle, true, value); }
        }

        /// <summary>
        /// Builds a new IEFont around the native font handle on each read.
        /// </summary>
        public IEFont Font
        {
            get { return new IEFont(TIETextLayer.TIETextLayerFont(handle)); }
        }

        public IEShape BorderShape
        {
            get { return (IEShape)TIETextLayer.TIETextLayerBorderShape(handle, false, (int)(0)); }
            set { TIETextLayer.TIETextLayerBorderShape(handle, true, (int)(value)); }
        }

        public bool ReadOnly
        {
            get { return TIETextLayer.TIETextLayerReadOnly(handle, false, (bool)(false)); }
            set { TIETextLayer.TIETextLayerReadOnly(handle, true, (bool)(value)); }
        }

        public void ActivateEditor()
        {
            TIETextLayer.TIETextLayerActivateEditor(handle);
        }

        public void SizeToText(bool enlargeOnly = false)
        {
            TIETextLayer.TIETextLayerSizeToText(handle, enlargeOnly);
        }
    }
}
