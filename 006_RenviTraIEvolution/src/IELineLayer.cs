/*
 * Adds line-specific settings to IELayer for a native line layer. Each property forwards to its
 * own native entry point with the inherited handle and a read or write flag. The end points travel
 * together as one IERect passed by ref, and the line color as a raw IERGB, as on the polyline
 * layer.
 */
using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// The internal constructor only forwards the handle, so wrapping happens inside this assembly
    /// and the native line layer is never released here.
    /// </summary>
    public class IELineLayer : IELayer
    {
        internal IELineLayer(UInt64 handle) : base(handle) { }


        public IEShape LabelShape
        {
            get { return (IEShape)TIELineLayer.TIELineLayerLabelShape(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerLabelShape(handle, true, (int)(value)); }
        }

        public IEAlignment LabelAlignment
        {
            get { return (IEAlignment)TIELineLayer.TIELineLayerLabelAlignment(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerLabelAlignment(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Both ends travel in one IERect passed by ref. The getter starts from a default IERect
        /// and returns whatever the native call leaves in it, and the setter sends its own copy of
        /// value.
        /// </summary>
        public IERect LinePoints
        {
            get
            {
                IERect LinePoints_Out = new IERect();
                TIELineLayer.TIELineLayerLinePoints(handle, false, ref LinePoints_Out);
                return LinePoints_Out;
            }
            set
            {
                TIELineLayer.TIELineLayerLinePoints(handle, true, ref value);
            }
        }

        /// <summary>
        /// The native int is cast to IELineEndShape without a range check; EndShape does the same.
        /// </summary>
        public IELineEndShape StartShape
        {
            get { return (IELineEndShape)TIELineLayer.TIELineLayerStartShape(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerStartShape(handle, true, (int)(value)); }
        }

        public IELineEndShape EndShape
        {
            get { return (IELineEndShape)TIELineLayer.TIELineLayerEndShape(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerEndShape(handle, true, (int)(value)); }
        }

        public int ShapeSize
        {
            get { return TIELineLayer.TIELineLayerShapeSize(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerShapeSize(handle, true, (int)(value)); }
        }

        public void SizeToFit()
        {
            TIELineLayer.TIELineLayerSizeToFit(handle);
        }

        public void ActivateEditor()
        {
            TIELineLayer.TIELineLayerActivateEditor(handle);
        }

        /// <summary>
        /// Returns the raw IERGB, so no alpha is involved, as with the polyline layer's LineColor.
        /// </summary>
        public IERGB LineColor
        {
            get
            {
                IERGB LineColor_Out = new IERGB();
                TIELineLayer.TIELineLayerLineColor(handle, false, ref LineColor_Out);
                return LineColor_Out;
            }
            set
            {
                // value is the setter's local copy, so the ref pass cannot change the caller's
                // struct.
                TIELineLayer.TIELineLayerLineColor(handle, true, ref value);
            }
        }

        public int LineWidth
        {
            get { return TIELineLayer.TIELineLayerLineWidth(handle, false, (int)(0)); }
            set { TIELineLayer.TIELineLayerLineWidth(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Unlike LineWidth, this is exchanged as a double.
        /// </summary>
        public double LineCurve
        {
            get { return TIELineLayer.TIELineLayerLineCurve(handle, false, (double)(0)); }
            set { TIELineLayer.TIELineLayerLineCurve(handle, true, (double)(value)); }
        }
    }
}
