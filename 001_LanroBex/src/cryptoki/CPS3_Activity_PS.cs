/*
 * Parses a card record of tag-length-value entries into public fields describing one activity
 * site, and formats it as site number, company name and structure id. loadFromBytes treats byte 1
 * as the length of the entries that start at byte 2, so parsing stops at value[1] + 2.
 */
using System.Text;

namespace cryptoki
{
  public class CPS3_Activity_PS
  {
    public string ModeExerc;
    public string Statut;
    public string TabPharm;
    public int NoLogSit;
    public string StructRaisSoc;
    public string IdStruct;
    public string StructSectActiv;

    public override string ToString()
    {
      return this.NoLogSit.ToString() + "/ " + this.StructRaisSoc + " (" + this.IdStruct + ")";
    }

    public void loadFromBytes(byte[] value)
    {
      int num1 = (int) value[1] + 2;
      int index = 2;
      while (index < num1)
      {
        int num2 = 1;
        int tag = (int) value[index];
        // Tags 0x80–0x86 carry a length byte. Any other byte is consumed on its own, because num2
        // stays 1.
        if (tag >= 128 && tag <= 134)
        {
          ++index;
          num2 = (int) value[index];
          ++index;
        }
        switch (tag)
        {
          case 128:
            // One byte as two decimal digits: 5 gives "05".
            this.ModeExerc = ((int) value[index]).ToString("00");
            break;
          case 129:
            this.Statut = ((int) value[index]).ToString("00");
            break;
          case 130:
            this.TabPharm = value.ExtractBytesBetweenTwoIndex(index, index + num2)[0].ToString();
            break;
          case 131:
            this.NoLogSit = (int) value[index];
            break;
          case 132:
            // Text fields are decoded through Encoding.Default, so the result depends on the
            // platform's default encoding.
            this.StructRaisSoc = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 133:
            this.IdStruct = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
          case 134:
            this.StructSectActiv = Encoding.Default.GetString(value.ExtractBytesBetweenTwoIndex(index, index + num2));
            break;
        }
        index += num2;
      }
    }
  }
}
