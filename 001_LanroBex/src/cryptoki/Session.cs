/*
 * Wraps one open PKCS#11 session on the card. Login and Close pass straight through to the module,
 * while the holder properties parse card data objects into CPS3 records. Every read goes through
 * ReadDataObjects, which fetches all data objects in one search and caches them, so the card is
 * queried once per Session. Each property also caches its own result, so later changes on the card
 * are only seen by a new Session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using cryptoki.Internal;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Net.Pkcs11Interop.HighLevelAPI.Factories;

namespace cryptoki
{
  /// <summary>
  /// Session ouverte sur la carte CPS. Les données du porteur sont lues dans les objets données
  /// (CKO_DATA) de la carte, selon leur libellé : CPS_ID_CARD, CPS_INFO_PS, les situations
  /// d'exercice CPS_ACTIVITY_nn_PS et les situations de facturation CPS_SIT_FACT_nn (nn dans
  /// l'ordre des situations). Elles sont lues à la première demande puis gardées.
  /// </summary>
  public class Session
  {
    public enum SessionFlag { ReadOnly, ReadWrite }

    /// <summary>
    /// Each member takes its number from CK_USER_TYPE, so Login can cast it through uint to the
    /// library's CKU.
    /// </summary>
    public enum UserType : uint
    {
      SO = CK_USER_TYPE.CKU_SO,
      User = CK_USER_TYPE.CKU_USER,
      ContextSpecific = CK_USER_TYPE.CKU_CONTEXT_SPECIFIC
    }

    public const string LabelIdCard = "CPS_ID_CARD";
    public const string LabelInfosPS = "CPS_INFO_PS";
    public const string LabelActivityPrefix = "CPS_ACTIVITY_";
    public const string LabelSitFacturationPrefix = "CPS_SIT_FACT_";

    /// <summary>
    /// Slot.OpenSession builds this wrapper around it; Close ends it but leaves the cached data in
    /// place.
    /// </summary>
    internal readonly ISession Pkcs11Session;
    /// <summary>
    /// Map from label to value, filled once by ReadDataObjects; null means the card has not been
    /// read yet.
    /// </summary>
    private Dictionary<string, byte[]> dataObjects;
    private CPS3_IdCard idCard;
    private CPS3_InfosPS infosPS;
    private List<CPS3_Activity_PS> situationsPS;
    private List<CPS3_SitFacturation> situationsFacturation;

    internal Session(ISession session)
    {
      this.Pkcs11Session = session;
    }

    /// <summary>
    /// Un PIN refusé rend le code du module (CKR_PIN_INCORRECT, CKR_PIN_LOCKED...) sans lever
    /// d'exception.
    /// </summary>
    public CK_RV Login(UserType userType, string pin)
    {
      try
      {
        // Only Pkcs11Exception is turned into a code; any other exception from the library reaches
        // the caller.
        this.Pkcs11Session.Login((CKU) (uint) userType, pin);
        return CK_RV.CKR_OK;
      }
      catch (Pkcs11Exception ex)
      {
        return (CK_RV) (uint) ex.RV;
      }
    }

    public void Close()
    {
      this.Pkcs11Session.CloseSession();
    }

    public CPS3_IdCard IdCard
    {
      get
      {
        // A missing CPS_ID_CARD object still caches an empty record, so callers never get null.
        if (this.idCard == null)
        {
          CPS3_IdCard value = new CPS3_IdCard();
          byte[] data = this.DataObject(LabelIdCard);
          if (data != null)
            value.loadFromBytes(data);
          this.idCard = value;
        }
        return this.idCard;
      }
    }

    public CPS3_InfosPS InfosPS
    {
      get
      {
        if (this.infosPS == null)
        {
          CPS3_InfosPS value = new CPS3_InfosPS();
          byte[] data = this.DataObject(LabelInfosPS);
          if (data != null)
            value.loadFromBytes(data);
          this.infosPS = value;
        }
        return this.infosPS;
      }
    }

    public List<CPS3_Activity_PS> SituationsPS
    {
      get
      {
        // The list itself is cached, so a caller that changes it changes what later reads return.
        if (this.situationsPS == null)
          this.situationsPS = this.DataObjects(LabelActivityPrefix).Select(data =>
          {
            CPS3_Activity_PS situation = new CPS3_Activity_PS();
            situation.loadFromBytes(data);
            return situation;
          }).ToList();
        return this.situationsPS;
      }
    }

    public List<CPS3_SitFacturation> SituationsFacturation
    {
      get
      {
        if (this.situationsFacturation == null)
          this.situationsFacturation = this.DataObjects(LabelSitFacturationPrefix).Select(data =>
          {
            CPS3_SitFacturation situation = new CPS3_SitFacturation();
            situation.loadFromBytes(data);
            return situation;
          }).ToList();
        return this.situationsFacturation;
      }
    }

    private byte[] DataObject(string label)
    {
      byte[] value;
      // An unknown label gives null, which the properties treat as no data.
      return this.ReadDataObjects().TryGetValue(label, out value) ? value : null;
    }

    /// <summary>
    /// Values of the objects whose label starts with prefix, in label order; an empty record
    /// (unused situation: length byte 0) is left out.
    /// </summary>
    private IEnumerable<byte[]> DataObjects(string prefix)
    {
      // Prefix test and sort are ordinal, so two-digit labels keep their order (CPS_ACTIVITY_01_PS
      // before CPS_ACTIVITY_10_PS), but an unpadded CPS_ACTIVITY_2_PS would sort after
      // CPS_ACTIVITY_10_PS.
      return this.ReadDataObjects().Where(t => t.Key.StartsWith(prefix, StringComparison.Ordinal))
        .OrderBy(t => t.Key, StringComparer.Ordinal)
        .Select(t => t.Value)
        .Where(v => v != null && v.Length > 2 && v[1] > 0);
    }

    private Dictionary<string, byte[]> ReadDataObjects()
    {
      if (this.dataObjects != null)
        return this.dataObjects;
      Dictionary<string, byte[]> objects = new Dictionary<string, byte[]>();
      IObjectAttributeFactory attributes = Cryptoki.Instance.Factories.ObjectAttributeFactory;
      // One search on class CKO_DATA; the handles it returns are then read one at a time.
      foreach (IObjectHandle handle in this.Pkcs11Session.FindAllObjects(new List<IObjectAttribute> { attributes.Create(CKA.CKA_CLASS, CKO.CKO_DATA) }))
      {
        // Attributes come back in the order asked, so index 0 is the label and index 1 the value.
        List<IObjectAttribute> values = this.Pkcs11Session.GetAttributeValue(handle, new List<CKA> { CKA.CKA_LABEL, CKA.CKA_VALUE });
        string label = values[0].GetValueAsString();
        // Unlabelled objects are skipped, and when two objects share a label the first one found
        // is kept.
        if (!string.IsNullOrEmpty(label) && !objects.ContainsKey(label))
          objects.Add(label, values[1].GetValueAsByteArray());
      }
      this.dataObjects = objects;
      return objects;
    }
  }
}
