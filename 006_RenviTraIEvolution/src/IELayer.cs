/*
 * Exposes a native layer and a chroma key options object through managed properties, each
 * forwarding to one native entry point. A read passes false with 0, false or an empty string, and
 * a write passes true with the new value. Neither class creates or destroys its native object:
 * each takes an existing handle through an internal constructor and has no finalizer. Colors cross
 * as IERGB or IERGBA structs passed by ref, and strings come back as native pointers that are
 * copied and then freed. Members that return related objects build a new wrapper around a native
 * handle on each call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// A view onto a native layer handle. Several IELayer objects can wrap the same handle, and
    /// since Equals is not overridden, such wrappers still compare unequal.
    /// </summary>
    public class IELayer
    {
        /// <summary>
        /// Protected so the layer kind subclasses can pass it to their own native calls; here it is
        /// set only by the constructor.
        /// </summary>
        protected UInt64 handle = 0;

        /// <summary>
        /// Internal, so only code in this assembly can wrap a handle. The value is stored without a
        /// zero check, whereas GetLayerMask maps 0 to null.
        /// </summary>
        internal IELayer(UInt64 handle_)
        {
            handle = handle_;
        }


        public int Width
        {
            get { return TIELayer.TIELayerWidth(handle, false, (int)(0)); }
            set { TIELayer.TIELayerWidth(handle, true, (int)(value)); }
        }

        public int Height
        {
            get { return TIELayer.TIELayerHeight(handle, false, (int)(0)); }
            set { TIELayer.TIELayerHeight(handle, true, (int)(value)); }
        }

        public RenderOperation Operation
        {
            get { return (RenderOperation)TIELayer.TIELayerOperation(handle, false, (int)(0)); }
            set { TIELayer.TIELayerOperation(handle, true, (int)(value)); }
        }

        public bool MagnifyEnabled
        {
            get { return TIELayer.TIELayerMagnifyEnabled(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerMagnifyEnabled(handle, true, (bool)(value)); }
        }

        public double MagnifyRate
        {
            get { return TIELayer.TIELayerMagnifyRate(handle, false, (double)(0)); }
            set { TIELayer.TIELayerMagnifyRate(handle, true, (double)(value)); }
        }

        public IEMagnifyStyle MagnifyStyle
        {
            get { return (IEMagnifyStyle)TIELayer.TIELayerMagnifyStyle(handle, false, (int)(0)); }
            set { TIELayer.TIELayerMagnifyStyle(handle, true, (int)(value)); }
        }

        public bool Locked
        {
            get { return TIELayer.TIELayerLocked(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerLocked(handle, true, (bool)(value)); }
        }

        public bool Cropped
        {
            get { return TIELayer.TIELayerCropped(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerCropped(handle, true, (bool)(value)); }
        }

        public int PosX
        {
            get { return TIELayer.TIELayerPosX(handle, false, (int)(0)); }
            set { TIELayer.TIELayerPosX(handle, true, (int)(value)); }
        }

        public int PosY
        {
            get { return TIELayer.TIELayerPosY(handle, false, (int)(0)); }
            set { TIELayer.TIELayerPosY(handle, true, (int)(value)); }
        }

        public int Transparency
        {
            get { return TIELayer.TIELayerTransparency(handle, false, (int)(0)); }
            set { TIELayer.TIELayerTransparency(handle, true, (int)(value)); }
        }

        public double Opacity
        {
            get { return TIELayer.TIELayerOpacity(handle, false, (double)(0)); }
            set { TIELayer.TIELayerOpacity(handle, true, (double)(value)); }
        }

        public bool VisibleBox
        {
            get { return TIELayer.TIELayerVisibleBox(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerVisibleBox(handle, true, (bool)(value)); }
        }

        public bool Visible
        {
            get { return TIELayer.TIELayerVisible(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerVisible(handle, true, (bool)(value)); }
        }

        /// <summary>
        /// Forwards to the layer's native conversion. XBitmapToClient and YBitmapToClient call the
        /// entry points for the other direction.
        /// </summary>
        public int XClientToBitmap(int x)
        {
            return TIELayer.TIELayerConvXScr2Bmp(handle, (x));
        }

        public int YClientToBitmap(int y)
        {
            return TIELayer.TIELayerConvYScr2Bmp(handle, (y));
        }

        public bool Selectable
        {
            get { return TIELayer.TIELayerSelectable(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerSelectable(handle, true, (bool)(value)); }
        }

        /// <summary>
        /// Passes the source's handle to the native assign call, so the copy happens entirely on
        /// the native side. A null source throws NullReferenceException before any native call.
        /// </summary>
        public void CopyFrom(IELayer source)
        {
            TIELayer.TIELayerAssign(handle, source.handle);
        }

        public int XBitmapToClient(int x)
        {
            return TIELayer.TIELayerConvXBmp2Scr(handle, (x));
        }

        public int YBitmapToClient(int y)
        {
            return TIELayer.TIELayerConvYBmp2Scr(handle, (y));
        }

        public string Name
        {
            // Order matters: the native string is copied into a managed string first and only then
            // freed. Freeing first would leave PtrToStringUni reading released memory, and a zero
            // pointer makes PtrToStringUni return null.
            get
            {
                IntPtr pHandle = TIELayer.TIELayerName(handle, false, "");
                string Result = Marshal.PtrToStringUni(pHandle);
                TImageEnViewContainer.IEFreeMem(pHandle);
                return Result;
            }

            // The managed string goes straight to the native call, and nothing is freed on this
            // path.
            set { TIELayer.TIELayerName(handle, true, value); }
        }

        public bool IsMask
        {
            get { return TIELayer.TIELayerIsMask(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerIsMask(handle, true, (bool)(value)); }
        }

        public IEMagnifySource MagnifySource
        {
            get { return (IEMagnifySource)TIELayer.TIELayerMagnifySource(handle, false, (int)(0)); }
            set { TIELayer.TIELayerMagnifySource(handle, true, (int)(value)); }
        }

        public IEResampleFilter ResampleFilter
        {
            get { return (IEResampleFilter)TIELayer.TIELayerResampleFilter(handle, false, (int)(0)); }
            set { TIELayer.TIELayerResampleFilter(handle, true, (int)(value)); }
        }

        public bool UseResampleFilter
        {
            get { return TIELayer.TIELayerUseResampleFilter(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerUseResampleFilter(handle, true, (bool)(value)); }
        }

        public bool DrawOuter
        {
            get { return TIELayer.TIELayerDrawOuter(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerDrawOuter(handle, true, (bool)(value)); }
        }

        public double RotateCenterX
        {
            get { return TIELayer.TIELayerRotateCenterX(handle, false, (double)(0)); }
            set { TIELayer.TIELayerRotateCenterX(handle, true, (double)(value)); }
        }

        public double RotateCenterY
        {
            get { return TIELayer.TIELayerRotateCenterY(handle, false, (double)(0)); }
            set { TIELayer.TIELayerRotateCenterY(handle, true, (double)(value)); }
        }

        public double Rotate
        {
            get { return TIELayer.TIELayerRotate(handle, false, (double)(0)); }
            set { TIELayer.TIELayerRotate(handle, true, (double)(value)); }
        }

        public bool Antialias
        {
            get { return TIELayer.TIELayerAntialias(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerAntialias(handle, true, (bool)(value)); }
        }

        public bool AspectRatioLocked
        {
            get { return TIELayer.TIELayerAspectRatioLocked(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerAspectRatioLocked(handle, true, (bool)(value)); }
        }

        public int AlphaEdgeFeathering
        {
            get { return TIELayer.TIELayerAlphaEdgeFeathering(handle, false, (int)(0)); }
            set { TIELayer.TIELayerAlphaEdgeFeathering(handle, true, (int)(value)); }
        }

        public int BorderWidth
        {
            get { return TIELayer.TIELayerBorderWidth(handle, false, (int)(0)); }
            set { TIELayer.TIELayerBorderWidth(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Border colors use the three-byte IERGB, so any alpha in the assigned Color is dropped,
        /// and reads come back with alpha 255.
        /// </summary>
        public Color BorderColor
        {
            get
            {
                // Starts as all zeros, so the returned color is only as good as what the native
                // call writes into this struct through ref; with no write, it is opaque black.
                IERGB BorderColor_Out = new IERGB();
                TIELayer.TIELayerBorderColor(handle, false, ref BorderColor_Out);
                return BorderColor_Out.Color;
            }
            set
            {
                IERGB BorderColor_In = new IERGB(value);
                TIELayer.TIELayerBorderColor(handle, true, ref BorderColor_In);
            }
        }

        /// <summary>
        /// With no arguments, this sends a quality factor of 2.0 and cropAlpha true to the native
        /// call.
        /// </summary>
        public void ConvertToImageLayer(double qualityFactor = 2.0, bool cropAlpha = true)
        {
            TIELayer.TIELayerConvertToImageLayer(handle, (qualityFactor), (cropAlpha));
        }

        /// <summary>
        /// Unlike BorderColor, fill colors travel as IERGBA, built from the Color on write and
        /// converted back to a Color on read.
        /// </summary>
        public Color FillColor
        {
            get
            {
                IERGBA FillColor_Out = new IERGBA();
                TIELayer.TIELayerFillColor(handle, false, ref FillColor_Out);
                return FillColor_Out.Color;
            }
            set
            {
                IERGBA FillColor_In = new IERGBA(value);
                TIELayer.TIELayerFillColor(handle, true, ref FillColor_In);
            }
        }

        public Color FillColor2
        {
            get
            {
                IERGBA FillColor2_Out = new IERGBA();
                TIELayer.TIELayerFillColor2(handle, false, ref FillColor2_Out);
                return FillColor2_Out.Color;
            }
            set
            {
                IERGBA FillColor2_In = new IERGBA(value);
                TIELayer.TIELayerFillColor2(handle, true, ref FillColor2_In);
            }
        }

        public double FillOpacity
        {
            get { return TIELayer.TIELayerFillOpacity(handle, false, (double)(0)); }
            set { TIELayer.TIELayerFillOpacity(handle, true, (double)(value)); }
        }

        /// <summary>
        /// Nested in IELayer, so outside code names it IELayer.IEFillGradient. FillGradient sends
        /// and reads these numbers as ints, so renumbering a member changes which native value it
        /// maps to.
        /// </summary>
        public enum IEFillGradient
        {
            None = 0,
            Horizontal = 1,
            Vertical = 2,
            HorzCenter = 3,
            VertCenter = 4,
            Diagonal = 5,
            Diagonal2 = 6,
            DiagCenter = 7,
            DiagCenter2 = 8,
            Left = 9,
            Right = 10,
            Top = 11,
            Bottom = 12,
            TopLeft = 13,
            TopRight = 14,
            BottomLeft = 15,
            BottomRight = 16
        }

        /// <summary>
        /// The native int is cast back without a range check, so values outside 0 to 16 come back
        /// as unnamed enum values.
        /// </summary>
        public IEFillGradient FillGradient
        {
            get { return (IEFillGradient)TIELayer.TIELayerFillGradient(handle, false, (int)(0)); }
            set { TIELayer.TIELayerFillGradient(handle, true, (int)(value)); }
        }

        public int GetIndex()
        {
            return TIELayer.TIELayerGetIndex(handle);
        }

        /// <summary>
        /// A native result of 0 means no mask and becomes null. Otherwise each call makes a new
        /// plain IELayer wrapper, not one of the layer kind subclasses.
        /// </summary>
        public IELayer GetLayerMask()
        {
            UInt64 lHandle = TIELayer.TIELayerGetLayerMask(handle);
            if (lHandle == 0)
                return null;
            return new IELayer(lHandle);
        }

        public int GroupIndex
        {
            get { return TIELayer.TIELayerGroupIndex(handle, false, (int)(0)); }
            set { TIELayer.TIELayerGroupIndex(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Read-only, since its native call takes only the handle; the int is cast to IELayerKind
        /// without a range check.
        /// </summary>
        public IELayerKind Kind
        {
            get { return (IELayerKind)TIELayer.TIELayerKind(handle); }
        }

        public bool Modified
        {
            get { return TIELayer.TIELayerModified(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerModified(handle, true, (bool)(value)); }
        }

        public double PreferredAspectRatio()
        {
            return TIELayer.TIELayerPreferredAspectRatio(handle);
        }

        /// <summary>
        /// preferredOnly defaults to true and goes to the native call unchanged.
        /// </summary>
        public void RestoreAspectRatio(bool preferredOnly = true)
        {
            TIELayer.TIELayerRestoreAspectRatio(handle, (preferredOnly));
        }

        public bool Selected
        {
            get { return TIELayer.TIELayerSelected(handle, false, (bool)(false)); }
            set { TIELayer.TIELayerSelected(handle, true, (bool)(value)); }
        }

        /// <summary>
        /// Builds a new IEVSoftShadow around the native shadow handle on each read, so two reads
        /// give two separate wrapper objects.
        /// </summary>
        public IEVSoftShadow Shadow
        {
            get { return new IEVSoftShadow(TIELayer.TIELayerSoftShadow(handle)); }
        }

        /// <summary>
        /// Both handles go to the native call. Neither wrapper's handle field changes, and a null
        /// otherLayer throws NullReferenceException.
        /// </summary>
        public void Swap(IELayer otherLayer)
        {
            TIELayer.TIELayerSwap(handle, otherLayer.handle);
        }

        public int Tag
        {
            get { return TIELayer.TIELayerTag(handle, false, (int)(0)); }
            set { TIELayer.TIELayerTag(handle, true, (int)(value)); }
        }
    }

    /// <summary>
    /// Follows the same handle-wrapping pattern as IELayer, but the handle is private and the
    /// native entry points are named GetSet. There is no finalizer, so this wrapper never releases
    /// the native object.
    /// </summary>
    public class IEChromaKeyOptions
    {
        private UInt64 handle = 0;

        internal IEChromaKeyOptions(UInt64 handle_)
        {
            handle = handle_;
        }


        public IEChromaKeySelectionMode Mode
        {
            get { return (IEChromaKeySelectionMode)TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetMode(handle, false, (int)(0)); }
            set { TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetMode(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Passes an IERGB by ref in both directions, so alpha is dropped on write and reads come
        /// back opaque.
        /// </summary>
        public Color KeyColor
        {
            get
            {
                IERGB KeyColor_Out = new IERGB();
                TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetKeyColor(handle, false, ref KeyColor_Out);
                return KeyColor_Out.Color;
            }
            set
            {
                IERGB KeyColor_In = new IERGB(value);
                TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetKeyColor(handle, true, ref KeyColor_In);
            }
        }

        public int Saturation
        {
            get { return TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetSaturation(handle, false, (int)(0)); }
            set { TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetSaturation(handle, true, (int)(value)); }
        }

        /// <summary>
        /// Unlike Saturation, this is exchanged as a double.
        /// </summary>
        public double Tolerance
        {
            get { return TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetTolerance(handle, false, (double)(0)); }
            set { TIEChromaKeyOptions.TIEChromaKeyOptionsGetSetTolerance(handle, true, (double)(value)); }
        }
    }
}
