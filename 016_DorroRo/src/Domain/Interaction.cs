using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Interaction represent an interaction beetween a DrugInteractionClass with a DrugInteractionClass.
    /// </summary>
    public class Interaction : DalverexBean
    {
        /// <summary>
        /// The native getters take the handle held in _pointer. Every wrapper property below reads
        /// through it, so none of them may run after Dispose has set it to zero.
        /// </summary>
        [DllImport("dorroro.dll")] internal static extern IntPtr Interaction_getDrugInteractionClass1(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Interaction_getDrugInteractionClass2(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int Interaction_getInteractionId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Interaction_getPrecautionComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr Interaction_getRiskComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern InteractionSeverityType Interaction_getSeverity(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void Interaction_release(IntPtr list);

        /// <summary>
        /// The handle comes from a native call. This wrapper takes on its release, either in the
        /// finalizer or in Dispose.
        /// </summary>
        internal Interaction(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// The finalizer releases only a nonzero handle, so a handle already given back by Dispose
        /// is not released a second time.
        /// </summary>
        ~Interaction()
        {
            if (_pointer != IntPtr.Zero) Interaction_release(_pointer);
        }
        
        /// <summary>
        /// This releases the native object at once. Clearing the handle afterwards is what stops
        /// the finalizer from releasing it again.
        /// </summary>
        public void Dispose()
        {
            Interaction_release(_pointer);
            // Zero marks the wrapper as released. The finalizer checks for this value.
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// The first DrugInteractionClass.
        /// 
        /// A DrugInteractionClass, in Medicatrix, is a set of CommonNameGroup, even though for most of the interactions, the DrugInteractionClass is composed of only one CommonNameGroup.
        /// </summary>
        public DrugInteractionClass DrugInteractionClass1 { get { IntPtr p = Interaction_getDrugInteractionClass1(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The second DrugInteractionClass.
        /// 
        /// A DrugInteractionClass, in Medicatrix, is a set of CommonNameGroup, even though for most of the interactions, the DrugInteractionClass is composed of only one CommonNameGroup.
        /// </summary>
        public DrugInteractionClass DrugInteractionClass2 { get { IntPtr p = Interaction_getDrugInteractionClass2(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The unique interaction id.
        /// </summary>
        public int InteractionId { get { return Interaction_getInteractionId(_pointer); } }

        /// <summary>
        /// The precaution comment markup of this interaction.
        /// </summary>
        public string PrecautionComment { get { return Marshal.PtrToStringAnsi(Interaction_getPrecautionComment(_pointer)); } }

        /// <summary>
        /// The risk comment markup of this interaction.
        /// </summary>
        public string RiskComment { get { return Marshal.PtrToStringAnsi(Interaction_getRiskComment(_pointer)); } }

        /// <summary>
        /// The severity of the interaction.
        /// </summary>
        public InteractionSeverityType Severity { get { return Interaction_getSeverity(_pointer); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of Interaction behaving as a C# List
    /// </summary>
    public class InteractionList : AbstractDalverexList<Interaction>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr InteractionList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int InteractionList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void InteractionList_release(IntPtr list);

        /// <summary>
        /// The base list receives the native item, count and release functions. Each element it
        /// hands out is wrapped through GetInstance.
        /// </summary>
        internal InteractionList(IntPtr pointer) : base(pointer, InteractionList_getItem, InteractionList_getCount, InteractionList_release) { }

        /// <summary>
        /// Each element pointer gets its own Interaction wrapper, and that wrapper releases the
        /// element when it is finalized or disposed.
        /// </summary>
        internal override Interaction GetInstance(IntPtr value)
        {
            return new Interaction(value);
        }
    }

    /// <summary>
    /// Groups the result into 3 parts.
    /// </summary>
    public class InteractionCommonNameGroupResult : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCommonNameGroupResult_getInteractionCommonNameGroupCoupleList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCommonNameGroupResult_getNoHomogeneousByInteractionsCommonNameGroupList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCommonNameGroupResult_getUnkownCommonNameGroupInteractionList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void InteractionCommonNameGroupResult_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the result handle returned by the service calls and releases it in the
        /// finalizer or in Dispose.
        /// </summary>
        internal InteractionCommonNameGroupResult(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// A zero handle means Dispose has already run, so the finalizer skips the release.
        /// </summary>
        ~InteractionCommonNameGroupResult()
        {
            if (_pointer != IntPtr.Zero) InteractionCommonNameGroupResult_release(_pointer);
        }
        
        /// <summary>
        /// Clearing the handle after release keeps the finalizer from releasing it a second time.
        /// </summary>
        public void Dispose()
        {
            InteractionCommonNameGroupResult_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// All interactions between CommonNameGroups for the given InteractionSeverityType.
        /// </summary>
        public InteractionCoupleCommonNameGroupList InteractionCommonNameGroupCoupleList { get { return new InteractionCoupleCommonNameGroupList(InteractionCommonNameGroupResult_getInteractionCommonNameGroupCoupleList(_pointer)); } }

        /// <summary>
        /// List of couple of two identical CommonNameGroups (For instance, ("LITHIUM CARBONATE", "LITHIUM CARBONATE")) with an homogeneous interaction severity.
        /// </summary>
        public CommonNameGroupList NoHomogeneousByInteractionsCommonNameGroupList { get { return new CommonNameGroupList(InteractionCommonNameGroupResult_getNoHomogeneousByInteractionsCommonNameGroupList(_pointer)); } }

        /// <summary>
        /// All CommonNameGroup missing from an interaction with another one.
        /// </summary>
        public CommonNameGroupList UnkownCommonNameGroupInteractionList { get { return new CommonNameGroupList(InteractionCommonNameGroupResult_getUnkownCommonNameGroupInteractionList(_pointer)); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of InteractionCommonNameGroupResult behaving as a C# List
    /// </summary>
    public class InteractionCommonNameGroupResultList : AbstractDalverexList<InteractionCommonNameGroupResult>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr InteractionCommonNameGroupResultList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int InteractionCommonNameGroupResultList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void InteractionCommonNameGroupResultList_release(IntPtr list);

        /// <summary>
        /// The native item, count and release functions are handed to the base list, which wraps
        /// each element through GetInstance.
        /// </summary>
        internal InteractionCommonNameGroupResultList(IntPtr pointer) : base(pointer, InteractionCommonNameGroupResultList_getItem, InteractionCommonNameGroupResultList_getCount, InteractionCommonNameGroupResultList_release) { }

        internal override InteractionCommonNameGroupResult GetInstance(IntPtr value)
        {
            return new InteractionCommonNameGroupResult(value);
        }
    }

    /// <summary>
    /// InteractionCouple represent an interaction beetween a Product with a Product.
    /// </summary>
    public class InteractionCouple : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getDrugInteractionClassA(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getDrugInteractionClassB(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern int InteractionCouple_getInteractionId(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getPrecautionComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getProductA(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getProductB(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCouple_getRiskComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern InteractionSeverityType InteractionCouple_getSeverity(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void InteractionCouple_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the couple handle taken from an InteractionCoupleList element and
        /// releases it in the finalizer or in Dispose.
        /// </summary>
        internal InteractionCouple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// The finalizer releases only when Dispose has not already cleared the handle.
        /// </summary>
        ~InteractionCouple()
        {
            if (_pointer != IntPtr.Zero) InteractionCouple_release(_pointer);
        }
        
        /// <summary>
        /// Dispose releases the handle at once and then zeroes it, so the finalizer skips it.
        /// </summary>
        public void Dispose()
        {
            InteractionCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// The first DrugInteractionClass related to the InteractionCouple.
        /// 
        /// Can be either null or linked to ProductA.
        /// </summary>
        public DrugInteractionClass DrugInteractionClassA { get { IntPtr p = InteractionCouple_getDrugInteractionClassA(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The second DrugInteractionClass related to the InteractionCouple.
        /// 
        /// Can be either null or linked to ProductB.
        /// </summary>
        public DrugInteractionClass DrugInteractionClassB { get { IntPtr p = InteractionCouple_getDrugInteractionClassB(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The unique interaction id.
        /// </summary>
        public int InteractionId { get { return InteractionCouple_getInteractionId(_pointer); } }

        /// <summary>
        /// The precaution comment markup of this interaction.
        /// </summary>
        public string PrecautionComment { get { return Marshal.PtrToStringAnsi(InteractionCouple_getPrecautionComment(_pointer)); } }

        /// <summary>
        /// The first product.
        /// </summary>
        public Product ProductA { get { IntPtr p = InteractionCouple_getProductA(_pointer); return p == IntPtr.Zero ? null : new Product(p); } }

        /// <summary>
        /// The second product.
        /// </summary>
        public Product ProductB { get { IntPtr p = InteractionCouple_getProductB(_pointer); return p == IntPtr.Zero ? null : new Product(p); } }

        /// <summary>
        /// The risk comment markup of this interaction.
        /// </summary>
        public string RiskComment { get { return Marshal.PtrToStringAnsi(InteractionCouple_getRiskComment(_pointer)); } }

        /// <summary>
        /// The severity of the interaction.
        /// </summary>
        public InteractionSeverityType Severity { get { return InteractionCouple_getSeverity(_pointer); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of InteractionCouple behaving as a C# List
    /// </summary>
    public class InteractionCoupleList : AbstractDalverexList<InteractionCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr InteractionCoupleList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int InteractionCoupleList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void InteractionCoupleList_release(IntPtr list);

        /// <summary>
        /// The base list receives the native accessors and wraps every element as an
        /// InteractionCouple.
        /// </summary>
        internal InteractionCoupleList(IntPtr pointer) : base(pointer, InteractionCoupleList_getItem, InteractionCoupleList_getCount, InteractionCoupleList_release) { }

        internal override InteractionCouple GetInstance(IntPtr value)
        {
            return new InteractionCouple(value);
        }
    }

    /// <summary>
    /// InteractionCoupleCommonNameGroup represent an interaction beetween a CommonNameGroup with a CommonNameGroup.
    /// </summary>
    public class InteractionCoupleCommonNameGroup : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getCommonNameGroupA(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getCommonNameGroupB(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getDrugInteractionClassA(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getDrugInteractionClassB(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getPrecautionComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionCoupleCommonNameGroup_getRiskComment(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern InteractionSeverityType InteractionCoupleCommonNameGroup_getSeverity(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void InteractionCoupleCommonNameGroup_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the handle of one CommonNameGroup couple and releases it in the
        /// finalizer or in Dispose.
        /// </summary>
        internal InteractionCoupleCommonNameGroup(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Only a nonzero handle is released here, which keeps this from overlapping with Dispose.
        /// </summary>
        ~InteractionCoupleCommonNameGroup()
        {
            if (_pointer != IntPtr.Zero) InteractionCoupleCommonNameGroup_release(_pointer);
        }
        
        /// <summary>
        /// The handle is zeroed after release so the finalizer does not release it again.
        /// </summary>
        public void Dispose()
        {
            InteractionCoupleCommonNameGroup_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// The first CommonNameGroup related to the InteractionCoupleCommonNameGroup.
        /// 
        /// Can be either null or linked to DrugInteractionClassA.
        /// </summary>
        public CommonNameGroup CommonNameGroupA { get { IntPtr p = InteractionCoupleCommonNameGroup_getCommonNameGroupA(_pointer); return p == IntPtr.Zero ? null : new CommonNameGroup(p); } }

        /// <summary>
        /// The second CommonNameGroup related to the InteractionCoupleCommonNameGroup.
        /// 
        /// Can be either null or linked to DrugInteractionClassB.
        /// </summary>
        public CommonNameGroup CommonNameGroupB { get { IntPtr p = InteractionCoupleCommonNameGroup_getCommonNameGroupB(_pointer); return p == IntPtr.Zero ? null : new CommonNameGroup(p); } }

        /// <summary>
        /// The first DrugInteractionClass.
        /// 
        /// A DrugInteractionClass, in Medicatrix, is a set of CommonNameGroup, even though for most of the interactions, the DrugInteractionClass is composed of only one CommonNameGroup.
        /// </summary>
        public DrugInteractionClass DrugInteractionClassA { get { IntPtr p = InteractionCoupleCommonNameGroup_getDrugInteractionClassA(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The second DrugInteractionClass.
        /// 
        /// A DrugInteractionClass, in Medicatrix, is a set of CommonNameGroup, even though for most of the interactions, the DrugInteractionClass is composed of only one CommonNameGroup.
        /// </summary>
        public DrugInteractionClass DrugInteractionClassB { get { IntPtr p = InteractionCoupleCommonNameGroup_getDrugInteractionClassB(_pointer); return p == IntPtr.Zero ? null : new DrugInteractionClass(p); } }

        /// <summary>
        /// The precaution comment markup of this interaction.
        /// </summary>
        public string PrecautionComment { get { return Marshal.PtrToStringAnsi(InteractionCoupleCommonNameGroup_getPrecautionComment(_pointer)); } }

        /// <summary>
        /// The risk comment markup of this interaction.
        /// </summary>
        public string RiskComment { get { return Marshal.PtrToStringAnsi(InteractionCoupleCommonNameGroup_getRiskComment(_pointer)); } }

        /// <summary>
        /// The severity of the interaction.
        /// </summary>
        public InteractionSeverityType Severity { get { return InteractionCoupleCommonNameGroup_getSeverity(_pointer); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of InteractionCoupleCommonNameGroup behaving as a C# List
    /// </summary>
    public class InteractionCoupleCommonNameGroupList : AbstractDalverexList<InteractionCoupleCommonNameGroup>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr InteractionCoupleCommonNameGroupList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int InteractionCoupleCommonNameGroupList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void InteractionCoupleCommonNameGroupList_release(IntPtr list);

        /// <summary>
        /// The native accessors for couple lists are handed to the base list, and each element is
        /// wrapped through GetInstance.
        /// </summary>
        internal InteractionCoupleCommonNameGroupList(IntPtr pointer) : base(pointer, InteractionCoupleCommonNameGroupList_getItem, InteractionCoupleCommonNameGroupList_getCount, InteractionCoupleCommonNameGroupList_release) { }

        internal override InteractionCoupleCommonNameGroup GetInstance(IntPtr value)
        {
            return new InteractionCoupleCommonNameGroup(value);
        }
    }

    /// <summary>
    /// Groups the result into 2 parts.
    /// </summary>
    public class InteractionResult : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionResult_getInteractionCoupleList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern IntPtr InteractionResult_getUnkownProductInteractionList(IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void InteractionResult_release(IntPtr list);

        /// <summary>
        /// This wrapper owns the handle of a product result returned by the InteractionService
        /// calls.
        /// </summary>
        internal InteractionResult(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// The finalizer releases only a handle that Dispose has not already cleared.
        /// </summary>
        ~InteractionResult()
        {
            if (_pointer != IntPtr.Zero) InteractionResult_release(_pointer);
        }
        
        /// <summary>
        /// Dispose releases at once and clears the handle so that release does not happen twice.
        /// </summary>
        public void Dispose()
        {
            InteractionResult_release(_pointer);
            _pointer = IntPtr.Zero;
        }
        

        /// <summary>
        /// All interactions between products for the given InteractionSeverityType.
        /// </summary>
        public InteractionCoupleList InteractionCoupleList { get { return new InteractionCoupleList(InteractionResult_getInteractionCoupleList(_pointer)); } }

        /// <summary>
        /// All product missing from an interaction with another one.
        /// </summary>
        public ProductList UnkownProductInteractionList { get { return new ProductList(InteractionResult_getUnkownProductInteractionList(_pointer)); } }

    }

    /// <summary>
    /// Wraps an IntPtr lists of InteractionResult behaving as a C# List
    /// </summary>
    public class InteractionResultList : AbstractDalverexList<InteractionResult>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr InteractionResultList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int InteractionResultList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void InteractionResultList_release(IntPtr list);

        /// <summary>
        /// The base list receives the native accessors and wraps every element as an
        /// InteractionResult.
        /// </summary>
        internal InteractionResultList(IntPtr pointer) : base(pointer, InteractionResultList_getItem, InteractionResultList_getCount, InteractionResultList_release) { }

        internal override InteractionResult GetInstance(IntPtr value)
        {
            return new InteractionResult(value);
        }
    }
}
