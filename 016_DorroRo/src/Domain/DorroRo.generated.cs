/*
 * Wraps objects and lists owned by the native dorroro.dll library as .NET classes, reaching every
 * value through P/Invoke calls keyed by a native handle. Bean classes such as Drugs or
 * DurationRange keep one handle in the inherited _pointer field. Each property passes that handle
 * to a native getter and wraps any child handle it gets back in a new object. List classes give
 * their base class three native functions (item by index, count, release) and override GetInstance
 * to turn each raw item into a typed value: a bean wrapper for object lists, an enum cast for
 * enumeration lists. Each bean frees its handle through its own native release function, from
 * Dispose or from the finalizer, and Dispose zeroes the handle so the finalizer skips a second
 * release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    /// <summary>
    /// Drugs gives access to three native collections held by one native object. Every property
    /// read calls into the library again and wraps the returned handle in a fresh list object, so
    /// two reads give two separate wrappers.
    /// </summary>
    public class Drugs : DalverexBean {

        /// <summary>
        /// Takes the bean's own handle and returns a handle to a native list; the managed side
        /// never looks at the memory behind it and only forwards it to a list wrapper.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "Drugs_getCommonNameGroups")]
        internal static extern IntPtr Drugs_getCommonNameGroups(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Drugs_getPacks")]
        internal static extern IntPtr Drugs_getPacks(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Drugs_getProducts")]
        internal static extern IntPtr Drugs_getProducts(IntPtr instance);

        /// <summary>
        /// The only path in this class that frees the native object behind a Drugs handle; both the
        /// finalizer and Dispose below go through it.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "Drugs_release")]
        internal static extern void Drugs_release(IntPtr list);

        /// <summary>
        /// Internal, so Drugs objects come only from handles produced inside this assembly, for
        /// example by DrugsList.GetInstance; the base constructor receives the handle that later
        /// appears as _pointer.
        /// </summary>
        internal Drugs(IntPtr pointer): base(pointer) {}

        /// <summary>
        /// Runs when a Drugs wrapper is collected. The zero check is what keeps it from releasing
        /// again after Dispose, because Dispose leaves _pointer at IntPtr.Zero.
        /// </summary>
        ~Drugs() {
            if(this._pointer != IntPtr.Zero) {
                Drugs_release(_pointer);
            }
        }

        /// <summary>
        /// Frees the native object at once instead of waiting for collection. Zeroing _pointer
        /// afterwards matters because no finalizer suppression is requested, so the finalizer still
        /// runs later and relies on the zero value to skip its own release. Property reads after
        /// Dispose pass a zero handle to the library.
        /// </summary>
        public void Dispose() {
            Drugs_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public CommonNameGroupList CommonNameGroups {
            get {
                // The returned handle is wrapped as is, with no zero check, so the caller gets a
                // CommonNameGroupList object whenever the native call returns.
                return new CommonNameGroupList(Drugs_getCommonNameGroups(_pointer));
            }
        }

        public PackList Packs {
            get {
                // Same pattern as CommonNameGroups: one native call per read and a new PackList
                // around the result each time.
                return new PackList(Drugs_getPacks(_pointer));
            }
        }

        public ProductList Products {
            get {
                // Each read builds a new ProductList; hold on to the result instead of reading the
                // property inside a loop, to avoid repeated native calls and wrapper allocations.
                return new ProductList(Drugs_getProducts(_pointer));
            }
        }
    }

    /// <summary>
    /// DrugsList exposes a native list whose items are Drugs objects. The constructor converts the
    /// three static extern methods into delegates for the base class. GetInstance supplies the one
    /// step the base cannot do itself: turning an item handle into a Drugs wrapper.
    /// </summary>
    public class DrugsList : AbstractDalverexList<Drugs> {

        /// <summary>
        /// Takes the list handle and a 32-bit index and returns the handle of the item at that
        /// position.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "DrugsList_getItem")]
        internal static extern IntPtr DrugsList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DrugsList_getCount")]
        internal static extern Int32 DrugsList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DrugsList_release")]
        internal static extern void DrugsList_release(IntPtr list);

        internal DrugsList(IntPtr pointer): base(pointer, DrugsList_getItem, DrugsList_getCount, DrugsList_release) {}

        /// <summary>
        /// Called with an item handle obtained through the native item function; the new Drugs
        /// carries a finalizer that releases that handle through Drugs_release.
        /// </summary>
        internal override Drugs GetInstance(IntPtr value) {
            return new Drugs(value);
        }
    }

    /// <summary>
    /// Pairs an alert summary with a drug summary, each fetched from the native object when its
    /// property is read. Either half may be absent: both getters map a zero handle to null instead
    /// of building a wrapper.
    /// </summary>
    public class DrugSummarizedAlertCouple : DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCouple_getSummarizedAlert")]
        internal static extern IntPtr DrugSummarizedAlertCouple_getSummarizedAlert(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCouple_getSummarizedDrug")]
        internal static extern IntPtr DrugSummarizedAlertCouple_getSummarizedDrug(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCouple_release")]
        internal static extern void DrugSummarizedAlertCouple_release(IntPtr list);

        internal DrugSummarizedAlertCouple(IntPtr pointer): base(pointer) {}

        /// <summary>
        /// Same release rule as the other beans: nothing is released once Dispose has zeroed the
        /// handle.
        /// </summary>
        ~DrugSummarizedAlertCouple() {
            if(this._pointer != IntPtr.Zero) {
                DrugSummarizedAlertCouple_release(_pointer);
            }
        }

        /// <summary>
        /// After this call the object holds IntPtr.Zero, which the finalizer reads as already
        /// released.
        /// </summary>
        public void Dispose() {
            DrugSummarizedAlertCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Trace: when the native getter returns IntPtr.Zero, p fails the check and the property
        /// yields null; any other handle yields a new SummarizedAlert around it. Callers must
        /// therefore check for null before use.
        /// </summary>
        public SummarizedAlert SummarizedAlert {
            get {
                    IntPtr p = DrugSummarizedAlertCouple_getSummarizedAlert(_pointer);
                    if(p != IntPtr.Zero) {
                        return new SummarizedAlert(p);
                    } else {
                        return null;
                    }
                }
        }

        /// <summary>
        /// Same zero-to-null mapping as SummarizedAlert, applied to the drug half of the pair.
        /// </summary>
        public SummarizedDrug SummarizedDrug {
            get {
                    IntPtr p = DrugSummarizedAlertCouple_getSummarizedDrug(_pointer);
                    if(p != IntPtr.Zero) {
                        return new SummarizedDrug(p);
                    } else {
                        return null;
                    }
                }
        }
    }

    /// <summary>
    /// Object list of DrugSummarizedAlertCouple items, built in the same way as DrugsList; each
    /// item handle becomes its own couple wrapper.
    /// </summary>
    public class DrugSummarizedAlertCoupleList : AbstractDalverexList<DrugSummarizedAlertCouple> {

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCoupleList_getItem")]
        internal static extern IntPtr DrugSummarizedAlertCoupleList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCoupleList_getCount")]
        internal static extern Int32 DrugSummarizedAlertCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DrugSummarizedAlertCoupleList_release")]
        internal static extern void DrugSummarizedAlertCoupleList_release(IntPtr list);

        internal DrugSummarizedAlertCoupleList(IntPtr pointer): base(pointer, DrugSummarizedAlertCoupleList_getItem, DrugSummarizedAlertCoupleList_getCount, DrugSummarizedAlertCoupleList_release) {}

        internal override DrugSummarizedAlertCouple GetInstance(IntPtr value) {
            return new DrugSummarizedAlertCouple(value);
        }
    }

    /// <summary>
    /// Carries only flat values (two enums, two integers and two strings), each fetched from the
    /// native object on every read with no caching on the managed side.
    /// </summary>
    public class DrugWithSideEffectFrequency : DalverexBean {

        /// <summary>
        /// The native return is marshalled straight into the DrugType enum, because enums cross
        /// P/Invoke as their underlying integer; a value that matches no member is still returned,
        /// as an unnamed enum value.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getDrugType")]
        internal static extern DrugType DrugWithSideEffectFrequency_getDrugType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getFrequency")]
        internal static extern Frequency DrugWithSideEffectFrequency_getFrequency(IntPtr instance);

        /// <summary>
        /// Returns a pointer to native character data rather than a .NET string; the FrequencyLabel
        /// property converts it.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getFrequencyLabel")]
        internal static extern IntPtr DrugWithSideEffectFrequency_getFrequencyLabel(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getId")]
        internal static extern Int32 DrugWithSideEffectFrequency_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getName")]
        internal static extern IntPtr DrugWithSideEffectFrequency_getName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_getRank")]
        internal static extern Int32 DrugWithSideEffectFrequency_getRank(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequency_release")]
        internal static extern void DrugWithSideEffectFrequency_release(IntPtr list);

        internal DrugWithSideEffectFrequency(IntPtr pointer): base(pointer) {}

        ~DrugWithSideEffectFrequency() {
            if(this._pointer != IntPtr.Zero) {
                DrugWithSideEffectFrequency_release(_pointer);
            }
        }

        public void Dispose() {
            DrugWithSideEffectFrequency_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DrugType DrugType {
            get {
                    return DrugWithSideEffectFrequency_getDrugType(_pointer);
                }
        }

        public Frequency Frequency {
            get {
                    return DrugWithSideEffectFrequency_getFrequency(_pointer);
                }
        }

        /// <summary>
        /// Reads the pointer freshly each time, so the label reflects the native object's state at
        /// the moment of the read.
        /// </summary>
        public String FrequencyLabel {
            get {
                    // Marshal.PtrToStringAnsi copies the characters up to the first null
                    // terminator into a new managed string and returns null for a zero pointer, so
                    // an absent label surfaces as null instead of an exception.
                    return Marshal.PtrToStringAnsi(DrugWithSideEffectFrequency_getFrequencyLabel(_pointer));
                }
        }

        /// <summary>
        /// Id and Rank come back by value as 32-bit integers, so no wrapper, conversion or release
        /// is involved.
        /// </summary>
        public Int32 Id {
            get {
                    return DrugWithSideEffectFrequency_getId(_pointer);
                }
        }

        public String Name {
            get {
                    // Converted in the same way as FrequencyLabel; every access allocates a new
                    // string copy.
                    return Marshal.PtrToStringAnsi(DrugWithSideEffectFrequency_getName(_pointer));
                }
        }

        public Int32 Rank {
            get {
                    return DrugWithSideEffectFrequency_getRank(_pointer);
                }
        }
    }

    /// <summary>
    /// Object list of DrugWithSideEffectFrequency items, with the same three native functions and
    /// the same handle-to-wrapper step as DrugsList.
    /// </summary>
    public class DrugWithSideEffectFrequencyList : AbstractDalverexList<DrugWithSideEffectFrequency> {

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequencyList_getItem")]
        internal static extern IntPtr DrugWithSideEffectFrequencyList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequencyList_getCount")]
        internal static extern Int32 DrugWithSideEffectFrequencyList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DrugWithSideEffectFrequencyList_release")]
        internal static extern void DrugWithSideEffectFrequencyList_release(IntPtr list);

        internal DrugWithSideEffectFrequencyList(IntPtr pointer): base(pointer, DrugWithSideEffectFrequencyList_getItem, DrugWithSideEffectFrequencyList_getCount, DrugWithSideEffectFrequencyList_release) {}

        internal override DrugWithSideEffectFrequency GetInstance(IntPtr value) {
            return new DrugWithSideEffectFrequency(value);
        }
    }

    /// <summary>
    /// Holds optional lower and upper bounds as PosologicDuration objects. A missing bound reads as
    /// null, so a caller may get only Min, only Max, both, or neither.
    /// </summary>
    public class DurationInterval : DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "DurationInterval_getMax")]
        internal static extern IntPtr DurationInterval_getMax(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DurationInterval_getMin")]
        internal static extern IntPtr DurationInterval_getMin(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DurationInterval_release")]
        internal static extern void DurationInterval_release(IntPtr list);

        internal DurationInterval(IntPtr pointer): base(pointer) {}

        ~DurationInterval() {
            if(this._pointer != IntPtr.Zero) {
                DurationInterval_release(_pointer);
            }
        }

        public void Dispose() {
            DurationInterval_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Each read asks the library again; a non-zero handle becomes a new PosologicDuration, and
        /// a zero handle means no upper bound and gives null.
        /// </summary>
        public PosologicDuration Max {
            get {
                    IntPtr p = DurationInterval_getMax(_pointer);
                    if(p != IntPtr.Zero) {
                        return new PosologicDuration(p);
                    } else {
                        return null;
                    }
                }
        }

        /// <summary>
        /// Mirrors Max for the lower bound, with the same zero-to-null rule.
        /// </summary>
        public PosologicDuration Min {
            get {
                    IntPtr p = DurationInterval_getMin(_pointer);
                    if(p != IntPtr.Zero) {
                        return new PosologicDuration(p);
                    } else {
                        return null;
                    }
                }
        }
    }

    /// <summary>
    /// Object list of DurationInterval items; GetInstance wraps each item handle as a
    /// DurationInterval.
    /// </summary>
    public class DurationIntervalList : AbstractDalverexList<DurationInterval> {

        [DllImport("dorroro.dll", EntryPoint = "DurationIntervalList_getItem")]
        internal static extern IntPtr DurationIntervalList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DurationIntervalList_getCount")]
        internal static extern Int32 DurationIntervalList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DurationIntervalList_release")]
        internal static extern void DurationIntervalList_release(IntPtr list);

        internal DurationIntervalList(IntPtr pointer): base(pointer, DurationIntervalList_getItem, DurationIntervalList_getCount, DurationIntervalList_release) {}

        internal override DurationInterval GetInstance(IntPtr value) {
            return new DurationInterval(value);
        }
    }

    /// <summary>
    /// Same shape as DurationInterval, but its bounds are PosologyDuration objects, a different
    /// type from the PosologicDuration used there, so results from the two classes cannot be
    /// assigned to each other.
    /// </summary>
    public class DurationRange : DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "DurationRange_getMax")]
        internal static extern IntPtr DurationRange_getMax(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DurationRange_getMin")]
        internal static extern IntPtr DurationRange_getMin(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "DurationRange_release")]
        internal static extern void DurationRange_release(IntPtr list);

        internal DurationRange(IntPtr pointer): base(pointer) {}

        ~DurationRange() {
            if(this._pointer != IntPtr.Zero) {
                DurationRange_release(_pointer);
            }
        }

        public void Dispose() {
            DurationRange_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Trace: a zero handle from DurationRange_getMax gives null; any other handle gives a new
        /// PosologyDuration wrapping it.
        /// </summary>
        public PosologyDuration Max {
            get {
                    IntPtr p = DurationRange_getMax(_pointer);
                    if(p != IntPtr.Zero) {
                        return new PosologyDuration(p);
                    } else {
                        return null;
                    }
                }
        }

        /// <summary>
        /// Lower bound, mapped from handle to PosologyDuration or null exactly like Max.
        /// </summary>
        public PosologyDuration Min {
            get {
                    IntPtr p = DurationRange_getMin(_pointer);
                    if(p != IntPtr.Zero) {
                        return new PosologyDuration(p);
                    } else {
                        return null;
                    }
                }
        }
    }

    /// <summary>
    /// Object list of DurationRange items, wrapping each item handle in a new DurationRange.
    /// </summary>
    public class DurationRangeList : AbstractDalverexList<DurationRange> {

        [DllImport("dorroro.dll", EntryPoint = "DurationRangeList_getItem")]
        internal static extern IntPtr DurationRangeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DurationRangeList_getCount")]
        internal static extern Int32 DurationRangeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DurationRangeList_release")]
        internal static extern void DurationRangeList_release(IntPtr list);

        internal DurationRangeList(IntPtr pointer): base(pointer, DurationRangeList_getItem, DurationRangeList_getCount, DurationRangeList_release) {}

        internal override DurationRange GetInstance(IntPtr value) {
            return new DurationRange(value);
        }
    }

    /// <summary>
    /// DocumentTypeList is the first of the enumeration lists. Its native items are plain integers,
    /// so it derives from AbstractDalverexListE and its item function returns Int32 instead of a
    /// handle. The only release function passed to the base is the one for the list itself.
    /// </summary>
    public class DocumentTypeList : AbstractDalverexListE<DocumentType> {

        /// <summary>
        /// These externs are private, unlike those of the object lists; they are reached only
        /// through the delegates handed to the base constructor.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "DocumentTypeList_getItem")]
        private static extern Int32 DocumentTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "DocumentTypeList_getCount")]
        private static extern Int32 DocumentTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "DocumentTypeList_release")]
        private static extern void DocumentTypeList_release(IntPtr list);

        internal DocumentTypeList(IntPtr pointer): base(pointer, DocumentTypeList_getItem, DocumentTypeList_getCount, DocumentTypeList_release) {}

        /// <summary>
        /// The cast does no range check: if the library returns, say, 12 and DocumentType has no
        /// member with that value, the result is still (DocumentType)12, and its ToString prints
        /// "12".
        /// </summary>
        internal override DocumentType GetInstance(Int32 value) {
            return (DocumentType)value;
        }
    }

    /// <summary>
    /// Enumeration list producing Profile values, built on the same integer-item base as
    /// DocumentTypeList.
    /// </summary>
    public class ProfileList : AbstractDalverexListE<Profile> {

        [DllImport("dorroro.dll", EntryPoint = "ProfileList_getItem")]
        private static extern Int32 ProfileList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "ProfileList_getCount")]
        private static extern Int32 ProfileList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ProfileList_release")]
        private static extern void ProfileList_release(IntPtr list);

        internal ProfileList(IntPtr pointer): base(pointer, ProfileList_getItem, ProfileList_getCount, ProfileList_release) {}

        /// <summary>
        /// Plain integer-to-enum cast; values outside the declared Profile members pass through
        /// unchanged.
        /// </summary>
        internal override Profile GetInstance(Int32 value) {
            return (Profile)value;
        }
    }

    /// <summary>
    /// Enumeration list of CommentType values, following the DocumentTypeList shape.
    /// </summary>
    public class CommentTypeList : AbstractDalverexListE<CommentType> {

        [DllImport("dorroro.dll", EntryPoint = "CommentTypeList_getItem")]
        private static extern Int32 CommentTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "CommentTypeList_getCount")]
        private static extern Int32 CommentTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "CommentTypeList_release")]
        private static extern void CommentTypeList_release(IntPtr list);

        internal CommentTypeList(IntPtr pointer): base(pointer, CommentTypeList_getItem, CommentTypeList_getCount, CommentTypeList_release) {}

        /// <summary>
        /// Because the item is a value and not a handle, no per-item object is allocated and
        /// nothing per item is released.
        /// </summary>
        internal override CommentType GetInstance(Int32 value) {
            return (CommentType)value;
        }
    }

    /// <summary>
    /// Enumeration list of RefundRate values read from the native list as integers.
    /// </summary>
    public class RefundRateList : AbstractDalverexListE<RefundRate> {

        [DllImport("dorroro.dll", EntryPoint = "RefundRateList_getItem")]
        private static extern Int32 RefundRateList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "RefundRateList_getCount")]
        private static extern Int32 RefundRateList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RefundRateList_release")]
        private static extern void RefundRateList_release(IntPtr list);

        internal RefundRateList(IntPtr pointer): base(pointer, RefundRateList_getItem, RefundRateList_getCount, RefundRateList_release) {}

        /// <summary>
        /// The integer is cast directly, so a RefundRate member keeps whatever numeric value the
        /// native side uses for it.
        /// </summary>
        internal override RefundRate GetInstance(Int32 value) {
            return (RefundRate)value;
        }
    }

    /// <summary>
    /// Enumeration list of SearchEntityType values.
    /// </summary>
    public class SearchEntityTypeList : AbstractDalverexListE<SearchEntityType> {

        [DllImport("dorroro.dll", EntryPoint = "SearchEntityTypeList_getItem")]
        private static extern Int32 SearchEntityTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "SearchEntityTypeList_getCount")]
        private static extern Int32 SearchEntityTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "SearchEntityTypeList_release")]
        private static extern void SearchEntityTypeList_release(IntPtr list);

        internal SearchEntityTypeList(IntPtr pointer): base(pointer, SearchEntityTypeList_getItem, SearchEntityTypeList_getCount, SearchEntityTypeList_release) {}

        /// <summary>
        /// The cast relies on SearchEntityType's numeric values matching the integers the native
        /// list returns; the cast itself performs no conversion.
        /// </summary>
        internal override SearchEntityType GetInstance(Int32 value) {
            return (SearchEntityType)value;
        }
    }

    /// <summary>
    /// Enumeration list of UpdateState values, created from a native list handle.
    /// </summary>
    public class UpdateStateList : AbstractDalverexListE<UpdateState> {

        [DllImport("dorroro.dll", EntryPoint = "UpdateStateList_getItem")]
        private static extern Int32 UpdateStateList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "UpdateStateList_getCount")]
        private static extern Int32 UpdateStateList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "UpdateStateList_release")]
        private static extern void UpdateStateList_release(IntPtr list);

        internal UpdateStateList(IntPtr pointer): base(pointer, UpdateStateList_getItem, UpdateStateList_getCount, UpdateStateList_release) {}

        /// <summary>
        /// Each integer from UpdateStateList_getItem becomes an UpdateState by cast; undefined
        /// numbers stay as unnamed values.
        /// </summary>
        internal override UpdateState GetInstance(Int32 value) {
            return (UpdateState)value;
        }
    }

    /// <summary>
    /// Enumeration list of ActCode values.
    /// </summary>
    public class ActCodeList : AbstractDalverexListE<ActCode> {

        [DllImport("dorroro.dll", EntryPoint = "ActCodeList_getItem")]
        private static extern Int32 ActCodeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "ActCodeList_getCount")]
        private static extern Int32 ActCodeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ActCodeList_release")]
        private static extern void ActCodeList_release(IntPtr list);

        internal ActCodeList(IntPtr pointer): base(pointer, ActCodeList_getItem, ActCodeList_getCount, ActCodeList_release) {}

        /// <summary>
        /// Cast only; code that switches over the result should expect values with no named member.
        /// </summary>
        internal override ActCode GetInstance(Int32 value) {
            return (ActCode)value;
        }
    }

    /// <summary>
    /// Enumeration list of ActiveExcipientHomogeneity values.
    /// </summary>
    public class ActiveExcipientHomogeneityList : AbstractDalverexListE<ActiveExcipientHomogeneity> {

        [DllImport("dorroro.dll", EntryPoint = "ActiveExcipientHomogeneityList_getItem")]
        private static extern Int32 ActiveExcipientHomogeneityList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "ActiveExcipientHomogeneityList_getCount")]
        private static extern Int32 ActiveExcipientHomogeneityList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ActiveExcipientHomogeneityList_release")]
        private static extern void ActiveExcipientHomogeneityList_release(IntPtr list);

        internal ActiveExcipientHomogeneityList(IntPtr pointer): base(pointer, ActiveExcipientHomogeneityList_getItem, ActiveExcipientHomogeneityList_getCount, ActiveExcipientHomogeneityList_release) {}

        /// <summary>
        /// Converts the native integer straight into the enum, with no lookup or validation step.
        /// </summary>
        internal override ActiveExcipientHomogeneity GetInstance(Int32 value) {
            return (ActiveExcipientHomogeneity)value;
        }
    }

    /// <summary>
    /// Enumeration list of Aggregate values read as 32-bit integers.
    /// </summary>
    public class AggregateList : AbstractDalverexListE<Aggregate> {

        [DllImport("dorroro.dll", EntryPoint = "AggregateList_getItem")]
        private static extern Int32 AggregateList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "AggregateList_getCount")]
        private static extern Int32 AggregateList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "AggregateList_release")]
        private static extern void AggregateList_release(IntPtr list);

        internal AggregateList(IntPtr pointer): base(pointer, AggregateList_getItem, AggregateList_getCount, AggregateList_release) {}

        /// <summary>
        /// A native 0 becomes (Aggregate)0, whether or not Aggregate declares a member with value
        /// zero.
        /// </summary>
        internal override Aggregate GetInstance(Int32 value) {
            return (Aggregate)value;
        }
    }

    /// <summary>
    /// Enumeration list of AlertOutput values.
    /// </summary>
    public class AlertOutputList : AbstractDalverexListE<AlertOutput> {

        [DllImport("dorroro.dll", EntryPoint = "AlertOutputList_getItem")]
        private static extern Int32 AlertOutputList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "AlertOutputList_getCount")]
        private static extern Int32 AlertOutputList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "AlertOutputList_release")]
        private static extern void AlertOutputList_release(IntPtr list);

        internal AlertOutputList(IntPtr pointer): base(pointer, AlertOutputList_getItem, AlertOutputList_getCount, AlertOutputList_release) {}

        /// <summary>
        /// Same cast rule as the other enumeration lists; the enum's numeric values must stay
        /// aligned with the native ones.
        /// </summary>
        internal override AlertOutput GetInstance(Int32 value) {
            return (AlertOutput)value;
        }
    }

    /// <summary>
    /// Enumeration list of AmmType values.
    /// </summary>
    public class AmmTypeList : AbstractDalverexListE<AmmType> {

        [DllImport("dorroro.dll", EntryPoint = "AmmTypeList_getItem")]
        private static extern Int32 AmmTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "AmmTypeList_getCount")]
        private static extern Int32 AmmTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "AmmTypeList_release")]
        private static extern void AmmTypeList_release(IntPtr list);

        internal AmmTypeList(IntPtr pointer): base(pointer, AmmTypeList_getItem, AmmTypeList_getCount, AmmTypeList_release) {}

        /// <summary>
        /// Cast from the native integer; no per-item native memory is involved.
        /// </summary>
        internal override AmmType GetInstance(Int32 value) {
            return (AmmType)value;
        }
    }

    /// <summary>
    /// Enumeration list of AsmrDegree values.
    /// </summary>
    public class AsmrDegreeList : AbstractDalverexListE<AsmrDegree> {

        [DllImport("dorroro.dll", EntryPoint = "AsmrDegreeList_getItem")]
        private static extern Int32 AsmrDegreeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "AsmrDegreeList_getCount")]
        private static extern Int32 AsmrDegreeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "AsmrDegreeList_release")]
        private static extern void AsmrDegreeList_release(IntPtr list);

        internal AsmrDegreeList(IntPtr pointer): base(pointer, AsmrDegreeList_getItem, AsmrDegreeList_getCount, AsmrDegreeList_release) {}

        /// <summary>
        /// Integer-to-AsmrDegree cast; if the two sides disagree on a member's number, the value is
        /// silently mislabelled rather than rejected.
        /// </summary>
        internal override AsmrDegree GetInstance(Int32 value) {
            return (AsmrDegree)value;
        }
    }

    /// <summary>
    /// Enumeration list of Breastfeeding values.
    /// </summary>
    public class BreastfeedingList : AbstractDalverexListE<Breastfeeding> {

        [DllImport("dorroro.dll", EntryPoint = "BreastfeedingList_getItem")]
        private static extern Int32 BreastfeedingList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "BreastfeedingList_getCount")]
        private static extern Int32 BreastfeedingList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "BreastfeedingList_release")]
        private static extern void BreastfeedingList_release(IntPtr list);

        internal BreastfeedingList(IntPtr pointer): base(pointer, BreastfeedingList_getItem, BreastfeedingList_getCount, BreastfeedingList_release) {}

        /// <summary>
        /// Direct cast; a number outside the declared members yields an unnamed Breastfeeding
        /// value.
        /// </summary>
        internal override Breastfeeding GetInstance(Int32 value) {
            return (Breastfeeding)value;
        }
    }

    /// <summary>
    /// Enumeration list of CompanyType values.
    /// </summary>
    public class CompanyTypeList : AbstractDalverexListE<CompanyType> {

        [DllImport("dorroro.dll", EntryPoint = "CompanyTypeList_getItem")]
        private static extern Int32 CompanyTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "CompanyTypeList_getCount")]
        private static extern Int32 CompanyTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "CompanyTypeList_release")]
        private static extern void CompanyTypeList_release(IntPtr list);

        internal CompanyTypeList(IntPtr pointer): base(pointer, CompanyTypeList_getItem, CompanyTypeList_getCount, CompanyTypeList_release) {}

        /// <summary>
        /// Cast only, so reading an item never allocates or releases native memory.
        /// </summary>
        internal override CompanyType GetInstance(Int32 value) {
            return (CompanyType)value;
        }
    }

    /// <summary>
    /// Enumeration list of CompositeType values.
    /// </summary>
    public class CompositeTypeList : AbstractDalverexListE<CompositeType> {

        [DllImport("dorroro.dll", EntryPoint = "CompositeTypeList_getItem")]
        private static extern Int32 CompositeTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "CompositeTypeList_getCount")]
        private static extern Int32 CompositeTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "CompositeTypeList_release")]
        private static extern void CompositeTypeList_release(IntPtr list);

        internal CompositeTypeList(IntPtr pointer): base(pointer, CompositeTypeList_getItem, CompositeTypeList_getCount, CompositeTypeList_release) {}

        /// <summary>
        /// Integer-to-CompositeType cast with no range check, as in every enumeration list here.
        /// </summary>
        internal override CompositeType GetInstance(Int32 value) {
            return (CompositeType)value;
        }
    }

    /// <summary>
    /// Enumeration list of ContraIndicationType values, the last of the integer-item lists.
    /// </summary>
    public class ContraIndicationTypeList : AbstractDalverexListE<ContraIndicationType> {

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationTypeList_getItem")]
        private static extern Int32 ContraIndicationTypeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationTypeList_getCount")]
        private static extern Int32 ContraIndicationTypeList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationTypeList_release")]
        private static extern void ContraIndicationTypeList_release(IntPtr list);

        internal ContraIndicationTypeList(IntPtr pointer): base(pointer, ContraIndicationTypeList_getItem, ContraIndicationTypeList_getCount, ContraIndicationTypeList_release) {}

        /// <summary>
        /// Turns each native integer into a ContraIndicationType by cast; undefined numbers come
        /// through as unnamed values.
        /// </summary>
        internal override ContraIndicationType GetInstance(Int32 value) {
            return (ContraIndicationType)value;
        }
    }
}
