/*
 * Exception that carries a CKR error code and uses its ToString text as the message. The
 * parameterless constructor leaves ErrorCode at default(CKR).
 */
namespace cryptoki
{
  public class TokenException : System.Exception
  {
    private cryptoki.Internal.CKR errorCode;

    public TokenException()
    {
    }

    public TokenException(cryptoki.Internal.CKR errorCode)
            : base(errorCode.ToString())
    {
      this.errorCode = errorCode;
    }

    public cryptoki.Internal.CKR ErrorCode
    {
      get
      {
        return this.errorCode;
      }
    }
  }
}
