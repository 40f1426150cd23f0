/*
 * Fills a practitioner's card-profile fields from a tag-length-value record and maps the stored
 * card type to a TypeCPX value. The card type and profession code keep only the first byte of
 * their entry, as decimal text. Identifiers and names are decoded as strings.
 */
using System.Text;

namespace cryptoki
{
  public class CPS3_InfosPS
  {
    public string TypeCarte;
    public string IdNatPS;
    public string CodeProfession;
    public string CodeProfession_PF;
    public string NomExerc;
    public string Spec_Ord_RPPS;

    /// <summary>
    /// Accepts both one- and two-digit spellings of 0–3. Any other value falls back to CPS.
    /// </summary>
    public TypeCPX TypeCPX
    {
      get
      {
        if (this.TypeCarte.In<string>("0", "00"))
          return TypeCPX.CPS;
        if (this.TypeCarte.In<string>("1", "01"))
          return TypeCPX.CPF;
        if (this.TypeCarte.In<string>("2", "02"))
          return TypeCPX.CPE;
        if (this.TypeCarte.In<string>("3", "03"))
          return TypeCPX.CPA;
        return TypeCPX.CPS;
      }
    }

    internal void loadFromBytes(byte[] value)
    {
      int num1 = (int) value[1] + 2;
      int index = 2;
      while (index < num1)
      {
        int num2 = 1;
        int tag = (int) value[index];
        if (tag >= 128 && tag <= 133)
        {
          ++index;
          num2 = (int) value[index];
          ++index;
        }
        switch (tag)
        {
          case 128:
            // Decimal text without padding: byte 2 gives "2", which TypeCPX maps to CPE.
            this.TypeCarte = value.ExtractBytesBetweenTwoIndex(index, index + num2)[0].ToString();
            break;
          case 129:
            this.IdNatPS = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 130:
            this.CodeProfession = num2 == 0 ? string.Empty : value.ExtractBytesBetweenTwoIndex(index, index + num2)[0].ToString();
            // A byte's decimal text always has at least one digit, so only a zero-length entry
            // gives an empty string here. That case becomes "SECRETARIAT_MEDICAL".
            if (this.CodeProfession.Length == 0)
              this.CodeProfession = "SECRETARIAT_MEDICAL";
            break;
          case 131:
            this.CodeProfession_PF = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 132:
            this.NomExerc = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 133:
            this.Spec_Ord_RPPS = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
        }
        index += num2;
      }
    }
  }
}
