/*
 * Wraps a uint object handle as a key by passing it to CryptokiObject.
 */
namespace cryptoki
{
  public class CryptokiKey : CryptokiObject
  {
    public CryptokiKey(uint handle)
      : base(handle)
    {
    }
  }
}
