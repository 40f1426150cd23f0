/*
 * Wraps native objects from dorroro.dll as managed classes. Each bean class keeps a native handle
 * in the _pointer field it inherits from DalverexBean, and each property calls an exported getter
 * with that handle. Strings are copied out as ANSI text and one-byte flags become bools.
 * Single-object fields become new wrappers, or null for a zero pointer, while collection fields
 * become list wrappers. Each ...List class derives from AbstractDalverexList, passes it the native
 * item, count and release functions, and overrides GetInstance to wrap one item pointer in the
 * matching bean. Native memory is released by Dispose, which then zeroes the handle, or by the
 * finalizer, which skips a zeroed handle.
 */
namespace DorroRo.Domain;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps no managed copies of its data, so every property read calls into dorroro.dll with the
/// current _pointer and returns what the native object holds at that moment. After Dispose, a read
/// passes IntPtr.Zero to the native getter.
/// </summary>
public class CommonNameGroup : DalverexBean
{
    /// <summary>
    /// Internal, so only code in this assembly can wrap a raw pointer, such as the GetInstance
    /// overrides and the object getters below. The new wrapper takes that pointer as the one it
    /// later releases.
    /// </summary>
    internal CommonNameGroup(IntPtr pointer) : base(pointer)
    {
    }

    /// <summary>
    /// Runs when the wrapper is collected. The zero check skips a handle that Dispose has already
    /// released and cleared.
    /// </summary>
    ~CommonNameGroup()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroup_release(_pointer);
        }
    }
    /// <summary>
    /// Releases the native object at once, then clears the handle so that the finalizer's zero
    /// check later finds nothing to release.
    /// </summary>
    public void Dispose()
    {
        CommonNameGroup_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    /// <summary>
    /// Each import here binds by export name with default P/Invoke settings. The instance argument
    /// is always the handle held in _pointer.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroup_getDivisibilityValue(IntPtr instance);

    public int DivisibilityValue { get { return CommonNameGroup_getDivisibilityValue(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroup_getId(IntPtr instance);

    public int Id { get { return CommonNameGroup_getId(_pointer); } }

    /// <summary>
    /// The 32-bit float is returned by value. MaxUcdRangePrice and MinUcdRangePrice are fetched by
    /// separate native calls, so reading both does not take them from one snapshot.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern float CommonNameGroup_getMaxUcdRangePrice(IntPtr instance);

    public float MaxUcdRangePrice { get { return CommonNameGroup_getMaxUcdRangePrice(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroup_getMedicaBaseCode(IntPtr instance);

    /// <summary>
    /// PtrToStringAnsi copies the zero-terminated native text into a new managed string, and gives
    /// null when the native getter returns IntPtr.Zero. The native buffer is not freed here.
    /// </summary>
    public string MedicaBaseCode { get { return Marshal.PtrToStringAnsi(CommonNameGroup_getMedicaBaseCode(_pointer)); } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroup_getMedicaBaseName(IntPtr instance);

    public string MedicaBaseName { get { return Marshal.PtrToStringAnsi(CommonNameGroup_getMedicaBaseName(_pointer)); } }

    [DllImport("dorroro.dll")]
    internal static extern float CommonNameGroup_getMinUcdRangePrice(IntPtr instance);

    public float MinUcdRangePrice { get { return CommonNameGroup_getMinUcdRangePrice(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroup_getName(IntPtr instance);

    public string Name { get { return Marshal.PtrToStringAnsi(CommonNameGroup_getName(_pointer)); } }

    /// <summary>
    /// Under DllImport's default ANSI character set, this char return is read from a single native
    /// byte.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroup_getNotHomogeneousByInteractions(IntPtr instance);

    /// <summary>
    /// Any nonzero byte counts as true: 0 gives false, while 1 or 255 give true.
    /// </summary>
    public bool NotHomogeneousByInteractions { get { return CommonNameGroup_getNotHomogeneousByInteractions(_pointer) > '\0'; } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroup_getPublicName(IntPtr instance);

    public string PublicName { get { return Marshal.PtrToStringAnsi(CommonNameGroup_getPublicName(_pointer)); } }

    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroup_getRegulatoryGenericPrescription(IntPtr instance);

    /// <summary>
    /// Decoded with the same nonzero-is-true rule as NotHomogeneousByInteractions.
    /// </summary>
    public bool RegulatoryGenericPrescription { get { return CommonNameGroup_getRegulatoryGenericPrescription(_pointer) > '\0'; } }

    /// <summary>
    /// Called by both Dispose and the finalizer with this group's own handle. Wrappers created by
    /// the CommonNameGroup getters in the couple and composition classes also end up here.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroup_release(IntPtr list);
}

/// <summary>
/// The three imports are passed as method groups, which C# converts to the delegate parameter types
/// that the base constructor declares.
/// </summary>
public class CommonNameGroupList : AbstractDalverexList<CommonNameGroup>
{
    internal CommonNameGroupList(IntPtr pointer) : base(pointer, CommonNameGroupList_getItem, CommonNameGroupList_getCount, CommonNameGroupList_release)
    {
    }

    /// <summary>
    /// Wraps one item pointer in a new CommonNameGroup without a zero check. Every call yields a
    /// distinct wrapper, which passes its pointer to CommonNameGroup_release once it is disposed or
    /// collected.
    /// </summary>
    internal override CommonNameGroup GetInstance(IntPtr value)
    {
        return new CommonNameGroup(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupList_release(IntPtr list);
}

/// <summary>
/// Gathers up to three Allergy references, a CommonNameGroup, a Molecule and a SubstanceType. Each
/// object field is read through its own native getter and may be absent.
/// </summary>
public class CommonNameGroupAllergyCouple : DalverexBean
{
    internal CommonNameGroupAllergyCouple(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupAllergyCouple()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupAllergyCouple_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupAllergyCouple_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouple_getAllergy(IntPtr instance);


    /// <summary>
    /// Returns null when the native getter gives IntPtr.Zero. Otherwise every read builds a new
    /// Allergy wrapper, so two reads give two distinct managed objects even when the native pointer
    /// is the same.
    /// </summary>
    public Allergy Allergy
    {
        get
        {
            IntPtr p = CommonNameGroupAllergyCouple_getAllergy(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new Allergy(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouple_getAllergyLinked(IntPtr instance);


    /// <summary>
    /// Uses the same null-on-zero rule as Allergy, so each of the three allergy properties needs
    /// its own null check.
    /// </summary>
    public Allergy AllergyLinked
    {
        get
        {
            IntPtr p = CommonNameGroupAllergyCouple_getAllergyLinked(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new Allergy(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouple_getAllergyPatient(IntPtr instance);


    public Allergy AllergyPatient
    {
        get
        {
            IntPtr p = CommonNameGroupAllergyCouple_getAllergyPatient(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new Allergy(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouple_getCommonNameGroup(IntPtr instance);


    /// <summary>
    /// The group wrapper made here is governed by CommonNameGroup's finalizer and Dispose. Either
    /// one passes this pointer to CommonNameGroup_release, not to this couple's release function.
    /// </summary>
    public CommonNameGroup CommonNameGroup
    {
        get
        {
            IntPtr p = CommonNameGroupAllergyCouple_getCommonNameGroup(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new CommonNameGroup(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouple_getMolecule(IntPtr instance);


    /// <summary>
    /// A Molecule wrapper is built only for a nonzero pointer; otherwise the result is null.
    /// </summary>
    public Molecule Molecule
    {
        get
        {
            IntPtr p = CommonNameGroupAllergyCouple_getMolecule(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new Molecule(p);
            };
            return null;
        }
    }

    /// <summary>
    /// The enum crosses as its underlying integer with no translation, so native values map to
    /// SubstanceType members by number. A number with no named member still arrives as a
    /// SubstanceType value.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern SubstanceType CommonNameGroupAllergyCouple_getType(IntPtr instance);

    public SubstanceType Type { get { return CommonNameGroupAllergyCouple_getType(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyCouple_release(IntPtr list);
}

public class CommonNameGroupAllergyCoupleList : AbstractDalverexList<CommonNameGroupAllergyCouple>
{
    internal CommonNameGroupAllergyCoupleList(IntPtr pointer) : base(pointer, CommonNameGroupAllergyCoupleList_getItem, CommonNameGroupAllergyCoupleList_getCount, CommonNameGroupAllergyCoupleList_release)
    {
    }

    internal override CommonNameGroupAllergyCouple GetInstance(IntPtr value)
    {
        return new CommonNameGroupAllergyCouple(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCoupleList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupAllergyCoupleList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyCoupleList_release(IntPtr list);
}

/// <summary>
/// Holds three lists of couples. Each list property asks native code for a list handle on every
/// read, so the object nests as list, then Couples, then CoupleList, then Couple.
/// </summary>
public class CommonNameGroupAllergyCouples : DalverexBean
{
    internal CommonNameGroupAllergyCouples(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupAllergyCouples()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupAllergyCouples_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupAllergyCouples_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouples_getActiveExcipientAllergyAlerts(IntPtr instance);


    /// <summary>
    /// Unlike the single-object getters, this one makes no zero check. Whatever handle comes back,
    /// IntPtr.Zero included, goes straight into a new list wrapper, and reading it in a loop costs
    /// one native call and one wrapper per read.
    /// </summary>
    public CommonNameGroupAllergyCoupleList ActiveExcipientAllergyAlerts
    {
        get
        {
            return new CommonNameGroupAllergyCoupleList(CommonNameGroupAllergyCouples_getActiveExcipientAllergyAlerts(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouples_getActivePrincipleAllergyAlerts(IntPtr instance);


    /// <summary>
    /// Follows the same fresh-wrapper, no-zero-check pattern as ActiveExcipientAllergyAlerts.
    /// </summary>
    public CommonNameGroupAllergyCoupleList ActivePrincipleAllergyAlerts
    {
        get
        {
            return new CommonNameGroupAllergyCoupleList(CommonNameGroupAllergyCouples_getActivePrincipleAllergyAlerts(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouples_getOthersExcipientAllergyAlerts(IntPtr instance);


    /// <summary>
    /// Also creates a new CommonNameGroupAllergyCoupleList on each read.
    /// </summary>
    public CommonNameGroupAllergyCoupleList OthersExcipientAllergyAlerts
    {
        get
        {
            return new CommonNameGroupAllergyCoupleList(CommonNameGroupAllergyCouples_getOthersExcipientAllergyAlerts(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyCouples_release(IntPtr list);
}

public class CommonNameGroupAllergyCouplesList : AbstractDalverexList<CommonNameGroupAllergyCouples>
{
    /// <summary>
    /// GetInstance turns each item pointer into a CommonNameGroupAllergyCouples, whose finalizer
    /// later releases it through CommonNameGroupAllergyCouples_release.
    /// </summary>
    internal CommonNameGroupAllergyCouplesList(IntPtr pointer) : base(pointer, CommonNameGroupAllergyCouplesList_getItem, CommonNameGroupAllergyCouplesList_getCount, CommonNameGroupAllergyCouplesList_release)
    {
    }

    internal override CommonNameGroupAllergyCouples GetInstance(IntPtr value)
    {
        return new CommonNameGroupAllergyCouples(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyCouplesList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupAllergyCouplesList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyCouplesList_release(IntPtr list);
}

/// <summary>
/// Pairs an AllergyList with a homogeneity flag. Each is read by its own native call.
/// </summary>
public class CommonNameGroupAllergyList : DalverexBean
{
    internal CommonNameGroupAllergyList(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupAllergyList()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupAllergyList_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupAllergyList_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyList_getAllergies(IntPtr instance);


    public AllergyList Allergies
    {
        get
        {
            // Builds an AllergyList from the returned handle with no zero check.
            return new AllergyList(CommonNameGroupAllergyList_getAllergies(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroupAllergyList_isHomogeneous(IntPtr instance);

    /// <summary>
    /// Nonzero byte is true, zero is false.
    /// </summary>
    public bool Homogeneous { get { return CommonNameGroupAllergyList_isHomogeneous(_pointer) > '\0'; } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyList_release(IntPtr list);
}

public class CommonNameGroupAllergyListList : AbstractDalverexList<CommonNameGroupAllergyList>
{
    internal CommonNameGroupAllergyListList(IntPtr pointer) : base(pointer, CommonNameGroupAllergyListList_getItem, CommonNameGroupAllergyListList_getCount, CommonNameGroupAllergyListList_release)
    {
    }

    internal override CommonNameGroupAllergyList GetInstance(IntPtr value)
    {
        return new CommonNameGroupAllergyList(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupAllergyListList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupAllergyListList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupAllergyListList_release(IntPtr list);
}

/// <summary>
/// Links a CommonNameGroup and a Molecule with an id and a per-volume amount. The unit of that
/// amount is exposed both as an object and as text.
/// </summary>
public class CommonNameGroupComposition : DalverexBean
{
    internal CommonNameGroupComposition(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupComposition()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupComposition_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupComposition_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupComposition_getCommonNameGroup(IntPtr instance);


    public CommonNameGroup CommonNameGroup
    {
        get
        {
            // A zero pointer gives null. Any other pointer gets a fresh CommonNameGroup wrapper
            // that releases it when disposed or collected.
            IntPtr p = CommonNameGroupComposition_getCommonNameGroup(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new CommonNameGroup(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupComposition_getId(IntPtr instance);

    public int Id { get { return CommonNameGroupComposition_getId(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupComposition_getMolecule(IntPtr instance);


    public Molecule Molecule
    {
        get
        {
            IntPtr p = CommonNameGroupComposition_getMolecule(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new Molecule(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern float CommonNameGroupComposition_getPerVolume(IntPtr instance);

    /// <summary>
    /// The float is returned by value. Its unit comes from PerVolumePosologyUnit or PerVolumeUnit
    /// below, and each of those is fetched separately.
    /// </summary>
    public float PerVolume { get { return CommonNameGroupComposition_getPerVolume(_pointer); } }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupComposition_getPerVolumePosologyUnit(IntPtr instance);


    /// <summary>
    /// Null when the native getter returns IntPtr.Zero; otherwise a new PosologyUnit is built on
    /// every read.
    /// </summary>
    public PosologyUnit PerVolumePosologyUnit
    {
        get
        {
            IntPtr p = CommonNameGroupComposition_getPerVolumePosologyUnit(_pointer);;
            if (p != IntPtr.Zero)
            {
                return new PosologyUnit(p);
            };
            return null;
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupComposition_getPerVolumeUnit(IntPtr instance);

    /// <summary>
    /// The text form of the unit, copied as ANSI. It is null when the native pointer is zero.
    /// </summary>
    public string PerVolumeUnit { get { return Marshal.PtrToStringAnsi(CommonNameGroupComposition_getPerVolumeUnit(_pointer)); } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupComposition_release(IntPtr list);
}

public class CommonNameGroupCompositionList : AbstractDalverexList<CommonNameGroupComposition>
{
    internal CommonNameGroupCompositionList(IntPtr pointer) : base(pointer, CommonNameGroupCompositionList_getItem, CommonNameGroupCompositionList_getCount, CommonNameGroupCompositionList_release)
    {
    }

    internal override CommonNameGroupComposition GetInstance(IntPtr value)
    {
        return new CommonNameGroupComposition(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupCompositionList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupCompositionList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupCompositionList_release(IntPtr list);
}

/// <summary>
/// Has the same shape as CommonNameGroupContraIndicationList, a tuple list plus a Homogeneous flag,
/// but its items are ContraIndicationTypeCim10Tuple entries.
/// </summary>
public class CommonNameGroupContraIndicationCim10List : DalverexBean
{
    internal CommonNameGroupContraIndicationCim10List(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupContraIndicationCim10List()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupContraIndicationCim10List_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupContraIndicationCim10List_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationCim10List_getContraIndications(IntPtr instance);


    public ContraIndicationTypeCim10TupleList ContraIndications
    {
        get
        {
            // Wraps the returned handle directly, so every read makes a new tuple-list wrapper.
            return new ContraIndicationTypeCim10TupleList(CommonNameGroupContraIndicationCim10List_getContraIndications(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroupContraIndicationCim10List_isHomogeneous(IntPtr instance);

    /// <summary>
    /// Homogeneous is true for any nonzero byte from the native call.
    /// </summary>
    public bool Homogeneous { get { return CommonNameGroupContraIndicationCim10List_isHomogeneous(_pointer) > '\0'; } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationCim10List_release(IntPtr list);
}

public class CommonNameGroupContraIndicationCim10ListList : AbstractDalverexList<CommonNameGroupContraIndicationCim10List>
{
    internal CommonNameGroupContraIndicationCim10ListList(IntPtr pointer) : base(pointer, CommonNameGroupContraIndicationCim10ListList_getItem, CommonNameGroupContraIndicationCim10ListList_getCount, CommonNameGroupContraIndicationCim10ListList_release)
    {
    }

    internal override CommonNameGroupContraIndicationCim10List GetInstance(IntPtr value)
    {
        return new CommonNameGroupContraIndicationCim10List(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationCim10ListList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupContraIndicationCim10ListList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationCim10ListList_release(IntPtr list);
}

/// <summary>
/// Besides the tuple list and flag, this variant also exposes a MessageList read through its own
/// native getter.
/// </summary>
public class CommonNameGroupContraIndicationEppList : DalverexBean
{
    internal CommonNameGroupContraIndicationEppList(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupContraIndicationEppList()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupContraIndicationEppList_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupContraIndicationEppList_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationEppList_getContraIndications(IntPtr instance);


    public ContraIndicationTypeEppTupleList ContraIndications
    {
        get
        {
            // No zero check; the handle goes straight into a new ContraIndicationTypeEppTupleList.
            return new ContraIndicationTypeEppTupleList(CommonNameGroupContraIndicationEppList_getContraIndications(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationEppList_getMessages(IntPtr instance);


    public MessageList Messages
    {
        get
        {
            // Every read of Messages calls native code again and wraps the result in a new
            // MessageList.
            return new MessageList(CommonNameGroupContraIndicationEppList_getMessages(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroupContraIndicationEppList_isHomogeneous(IntPtr instance);

    /// <summary>
    /// Decoded from a single byte: 0 is false, anything else is true.
    /// </summary>
    public bool Homogeneous { get { return CommonNameGroupContraIndicationEppList_isHomogeneous(_pointer) > '\0'; } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationEppList_release(IntPtr list);
}

public class CommonNameGroupContraIndicationEppListList : AbstractDalverexList<CommonNameGroupContraIndicationEppList>
{
    /// <summary>
    /// The base receives this class's item, count and release imports, and GetInstance wraps each
    /// item pointer in a CommonNameGroupContraIndicationEppList.
    /// </summary>
    internal CommonNameGroupContraIndicationEppListList(IntPtr pointer) : base(pointer, CommonNameGroupContraIndicationEppListList_getItem, CommonNameGroupContraIndicationEppListList_getCount, CommonNameGroupContraIndicationEppListList_release)
    {
    }

    internal override CommonNameGroupContraIndicationEppList GetInstance(IntPtr value)
    {
        return new CommonNameGroupContraIndicationEppList(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationEppListList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupContraIndicationEppListList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationEppListList_release(IntPtr list);
}

/// <summary>
/// Variant whose contra-indications are a ContraIndicationTypeCoupleList, with the same homogeneity
/// flag as the other contra-indication lists.
/// </summary>
public class CommonNameGroupContraIndicationList : DalverexBean
{
    internal CommonNameGroupContraIndicationList(IntPtr pointer) : base(pointer)
    {
    }

    ~CommonNameGroupContraIndicationList()
    {
        if (_pointer != IntPtr.Zero)
        {
            CommonNameGroupContraIndicationList_release(_pointer);
        }
    }
    public void Dispose()
    {
        CommonNameGroupContraIndicationList_release(_pointer);
        _pointer = IntPtr.Zero;
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationList_getContraIndications(IntPtr instance);


    public ContraIndicationTypeCoupleList ContraIndications
    {
        get
        {
            // Creates a new couple-list wrapper on every read, with no zero check on the handle.
            return new ContraIndicationTypeCoupleList(CommonNameGroupContraIndicationList_getContraIndications(_pointer));
        }
    }

    [DllImport("dorroro.dll")]
    internal static extern char CommonNameGroupContraIndicationList_isHomogeneous(IntPtr instance);

    /// <summary>
    /// The nonzero-byte rule turns the native char into a bool.
    /// </summary>
    public bool Homogeneous { get { return CommonNameGroupContraIndicationList_isHomogeneous(_pointer) > '\0'; } }

    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationList_release(IntPtr list);
}

public class CommonNameGroupContraIndicationListList : AbstractDalverexList<CommonNameGroupContraIndicationList>
{
    /// <summary>
    /// Completes the list-of-lists pattern for this variant: the three imports go to the base, and
    /// GetInstance wraps each item pointer without checking for zero.
    /// </summary>
    internal CommonNameGroupContraIndicationListList(IntPtr pointer) : base(pointer, CommonNameGroupContraIndicationListList_getItem, CommonNameGroupContraIndicationListList_getCount, CommonNameGroupContraIndicationListList_release)
    {
    }

    internal override CommonNameGroupContraIndicationList GetInstance(IntPtr value)
    {
        return new CommonNameGroupContraIndicationList(value);
    }
    [DllImport("dorroro.dll")]
    internal static extern IntPtr CommonNameGroupContraIndicationListList_getItem(IntPtr list, int index);

    [DllImport("dorroro.dll")]
    internal static extern int CommonNameGroupContraIndicationListList_getCount(IntPtr list);
    [DllImport("dorroro.dll")]
    internal static extern void CommonNameGroupContraIndicationListList_release(IntPtr list);
}
