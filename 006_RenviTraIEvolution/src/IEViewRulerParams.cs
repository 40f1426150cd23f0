using System;

namespace RenviTra.IEvolution
{
    /// <summary>
    /// Settings for the on-screen rulers, accessed through a native handle. Each property uses one
    /// native function per setting, taking a write flag and a value.
    /// </summary>
    public class IEViewRulerParams
    {
        /// <summary>
        /// The order of the members matters: they are cast to and from the native int, so Up is 0
        /// and Down is 1.
        /// </summary>
        public enum IEGripDir
        {
            Up,
            Down
        }
        /// <summary>
        /// Cast to int for the native call, so Left is 0 and Right is 1. Reordering the members
        /// changes the stored value.
        /// </summary>
        public enum IEGripXDir
        {
            Left,
            Right
        }
        /// <summary>
        /// Converted to and from int by position, so Pixels is 0 and Miles is 10. Members must stay
        /// in this order.
        /// </summary>
        public enum IERulerUnits
        {
            Pixels,
            Inches,
            KM,
            Meters,
            Centimeters,
            Millimeters,
            Microns,
            Nanometers,
            Feet,
            Yards,
            Miles
        }
        private UInt64 handle;
        internal IEViewRulerParams(UInt64 handle_)
        {
            handle = handle_;
        }
        /// <summary>
        /// Whether the ruler should be aligned to the image coordinates instead of view coordinates
        /// </summary>
        public bool AlignToImage
        {
            get
            {
                // false means read, and the value argument is then ignored.
                return TIEViewRulerParams.TIEViewRulerParamsAlignToImage(handle, false, false);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsAlignToImage(handle, true, value);
            }
        }
        /// <summary>
        /// The ruler frequency is the density of labels along the ruler. A label is shown at every Frequency unit displayed, for instance, with the default check which is 1.0, the ruler is filled with labels at every unit displayed at the current zoom
        /// </summary>
        public double Frequency
        {
            // The LabelFrequency summary describes labels at k times this step. For example,
            // Frequency 1.0 with LabelFrequency 5.0 puts a label every 5 marks.
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsFrequency(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsFrequency(handle, true, value);
            }
        }
        /// <summary>
        /// The ruler is displayed bottom-top instead of top-down when true    
        /// </summary>
        public bool HorzInverted
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsHorzInverted(handle, false, false);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsHorzInverted(handle, true, value);
            }
        }
        /// <summary>
        /// Position of the horizontal ruler have two values: IeUp (the ruler is displayed above the selected objects) and IeDown (the ruler is displayed below the object)
        /// </summary>
        public IEGripDir HorzPos
        {
            // The native int is cast straight to the enum. A value outside 0..1 gives an undefined
            // enum member instead of an error.
            get
            {
                return (IEGripDir)TIEViewRulerParams.TIEViewRulerParamsHorzPos(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsHorzPos(handle, true, (int)value);
            }
        }
        /// <summary>
        /// The label frequency is similar to Frequency but refers to labels which are the string printed along the ruler. The relation LabelFrequency=k*Frequency means that a label will be printed every k different rule-marks
        /// </summary>
        public double LabelFrequency
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsLabelFrequency(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsLabelFrequency(handle, true, value);
            }
        }
        /// <summary>
        /// Label precision represents the number of digits assigned to fractional part of the labels
        /// </summary>
        public int LabelPrecision
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsLabelPrecision(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsLabelPrecision(handle, true, value);
            }
        }
        /// <summary>
        /// Minimum pixels between two horizontal labels
        /// </summary>
        public int MinLabelSpacing
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsMinLabelSpacing(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsMinLabelSpacing(handle, true, value);
            }
        }
        /// <summary>
        /// If true the rulers are drawn with a internal border
        /// </summary>
        public bool ShowBorder
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsShowBorder(handle, false, false);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsShowBorder(handle, true, value);
            }
        }
        /// <summary>
        /// Specifies the ruler's units, like IemuInches, IemuMiles, IemuNanometers
        /// </summary>
        public IERulerUnits Units
        {
            // The cast is by position in IERulerUnits. For example, 3 maps to Meters.
            get
            {
                return (IERulerUnits)TIEViewRulerParams.TIEViewRulerParamsUnits(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsUnits(handle, true, (int)value);
            }
        }
        /// <summary>
        /// The ruler is displayed right-left instead of left-right when true
        /// </summary>
        public bool VertInverted
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsVertInverted(handle, false, false);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsVertInverted(handle, true, value);
            }
        }
        /// <summary>
        /// Position of the vertical ruler has two values: IeLeft (the ruler is displayed on the left side of selected objects) and IeRight (the ruler is displayed at the right side of selected objects).
        /// </summary>
        public IEGripXDir VertPos
        {
            // The native int is cast directly. Only 0 (Left) and 1 (Right) are named members.
            get
            {
                return (IEGripXDir)TIEViewRulerParams.TIEViewRulerParamsVertPos(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsVertPos(handle, true, (int)value);
            }
        }
        /// <summary>
        /// Width of the vertical ruler.
        /// </summary>
        public int VertWidth
        {
            get
            {
                return TIEViewRulerParams.TIEViewRulerParamsVertWidth(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsVertWidth(handle, true, value);
            }
        }
        /// <summary>
        /// The scroll rate is the number of pixels per second that the library should use to move the image while dragging objects outside the visible area (scroll to see)
        /// </summary>
        public double ScrollRate
        {
            get
            {
                // Reading passes 0 as the value, which is ignored while the write flag is false.
                return TIEViewRulerParams.TIEViewRulerParamsScrollRate(handle, false, 0);
            }
            set
            {
                TIEViewRulerParams.TIEViewRulerParamsScrollRate(handle, true, value);
            }
        }
    } // end of IEViewRulerParams
} 
