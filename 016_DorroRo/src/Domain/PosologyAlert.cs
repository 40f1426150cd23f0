/*
 * Exposes a native posology alert. It carries patient data (age, weight, gender), limit values
 * (minimum and maximum age and weight), paired value and limit objects for dose, duration,
 * frequency and number of doses, the alert type, and related contraindications and warnings. Every
 * getter calls into dorroro.dll on the stored pointer. Nothing is cached, and each object-valued
 * read builds a new wrapper. PosologyAlertList wraps a native list of these alerts, and each
 * native alert is freed through Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologyAlert : DalverexBean
    {
        /// <summary>
        /// 3.2782xxxxx — Alert for the quantity of active substance calculated for a single administration for a weight or a body surface
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getActivePrincipleDose(IntPtr instance);
        /// <summary>
        /// 3.2783xxxxx — Alert for the quantity of active substance calculated for a single dose for a weight or a body surface
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getActivePrincipleDoseLimit(IntPtr instance);
        /// <summary>
        /// Patient age in years
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float PosologyAlert_getAge(IntPtr instance);
        /// <summary>
        /// Contraindications related to the posology
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getContraIndications(IntPtr instance);
        /// <summary>
        /// Administration duration
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getDuration(IntPtr instance);
        /// <summary>
        /// Administration duration limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getDurationLimit(IntPtr instance);
        /// <summary>
        /// Administration frequency
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getFrequency(IntPtr instance);
        /// <summary>
        /// Administration frequency limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getFrequencyLimit(IntPtr instance);
        /// <summary>
        /// Recipient sex
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Gender PosologyAlert_getGender(IntPtr instance);
        /// <summary>
        /// Age limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float PosologyAlert_getMaxAge(IntPtr instance);
        /// <summary>
        /// Weight limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern int PosologyAlert_getMaxWeight(IntPtr instance);
        /// <summary>
        /// Age limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float PosologyAlert_getMinAge(IntPtr instance);
        /// <summary>
        /// Weight limit
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern int PosologyAlert_getMinWeight(IntPtr instance);
        /// <summary>
        /// Number of administrations
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getNumberOfDose(IntPtr instance);
        /// <summary>
        /// Number of administrations limits.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getNumberOfDoseLimit(IntPtr instance);
        /// <summary>
        /// Patient posology
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getPosology(IntPtr instance);
        /// <summary>
        /// Restricted recipient sex
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Gender PosologyAlert_getRestrictedGender(IntPtr instance);
        /// <summary>
        /// The native return value is taken directly as a PosologyAlertType, so the enum's
        /// underlying numbers have to agree with what the library returns.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern PosologyAlertType PosologyAlert_getType(IntPtr instance);
        /// <summary>
        /// Returns the native warning list pointer that the Warnings property wraps.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlert_getWarnings(IntPtr instance);
        /// <summary>
        /// Patienht weight
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float PosologyAlert_getWeight(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologyAlert_release(IntPtr list);

        internal PosologyAlert(IntPtr pointer) : base(pointer) {}

        ~PosologyAlert()
        {
            // Dispose leaves the pointer at zero, so this check keeps an alert from being released
            // twice.
            if (_pointer != IntPtr.Zero)
            {
                PosologyAlert_release(_pointer);
            }
        }

        /// <summary>
        /// Frees the native alert immediately and clears the pointer, so the finalizer finds zero
        /// and does nothing.
        /// </summary>
        public void Dispose()
        {
            PosologyAlert_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Returns null when the native call yields a zero pointer. Otherwise it wraps the pointer
        /// in a new DetailedActivePrincipleDose on every read.
        /// </summary>
        public DetailedActivePrincipleDose ActivePrincipleDose
        {
            get
            {
                IntPtr pointer = PosologyAlert_getActivePrincipleDose(_pointer);
                return pointer == IntPtr.Zero ? null : new DetailedActivePrincipleDose(pointer);
            }
        }

        /// <summary>
        /// Uses the same null-or-wrap rule as ActivePrincipleDose, but reads the limit counterpart.
        /// </summary>
        public DetailedActivePrincipleDose ActivePrincipleDoseLimit
        {
            get
            {
                IntPtr pointer = PosologyAlert_getActivePrincipleDoseLimit(_pointer);
                return pointer == IntPtr.Zero ? null : new DetailedActivePrincipleDose(pointer);
            }
        }

        /// <summary>
        /// The float passes through unchanged, so fractional years such as 1.5 are kept as they
        /// are.
        /// </summary>
        public float Age
        {
            get { return PosologyAlert_getAge(_pointer); }
        }

        /// <summary>
        /// Wraps whatever pointer the native call returns in a new ContraIndicationList. Unlike the
        /// single-object getters there is no zero check, so this getter never returns null.
        /// </summary>
        public ContraIndicationList ContraIndications
        {
            get { return new ContraIndicationList(PosologyAlert_getContraIndications(_pointer)); }
        }

        /// <summary>
        /// A zero pointer maps to null. The type is PosologyDuration (a DurationType with an int
        /// value), not PosologicDuration with its double value and unit.
        /// </summary>
        public PosologyDuration Duration
        {
            get
            {
                IntPtr pointer = PosologyAlert_getDuration(_pointer);
                return pointer == IntPtr.Zero ? null : new PosologyDuration(pointer);
            }
        }

        /// <summary>
        /// Limit counterpart of Duration, with the same type and the same null rule.
        /// </summary>
        public PosologyDuration DurationLimit
        {
            get
            {
                IntPtr pointer = PosologyAlert_getDurationLimit(_pointer);
                return pointer == IntPtr.Zero ? null : new PosologyDuration(pointer);
            }
        }

        /// <summary>
        /// Returns null for a zero pointer; otherwise builds a fresh PosologyFrequency per read.
        /// FrequencyLimit below follows the same pattern.
        /// </summary>
        public PosologyFrequency Frequency
        {
            get
            {
                IntPtr pointer = PosologyAlert_getFrequency(_pointer);
                return pointer == IntPtr.Zero ? null : new PosologyFrequency(pointer);
            }
        }

        public PosologyFrequency FrequencyLimit
        {
            get
            {
                IntPtr pointer = PosologyAlert_getFrequencyLimit(_pointer);
                return pointer == IntPtr.Zero ? null : new PosologyFrequency(pointer);
            }
        }

        /// <summary>
        /// The Gender enum is read straight from the native return value; RestrictedGender uses the
        /// same enum.
        /// </summary>
        public Gender Gender
        {
            get { return PosologyAlert_getGender(_pointer); }
        }

        /// <summary>
        /// The age limits are floats like Age, but MinWeight and MaxWeight are ints while Weight is
        /// a float. Comparing a weight of 70.4 with a MaxWeight of 70 therefore mixes the two
        /// types.
        /// </summary>
        public float MaxAge
        {
            get { return PosologyAlert_getMaxAge(_pointer); }
        }

        public int MaxWeight
        {
            get { return PosologyAlert_getMaxWeight(_pointer); }
        }

        public float MinAge
        {
            get { return PosologyAlert_getMinAge(_pointer); }
        }

        public int MinWeight
        {
            get { return PosologyAlert_getMinWeight(_pointer); }
        }

        /// <summary>
        /// Returns null when the native pointer is zero; NumberOfDoseLimit uses the same rule.
        /// </summary>
        public DetailedNumberOfDose NumberOfDose
        {
            get
            {
                IntPtr pointer = PosologyAlert_getNumberOfDose(_pointer);
                return pointer == IntPtr.Zero ? null : new DetailedNumberOfDose(pointer);
            }
        }

        public DetailedNumberOfDose NumberOfDoseLimit
        {
            get
            {
                IntPtr pointer = PosologyAlert_getNumberOfDoseLimit(_pointer);
                return pointer == IntPtr.Zero ? null : new DetailedNumberOfDose(pointer);
            }
        }

        /// <summary>
        /// Copies the null-terminated ANSI text at the returned pointer into a new managed string
        /// on every read.
        /// </summary>
        public string Posology
        {
            get { return Marshal.PtrToStringAnsi(PosologyAlert_getPosology(_pointer)); }
        }

        public Gender RestrictedGender
        {
            get { return PosologyAlert_getRestrictedGender(_pointer); }
        }

        public PosologyAlertType Type
        {
            get { return PosologyAlert_getType(_pointer); }
        }

        /// <summary>
        /// Like ContraIndications, this always returns a new list object around the returned
        /// pointer and never returns null.
        /// </summary>
        public WarningList Warnings
        {
            get { return new WarningList(PosologyAlert_getWarnings(_pointer)); }
        }

        public float Weight
        {
            get { return PosologyAlert_getWeight(_pointer); }
        }

    }
    /// <summary>
    /// The native entry points for item lookup, count and release go to the base constructor.
    /// GetInstance wraps each item pointer in a new PosologyAlert.
    /// </summary>
    public class PosologyAlertList : AbstractDalverexList<PosologyAlert>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyAlertList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologyAlertList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologyAlertList_release(IntPtr list);

        internal PosologyAlertList(IntPtr pointer) : base(pointer, PosologyAlertList_getItem, PosologyAlertList_getCount, PosologyAlertList_release)
        {
        }

        internal override PosologyAlert GetInstance(IntPtr value)
        {
            return new PosologyAlert(value);
        }
    }
}
