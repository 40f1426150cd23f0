/*
 * Reads a billing situation record: a site number, a billing id and two groups of codes held as
 * hex digits. Unlike the other CPS3 parsers, the 0x80 entry resets the loop bound, and parsing
 * ends as soon as the 0x83 entry is read.
 */
namespace cryptoki
{
  public class CPS3_SitFacturation
  {
    public int NoLogSit;
    public string IdFacturation;
    public string CodeSpecialite;
    public string CodeConvention;
    public string CodeZoneTarifaire;
    public string CodeIK;
    public string Agrement1;
    public string Agrement2;
    public string Agrement3;

    public override string ToString()
    {
      return "n° facturation: " + this.IdFacturation;
    }

    public void loadFromBytes(byte[] value)
    {
      int num1 = (int) value[1] + 2;
      int index = 2;
      while (index < num1)
      {
        int num2 = 1;
        int tag = (int) value[index];
        if (tag == 128)
        {
          // The bound becomes the byte before the tag, which is value[1] when the tag opens the
          // record, with no +2 added.
          num1 = (int) value[index - 1];
          ++index;
          num2 = (int) value[index];
          ++index;
        }
        else if (tag >= 129 && tag <= 132)
        {
          ++index;
          num2 = (int) value[index];
          ++index;
        }
        switch (tag)
        {
          case 128:
            this.NoLogSit = (int) value[index];
            break;
          case 129:
            this.IdFacturation = string.Empty;
            foreach (byte num3 in value.ExtractBytesBetweenTwoIndex(index, index + num2))
              this.IdFacturation += string.Format("{0:x2}", (object) num3);
            // Drops the first hex digit: bytes 01 23 45 67 89 give "0123456789", then "123456789".
            this.IdFacturation = this.IdFacturation.Substring(1, this.IdFacturation.Length - 1);
            break;
          case 130:
            string str1 = string.Empty;
            foreach (byte num3 in value.ExtractBytesBetweenTwoIndex(index, index + num2))
              str1 += string.Format("{0:x2}", (object) num3);
            // Splits the hex digits by position: bytes 12 34 56 give specialty "12", convention
            // "3", zone "45" and IK "6". Fewer than three bytes make the indexing throw.
            this.CodeSpecialite = str1[0].ToString() + (object) str1[1];
            this.CodeConvention = str1[2].ToString();
            this.CodeZoneTarifaire = str1[3].ToString() + (object) str1[4];
            this.CodeIK = str1[5].ToString();
            break;
          case 131:
            string str2 = string.Empty;
            foreach (byte num3 in value.ExtractBytesBetweenTwoIndex(index, index + num2))
              str2 += string.Format("{0:x2}", (object) num3);
            this.Agrement1 = str2[0].ToString() + (object) str2[1];
            this.Agrement2 = str2[2].ToString() + (object) str2[3];
            this.Agrement3 = str2[4].ToString() + (object) str2[5];
            // Returns instead of breaking, so entries after the agreement codes are never read.
            return;
        }
        index += num2;
      }
    }
  }
}
