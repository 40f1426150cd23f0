using System;
using System.Collections.Generic;
using System.Linq;
using Bravizo.Utils;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace cryptoki
{
  /// <summary>
  /// Module PKCS#11 de la carte CPS, chargé une fois pour tout le processus depuis le chemin que
  /// nomme la clé Pkcs11Library de la section [CPS] du fichier de configuration.
  /// </summary>
  public sealed class Cryptoki
  {
    private static readonly Lazy<Cryptoki> lazy = new Lazy<Cryptoki>(() => new Cryptoki(Ini.GetString(LanroBex.Context.ConfigIniFile, "CPS", "Pkcs11Library", string.Empty)));

    public static Cryptoki Instance
    {
      get { return lazy.Value; }
    }

    internal readonly Pkcs11InteropFactories Factories = new Pkcs11InteropFactories();
    internal readonly IPkcs11Library Library;

    private Cryptoki(string libraryPath)
    {
      if (string.IsNullOrEmpty(libraryPath))
        throw new TokenException(cryptoki.Internal.CKR.CKR_CRYPTOKI_NOT_INITIALIZED);
      this.Library = this.Factories.Pkcs11LibraryFactory.LoadPkcs11Library(this.Factories, libraryPath, AppType.MultiThreaded);
    }

    /// <summary>
    /// Lecteurs du module, ceux qui portent une carte seulement si tokenPresent.
    /// </summary>
    public List<Slot> GetSlots(bool tokenPresent)
    {
      return this.Library.GetSlotList(tokenPresent ? SlotsType.WithTokenPresent : SlotsType.WithOrWithoutTokenPresent)
        .Select(s => new Slot(this, s)).ToList();
    }
  }
}
