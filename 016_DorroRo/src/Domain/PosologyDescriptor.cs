/*
 * Wraps a native posology descriptor and a list wrapper for many descriptors. A descriptor has
 * durations, dose ranges, cumulative and usual maximum doses, a frequency range, gender,
 * indications, phase, routes, conditions and adaptations. Collection-valued getters always wrap
 * the returned pointer in a new list, while single-object getters return null for a zero pointer.
 * Nothing is cached: each read calls into dorroro.dll again and builds a fresh wrapper. The native
 * descriptor is freed by Dispose or, if Dispose never ran, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologyDescriptor : DalverexBean
    {
        /// <summary>
        /// 3.7478 — Usual duration
        /// 3.2780 — Absolute duration
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getAbsoluteDuration(IntPtr instance);
        /// <summary>
        /// 3.2851 — Condition related change
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getAdaptations(IntPtr instance);
        /// <summary>
        /// 3.2782xxxxx — Altering condition
        /// 3.2783xxxxx — Altering condition
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getConditions(IntPtr instance);
        /// <summary>
        /// 3.7391 — Maximum cumulative dose for a given period
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getCumulativeMaximumDoses(IntPtr instance);
        /// <summary>
        /// 3.7381 — Dose range
        /// 3.2880xxxxx — Dose
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getDoseRanges(IntPtr instance);
        /// <summary>
        /// 3.7471 — Frequency
        /// 3.2820xxxxx — Frequency
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getFrequencyRange(IntPtr instance);
        /// <summary>
        /// 3.2781xxxxx — Concerned gender
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Gender PosologyDescriptor_getGender(IntPtr instance);
        /// <summary>
        /// 3.2850 — Therapeutic indication
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getIndications(IntPtr instance);
        /// <summary>
        /// 3.5501 — Occurrence phase
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getPhase(IntPtr instance);
        /// <summary>
        /// 3.7121 — Levélement value
        ///3.2621 — Administration route
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getRoutes(IntPtr instance);
        /// <summary>
        /// 3.7478 — Usual duration
        /// 3.2780 — Absolute duration
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getUsualDuration(IntPtr instance);
        /// <summary>
        /// 3.7381 — Dose range
        /// 3.7393 — Maximum usual dose
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptor_getUsualMaximumDoseAtOnces(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologyDescriptor_release(IntPtr list);

        /// <summary>
        /// The constructor is internal, so instances come from native pointers, for example through
        /// PosologyDescriptorList.GetInstance.
        /// </summary>
        internal PosologyDescriptor(IntPtr pointer) : base(pointer) {}

        ~PosologyDescriptor()
        {
            // Dispose sets the pointer to zero, so this check keeps a disposed descriptor from
            // being released a second time.
            if (_pointer != IntPtr.Zero)
            {
                PosologyDescriptor_release(_pointer);
            }
        }

        /// <summary>
        /// Frees the native descriptor immediately and zeroes the pointer, so the finalizer skips
        /// its release.
        /// </summary>
        public void Dispose()
        {
            PosologyDescriptor_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Returns null when the native call gives a zero pointer. UsualDuration uses the same
        /// DurationInterval type and the same null rule.
        /// </summary>
        public DurationInterval AbsoluteDuration
        {
            get
            {
                IntPtr pointer = PosologyDescriptor_getAbsoluteDuration(_pointer);
                return pointer == IntPtr.Zero ? null : new DurationInterval(pointer);
            }
        }

        /// <summary>
        /// List getters in this class skip the zero check, so each returns a new list object and
        /// never null.
        /// </summary>
        public AdaptationList Adaptations
        {
            get { return new AdaptationList(PosologyDescriptor_getAdaptations(_pointer)); }
        }

        public ConditionList Conditions
        {
            get { return new ConditionList(PosologyDescriptor_getConditions(_pointer)); }
        }

        /// <summary>
        /// Uses the same DoseList type as UsualMaximumDoseAtOnces; only the native function
        /// differs.
        /// </summary>
        public DoseList CumulativeMaximumDoses
        {
            get { return new DoseList(PosologyDescriptor_getCumulativeMaximumDoses(_pointer)); }
        }

        public DoseRangeList DoseRanges
        {
            get { return new DoseRangeList(PosologyDescriptor_getDoseRanges(_pointer)); }
        }

        /// <summary>
        /// Returns one DosePerTime object, not a list; a zero pointer maps to null.
        /// </summary>
        public DosePerTime FrequencyRange
        {
            get
            {
                IntPtr pointer = PosologyDescriptor_getFrequencyRange(_pointer);
                return pointer == IntPtr.Zero ? null : new DosePerTime(pointer);
            }
        }

        /// <summary>
        /// The enum is read directly from the native return value, so Gender's underlying numbers
        /// must agree with the library's.
        /// </summary>
        public Gender Gender
        {
            get { return PosologyDescriptor_getGender(_pointer); }
        }

        public IndicationList Indications
        {
            get { return new IndicationList(PosologyDescriptor_getIndications(_pointer)); }
        }

        /// <summary>
        /// Returns null for a zero pointer; otherwise builds a new PosologyPhase on each read.
        /// </summary>
        public PosologyPhase Phase
        {
            get
            {
                IntPtr pointer = PosologyDescriptor_getPhase(_pointer);
                return pointer == IntPtr.Zero ? null : new PosologyPhase(pointer);
            }
        }

        /// <summary>
        /// Builds a new RouteList around the native pointer on every access.
        /// </summary>
        public RouteList Routes
        {
            get { return new RouteList(PosologyDescriptor_getRoutes(_pointer)); }
        }

        public DurationInterval UsualDuration
        {
            get
            {
                IntPtr pointer = PosologyDescriptor_getUsualDuration(_pointer);
                return pointer == IntPtr.Zero ? null : new DurationInterval(pointer);
            }
        }

        /// <summary>
        /// Two reads give two distinct DoseList objects, each built from its own native call.
        /// </summary>
        public DoseList UsualMaximumDoseAtOnces
        {
            get { return new DoseList(PosologyDescriptor_getUsualMaximumDoseAtOnces(_pointer)); }
        }

    }
    /// <summary>
    /// Makes a native list of descriptors indexable from .NET. The item lookup, count and release
    /// functions go to the base constructor, and GetInstance wraps each item pointer.
    /// </summary>
    public class PosologyDescriptorList : AbstractDalverexList<PosologyDescriptor>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDescriptorList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologyDescriptorList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologyDescriptorList_release(IntPtr list);

        internal PosologyDescriptorList(IntPtr pointer) : base(pointer, PosologyDescriptorList_getItem, PosologyDescriptorList_getCount, PosologyDescriptorList_release)
        {
        }

        internal override PosologyDescriptor GetInstance(IntPtr value)
        {
            return new PosologyDescriptor(value);
        }
    }
}
