namespace cryptoki
{
  /// <summary>
  /// Objet du jeton désigné par son handle PKCS#11.
  /// </summary>
  public class CryptokiObject
  {
    public CryptokiObject(uint handle)
    {
      this.Handle = handle;
    }

    public uint Handle { get; }
  }
}
