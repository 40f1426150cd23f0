using System.Linq;
using CKR = cryptoki.Internal.CKR;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace cryptoki
{
  /// <summary>
  /// Lecteur du module PKCS#11, désigné par son identifiant de slot.
  /// </summary>
  public class Slot
  {
    internal readonly ISlot Pkcs11Slot;

    public Slot(Cryptoki cryptoki, uint slotId)
    {
      this.Pkcs11Slot = cryptoki.Library.GetSlotList(SlotsType.WithOrWithoutTokenPresent).FirstOrDefault(s => s.SlotId == slotId);
      if (this.Pkcs11Slot == null)
        throw new TokenException(CKR.CKR_SLOT_ID_INVALID);
    }

    internal Slot(Cryptoki cryptoki, ISlot slot)
    {
      this.Pkcs11Slot = slot;
    }

    public uint SlotId
    {
      get { return (uint) this.Pkcs11Slot.SlotId; }
    }

    public string Description
    {
      get { return this.Pkcs11Slot.GetSlotInfo().SlotDescription.Trim(); }
    }

    public string TokenLabel
    {
      get { return this.Pkcs11Slot.GetTokenInfo().Label.Trim(); }
    }

    /// <summary>
    /// Une carte absente ou un lecteur en erreur lève TokenException avec le code du module.
    /// </summary>
    public Session OpenSession(Session.SessionFlag flag)
    {
      try
      {
        return new Session(this.Pkcs11Slot.OpenSession(flag == Session.SessionFlag.ReadOnly ? SessionType.ReadOnly : SessionType.ReadWrite));
      }
      catch (Pkcs11Exception ex)
      {
        throw new TokenException((CKR) (uint) ex.RV);
      }
    }
  }
}
