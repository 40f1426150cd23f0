/*
 * Exposes lists and records held by the native library dorroro.dll as managed types. Each list
 * class binds three exported functions named after it (item by index, count, release) and passes
 * them with the raw list pointer to its base class in the constructor. Its GetInstance override
 * turns one raw item into the element type. Most lists get items as int and cast them to their
 * element type. EphmraList instead gets an item pointer and wraps it in a new Ephmra, whose
 * properties call native getters on that pointer and whose Dispose or finalizer hands it to the
 * native release. All constructors are internal, so only this assembly builds these wrappers from
 * pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Native list of SetOperatorType items. The three imports below are handed to the base in the
    /// constructor, and GetInstance converts each int the native side returns into the element
    /// type.
    /// </summary>
    public class SetOperatorTypeList : AbstractDalverexListE<SetOperatorType>
    {
        /// <summary>
        /// No EntryPoint is given, so the export looked up is the method name itself. The DLL is
        /// loaded on the first call to any import, not when the class loads. A missing DLL raises
        /// DllNotFoundException and a missing export raises EntryPointNotFoundException, both at
        /// that first call.
        /// </summary>
        [DllImport("dorroro.dll")]
        static extern int SetOperatorTypeList_getItem(IntPtr list, int index);
        /// <summary>
        /// The count comes back as a plain int. The number of items is whatever the native side
        /// reports for this list pointer at the time of the call.
        /// </summary>
        [DllImport("dorroro.dll")]
        static extern int SetOperatorTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SetOperatorTypeList_release(IntPtr list);

        /// <summary>
        /// The pointer is passed on unchecked. The three static externs become delegates here, so
        /// the base calls straight into the DLL with this pointer.
        /// </summary>
        internal SetOperatorTypeList(IntPtr pointer)
            : base(pointer, SetOperatorTypeList_getItem, SetOperatorTypeList_getCount, SetOperatorTypeList_release)
        {
        }

        /// <summary>
        /// Receives the raw int from SetOperatorTypeList_getItem and maps it one to one.
        /// </summary>
        internal override SetOperatorType GetInstance(int value)
        {
            // No range check is made in this method, so an item of 3 yields (SetOperatorType)3
            // whatever that value means to the caller.
            return (SetOperatorType)value;
        }

    }

    /// <summary>
    /// Same shape as SetOperatorTypeList. Only the element type and the export prefix differ, so
    /// changes to the pattern must be made in every class alike.
    /// </summary>
    public class SeverityLevelList : AbstractDalverexListE<SeverityLevel>
    {
        /// <summary>
        /// Renaming any of these extern methods changes the export that is looked up, because the
        /// name must match the DLL's export exactly.
        /// </summary>
        [DllImport("dorroro.dll")]
        static extern int SeverityLevelList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SeverityLevelList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SeverityLevelList_release(IntPtr list);

        /// <summary>
        /// The native list pointer comes from code elsewhere in this assembly, since this
        /// constructor is internal.
        /// </summary>
        internal SeverityLevelList(IntPtr pointer)
            : base(pointer, SeverityLevelList_getItem, SeverityLevelList_getCount, SeverityLevelList_release)
        {
        }

        internal override SeverityLevel GetInstance(int value)
        {
            // The cast keeps the native integer unchanged, so numbering must agree between the DLL
            // and SeverityLevel.
            return (SeverityLevel)value;
        }

    }

    /// <summary>
    /// List of SmrDegree values read from a native list through the same get-item, count and
    /// release trio.
    /// </summary>
    public class SmrDegreeList : AbstractDalverexListE<SmrDegree>
    {
        [DllImport("dorroro.dll")]
        static extern int SmrDegreeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SmrDegreeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SmrDegreeList_release(IntPtr list);

        /// <summary>
        /// The base receives the release export together with the pointer it applies to.
        /// </summary>
        internal SmrDegreeList(IntPtr pointer)
            : base(pointer, SmrDegreeList_getItem, SmrDegreeList_getCount, SmrDegreeList_release)
        {
        }

        internal override SmrDegree GetInstance(int value)
        {
            // A native item of 0 becomes (SmrDegree)0, the default value of the type if it is an
            // enum.
            return (SmrDegree)value;
        }

    }

    /// <summary>
    /// List of SubstanceRole values with native item access.
    /// </summary>
    public class SubstanceRoleList : AbstractDalverexListE<SubstanceRole>
    {
        [DllImport("dorroro.dll")]
        static extern int SubstanceRoleList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SubstanceRoleList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SubstanceRoleList_release(IntPtr list);

        /// <summary>
        /// Binds the SubstanceRoleList_ exports to this instance's pointer through the base.
        /// </summary>
        internal SubstanceRoleList(IntPtr pointer)
            : base(pointer, SubstanceRoleList_getItem, SubstanceRoleList_getCount, SubstanceRoleList_release)
        {
        }

        internal override SubstanceRole GetInstance(int value)
        {
            // Direct int-to-SubstanceRole cast with no lookup table.
            return (SubstanceRole)value;
        }

    }

    /// <summary>
    /// List of SubstanceType values with the same native trio.
    /// </summary>
    public class SubstanceTypeList : AbstractDalverexListE<SubstanceType>
    {
        [DllImport("dorroro.dll")]
        static extern int SubstanceTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SubstanceTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SubstanceTypeList_release(IntPtr list);

        /// <summary>
        /// Pointer and delegates go to the base unchanged.
        /// </summary>
        internal SubstanceTypeList(IntPtr pointer)
            : base(pointer, SubstanceTypeList_getItem, SubstanceTypeList_getCount, SubstanceTypeList_release)
        {
        }

        internal override SubstanceType GetInstance(int value)
        {
            // Direct cast of the native int.
            return (SubstanceType)value;
        }

    }

    /// <summary>
    /// List of UcdApiFilter values backed by native storage.
    /// </summary>
    public class UcdApiFilterList : AbstractDalverexListE<UcdApiFilter>
    {
        [DllImport("dorroro.dll")]
        static extern int UcdApiFilterList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int UcdApiFilterList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void UcdApiFilterList_release(IntPtr list);

        /// <summary>
        /// Uses the UcdApiFilterList_ exports for item, count and release.
        /// </summary>
        internal UcdApiFilterList(IntPtr pointer)
            : base(pointer, UcdApiFilterList_getItem, UcdApiFilterList_getCount, UcdApiFilterList_release)
        {
        }

        internal override UcdApiFilter GetInstance(int value)
        {
            // Same one-to-one cast as the other enum-style lists.
            return (UcdApiFilter)value;
        }

    }

    /// <summary>
    /// List of UnitType values read from the DLL.
    /// </summary>
    public class UnitTypeList : AbstractDalverexListE<UnitType>
    {
        [DllImport("dorroro.dll")]
        static extern int UnitTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int UnitTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void UnitTypeList_release(IntPtr list);

        /// <summary>
        /// Hands the UnitTypeList_ exports to the base.
        /// </summary>
        internal UnitTypeList(IntPtr pointer)
            : base(pointer, UnitTypeList_getItem, UnitTypeList_getCount, UnitTypeList_release)
        {
        }

        internal override UnitType GetInstance(int value)
        {
            // Native int mapped by cast to UnitType.
            return (UnitType)value;
        }

    }

    /// <summary>
    /// List of VatRate values. Items arrive as int, not as decimal rates, and only the cast below
    /// gives them meaning.
    /// </summary>
    public class VatRateList : AbstractDalverexListE<VatRate>
    {
        [DllImport("dorroro.dll")]
        static extern int VatRateList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int VatRateList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void VatRateList_release(IntPtr list);

        /// <summary>
        /// Binds the VatRateList_ exports.
        /// </summary>
        internal VatRateList(IntPtr pointer)
            : base(pointer, VatRateList_getItem, VatRateList_getCount, VatRateList_release)
        {
        }

        internal override VatRate GetInstance(int value)
        {
            // The int is the VatRate value itself, so 5 becomes (VatRate)5 and not a percentage.
            return (VatRate)value;
        }

    }

    /// <summary>
    /// List of Vigilance values read through native calls.
    /// </summary>
    public class VigilanceList : AbstractDalverexListE<Vigilance>
    {
        [DllImport("dorroro.dll")]
        static extern int VigilanceList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int VigilanceList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void VigilanceList_release(IntPtr list);

        /// <summary>
        /// Binds the VigilanceList_ exports.
        /// </summary>
        internal VigilanceList(IntPtr pointer)
            : base(pointer, VigilanceList_getItem, VigilanceList_getCount, VigilanceList_release)
        {
        }

        internal override Vigilance GetInstance(int value)
        {
            // Direct cast of the native int to Vigilance.
            return (Vigilance)value;
        }

    }

    /// <summary>
    /// List of DoseUnit values from the DLL.
    /// </summary>
    public class DoseUnitList : AbstractDalverexListE<DoseUnit>
    {
        [DllImport("dorroro.dll")]
        static extern int DoseUnitList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int DoseUnitList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void DoseUnitList_release(IntPtr list);

        /// <summary>
        /// Binds the DoseUnitList_ exports.
        /// </summary>
        internal DoseUnitList(IntPtr pointer)
            : base(pointer, DoseUnitList_getItem, DoseUnitList_getCount, DoseUnitList_release)
        {
        }

        internal override DoseUnit GetInstance(int value)
        {
            // Native int cast to DoseUnit.
            return (DoseUnit)value;
        }

    }

    /// <summary>
    /// List of DurationType values from the DLL.
    /// </summary>
    public class DurationTypeList : AbstractDalverexListE<DurationType>
    {
        [DllImport("dorroro.dll")]
        static extern int DurationTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int DurationTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void DurationTypeList_release(IntPtr list);

        /// <summary>
        /// Binds the DurationTypeList_ exports.
        /// </summary>
        internal DurationTypeList(IntPtr pointer)
            : base(pointer, DurationTypeList_getItem, DurationTypeList_getCount, DurationTypeList_release)
        {
        }

        internal override DurationType GetInstance(int value)
        {
            // Native int cast to DurationType.
            return (DurationType)value;
        }

    }

    /// <summary>
    /// List of PosologyAlertType values from the DLL.
    /// </summary>
    public class PosologyAlertTypeList : AbstractDalverexListE<PosologyAlertType>
    {
        [DllImport("dorroro.dll")]
        static extern int PosologyAlertTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int PosologyAlertTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void PosologyAlertTypeList_release(IntPtr list);

        /// <summary>
        /// Binds the PosologyAlertTypeList_ exports.
        /// </summary>
        internal PosologyAlertTypeList(IntPtr pointer)
            : base(pointer, PosologyAlertTypeList_getItem, PosologyAlertTypeList_getCount, PosologyAlertTypeList_release)
        {
        }

        internal override PosologyAlertType GetInstance(int value)
        {
            // Native int cast to PosologyAlertType.
            return (PosologyAlertType)value;
        }

    }

    /// <summary>
    /// List of PosologyFrequencyType values from the DLL.
    /// </summary>
    public class PosologyFrequencyTypeList : AbstractDalverexListE<PosologyFrequencyType>
    {
        [DllImport("dorroro.dll")]
        static extern int PosologyFrequencyTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int PosologyFrequencyTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void PosologyFrequencyTypeList_release(IntPtr list);

        /// <summary>
        /// Binds the PosologyFrequencyTypeList_ exports.
        /// </summary>
        internal PosologyFrequencyTypeList(IntPtr pointer)
            : base(pointer, PosologyFrequencyTypeList_getItem, PosologyFrequencyTypeList_getCount, PosologyFrequencyTypeList_release)
        {
        }

        internal override PosologyFrequencyType GetInstance(int value)
        {
            // Native int cast to PosologyFrequencyType.
            return (PosologyFrequencyType)value;
        }

    }

    /// <summary>
    /// List of AlertType values from the DLL.
    /// </summary>
    public class AlertTypeList : AbstractDalverexListE<AlertType>
    {
        [DllImport("dorroro.dll")]
        static extern int AlertTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int AlertTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void AlertTypeList_release(IntPtr list);

        /// <summary>
        /// Binds the AlertTypeList_ exports.
        /// </summary>
        internal AlertTypeList(IntPtr pointer)
            : base(pointer, AlertTypeList_getItem, AlertTypeList_getCount, AlertTypeList_release)
        {
        }

        internal override AlertType GetInstance(int value)
        {
            // Native int cast to AlertType.
            return (AlertType)value;
        }

    }

    /// <summary>
    /// Although the element name suggests a record, items here still arrive as int and are cast,
    /// unlike EphmraList which wraps pointers.
    /// </summary>
    public class SummarizedAllergyAlertList : AbstractDalverexListE<SummarizedAllergyAlert>
    {
        /// <summary>
        /// Returns int, so each item carries no native object of its own to release.
        /// </summary>
        [DllImport("dorroro.dll")]
        static extern int SummarizedAllergyAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedAllergyAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedAllergyAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedAllergyAlertList_ exports.
        /// </summary>
        internal SummarizedAllergyAlertList(IntPtr pointer)
            : base(pointer, SummarizedAllergyAlertList_getItem, SummarizedAllergyAlertList_getCount, SummarizedAllergyAlertList_release)
        {
        }

        internal override SummarizedAllergyAlert GetInstance(int value)
        {
            // Native int cast to SummarizedAllergyAlert.
            return (SummarizedAllergyAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedContraIndicationAlert values, int-based like the other summarized lists.
    /// </summary>
    public class SummarizedContraIndicationAlertList : AbstractDalverexListE<SummarizedContraIndicationAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedContraIndicationAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedContraIndicationAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedContraIndicationAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedContraIndicationAlertList_ exports.
        /// </summary>
        internal SummarizedContraIndicationAlertList(IntPtr pointer)
            : base(pointer, SummarizedContraIndicationAlertList_getItem, SummarizedContraIndicationAlertList_getCount, SummarizedContraIndicationAlertList_release)
        {
        }

        internal override SummarizedContraIndicationAlert GetInstance(int value)
        {
            // Native int cast to SummarizedContraIndicationAlert.
            return (SummarizedContraIndicationAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedInteractionAlert values, int-based.
    /// </summary>
    public class SummarizedInteractionAlertList : AbstractDalverexListE<SummarizedInteractionAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedInteractionAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedInteractionAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedInteractionAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedInteractionAlertList_ exports.
        /// </summary>
        internal SummarizedInteractionAlertList(IntPtr pointer)
            : base(pointer, SummarizedInteractionAlertList_getItem, SummarizedInteractionAlertList_getCount, SummarizedInteractionAlertList_release)
        {
        }

        internal override SummarizedInteractionAlert GetInstance(int value)
        {
            // Native int cast to SummarizedInteractionAlert.
            return (SummarizedInteractionAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedPhysicoChemicalAlert values, int-based.
    /// </summary>
    public class SummarizedPhysicoChemicalAlertList : AbstractDalverexListE<SummarizedPhysicoChemicalAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedPhysicoChemicalAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedPhysicoChemicalAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedPhysicoChemicalAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedPhysicoChemicalAlertList_ exports.
        /// </summary>
        internal SummarizedPhysicoChemicalAlertList(IntPtr pointer)
            : base(pointer, SummarizedPhysicoChemicalAlertList_getItem, SummarizedPhysicoChemicalAlertList_getCount, SummarizedPhysicoChemicalAlertList_release)
        {
        }

        internal override SummarizedPhysicoChemicalAlert GetInstance(int value)
        {
            // Native int cast to SummarizedPhysicoChemicalAlert.
            return (SummarizedPhysicoChemicalAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedPosologyAlert values, int-based.
    /// </summary>
    public class SummarizedPosologyAlertList : AbstractDalverexListE<SummarizedPosologyAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedPosologyAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedPosologyAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedPosologyAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedPosologyAlertList_ exports.
        /// </summary>
        internal SummarizedPosologyAlertList(IntPtr pointer)
            : base(pointer, SummarizedPosologyAlertList_getItem, SummarizedPosologyAlertList_getCount, SummarizedPosologyAlertList_release)
        {
        }

        internal override SummarizedPosologyAlert GetInstance(int value)
        {
            // Native int cast to SummarizedPosologyAlert.
            return (SummarizedPosologyAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedPrecautionAlert values, int-based.
    /// </summary>
    public class SummarizedPrecautionAlertList : AbstractDalverexListE<SummarizedPrecautionAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedPrecautionAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedPrecautionAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedPrecautionAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedPrecautionAlertList_ exports.
        /// </summary>
        internal SummarizedPrecautionAlertList(IntPtr pointer)
            : base(pointer, SummarizedPrecautionAlertList_getItem, SummarizedPrecautionAlertList_getCount, SummarizedPrecautionAlertList_release)
        {
        }

        internal override SummarizedPrecautionAlert GetInstance(int value)
        {
            // Native int cast to SummarizedPrecautionAlert.
            return (SummarizedPrecautionAlert)value;
        }

    }

    /// <summary>
    /// List of SummarizedRedundantInteractionAlert values, int-based.
    /// </summary>
    public class SummarizedRedundantInteractionAlertList : AbstractDalverexListE<SummarizedRedundantInteractionAlert>
    {
        [DllImport("dorroro.dll")]
        static extern int SummarizedRedundantInteractionAlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int SummarizedRedundantInteractionAlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void SummarizedRedundantInteractionAlertList_release(IntPtr list);

        /// <summary>
        /// Binds the SummarizedRedundantInteractionAlertList_ exports.
        /// </summary>
        internal SummarizedRedundantInteractionAlertList(IntPtr pointer)
            : base(pointer, SummarizedRedundantInteractionAlertList_getItem, SummarizedRedundantInteractionAlertList_getCount, SummarizedRedundantInteractionAlertList_release)
        {
        }

        internal override SummarizedRedundantInteractionAlert GetInstance(int value)
        {
            // Native int cast to SummarizedRedundantInteractionAlert.
            return (SummarizedRedundantInteractionAlert)value;
        }

    }

    /// <summary>
    /// List of ProductLineType values from the DLL.
    /// </summary>
    public class ProductLineTypeList : AbstractDalverexListE<ProductLineType>
    {
        [DllImport("dorroro.dll")]
        static extern int ProductLineTypeList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int ProductLineTypeList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void ProductLineTypeList_release(IntPtr list);

        /// <summary>
        /// Binds the ProductLineTypeList_ exports.
        /// </summary>
        internal ProductLineTypeList(IntPtr pointer)
            : base(pointer, ProductLineTypeList_getItem, ProductLineTypeList_getCount, ProductLineTypeList_release)
        {
        }

        internal override ProductLineType GetInstance(int value)
        {
            // Native int cast to ProductLineType.
            return (ProductLineType)value;
        }

    }

    /// <summary>
    /// List of LicencingStatus values from the DLL.
    /// </summary>
    public class LicencingStatusList : AbstractDalverexListE<LicencingStatus>
    {
        [DllImport("dorroro.dll")]
        static extern int LicencingStatusList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        static extern int LicencingStatusList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        static extern void LicencingStatusList_release(IntPtr list);

        /// <summary>
        /// Binds the LicencingStatusList_ exports.
        /// </summary>
        internal LicencingStatusList(IntPtr pointer)
            : base(pointer, LicencingStatusList_getItem, LicencingStatusList_getCount, LicencingStatusList_release)
        {
        }

        internal override LicencingStatus GetInstance(int value)
        {
            // Native int cast to LicencingStatus.
            return (LicencingStatus)value;
        }

    }

    /// <summary>
    /// Managed handle to one native Ephmra record. Every property reads live from the DLL through
    /// _pointer, so nothing is cached on the managed side.
    /// </summary>
    public class Ephmra : DalverexBean
    {
        /// <summary>
        /// Returns a pointer to a native character string, which Code reads as ANSI.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Ephmra_getCode(IntPtr instance);
        /// <summary>
        /// An Int32 return is blittable, so the value crosses unchanged.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern Int32 Ephmra_getId(IntPtr instance);
        /// <summary>
        /// Same string convention as Ephmra_getCode.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Ephmra_getName(IntPtr instance);

        /// <summary>
        /// Frees the native record behind the pointer it is given. Dispose and the finalizer are
        /// its only callers here.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern void Ephmra_release(IntPtr list);

        /// <summary>
        /// Takes ownership of the item pointer for release purposes, since both Dispose and the
        /// finalizer pass it to Ephmra_release.
        /// </summary>
        internal Ephmra(IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Runs on the finalizer thread if Dispose was never called. The zero check skips release
        /// once Dispose has cleared the pointer.
        /// </summary>
        ~Ephmra() { if (_pointer != IntPtr.Zero) Ephmra_release(_pointer); }
        /// <summary>
        /// Releases the native record now instead of waiting for garbage collection. Properties
        /// read through _pointer, so use them only before this call.
        /// </summary>
        public void Dispose()
        {
            Ephmra_release(_pointer);
            // Zeroing is what keeps the finalizer from releasing a second time.
            // GC.SuppressFinalize is not called, so the finalizer still runs and only does the
            // check.
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Each read makes a native call and copies the characters into a new managed string. A
        /// zero pointer from the DLL gives null.
        /// </summary>
        public string Code { get { return Marshal.PtrToStringAnsi(Ephmra_getCode(_pointer)); } }
        /// <summary>
        /// Fetched on every access. Nothing is stored in the wrapper.
        /// </summary>
        public Int32 Id { get { return Ephmra_getId(_pointer); } }
        /// <summary>
        /// Like Code, the string is copied on each read, and nothing here frees the native string.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(Ephmra_getName(_pointer)); } }
    }

    /// <summary>
    /// Unlike the int-based lists above, items arrive as native pointers and each one becomes an
    /// Ephmra object.
    /// </summary>
    public class EphmraList : AbstractDalverexList<Ephmra>
    {
        /// <summary>
        /// The returned IntPtr is the item's own native handle, which GetInstance wraps.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern IntPtr EphmraList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int EphmraList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void EphmraList_release(IntPtr list);

        /// <summary>
        /// Binds the EphmraList_ exports to this list pointer through the base.
        /// </summary>
        internal EphmraList(IntPtr pointer)
            : base(pointer,
            EphmraList_getItem,
            EphmraList_getCount,
            EphmraList_release)
        {
        }

        /// <summary>
        /// Builds a new Ephmra for every pointer it receives. Reading the same index twice gives
        /// two distinct objects wrapping the same native pointer, and each passes it to
        /// Ephmra_release on Dispose or finalization.
        /// </summary>
        internal override Ephmra GetInstance(IntPtr value)
        {
            return new Ephmra(value);
        }
    }
}
