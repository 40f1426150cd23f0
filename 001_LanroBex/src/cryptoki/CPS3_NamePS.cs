/*
 * Fills a practitioner's civility code and name fields from a tag-length-value record whose byte 1
 * gives the length of the entries starting at byte 2. Tags 0x80–0x84 are read with a length, and
 * other bytes are skipped one at a time.
 */
using System.Text;

namespace cryptoki
{
  public class CPS3_NamePS
  {
    public string CodeCivilite;
    public string NomPatronym;
    public string NomMarital;
    public string Prenoms;
    public string PrenomUsuel;

    internal void loadFromBytes(byte[] value)
    {
      int num1 = (int) value[1] + 2;
      int index = 2;
      while (index < num1)
      {
        int num2 = 1;
        int tag = (int) value[index];
        if (tag >= 128 && tag <= 132)
        {
          ++index;
          num2 = (int) value[index];
          ++index;
        }
        switch (tag)
        {
          case 128:
            // Unpadded decimal of the first byte: 3 gives "3".
            this.CodeCivilite = ((int) value[index]).ToString();
            break;
          case 129:
            this.NomPatronym = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 130:
            this.NomMarital = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 131:
            this.Prenoms = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 132:
            this.PrenomUsuel = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
        }
        // Moves past the data, or past a lone unknown tag byte.
        index += num2;
      }
    }
  }
}
