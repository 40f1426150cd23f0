/*
 * Reads a card's identity record, a tag-length-value list laid out like the other CPS3 parsers,
 * into issuer and logical card ids, a category, and issue and expiry dates. Ids become uppercase
 * hex text of their raw bytes, and both dates use a packed four-byte layout.
 */
using System;
using System.Globalization;

namespace cryptoki
{
  public class CPS3_IdCard
  {
    public string IdEmetteur;
    public string IdCarteLog;
    public byte CategorieCarte;
    public DateTime DateEmis;
    public DateTime DateFinVal;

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
            this.IdEmetteur = string.Empty;
            // Each byte adds two uppercase hex digits: 0A 1B gives "0A1B".
            foreach (byte num3 in value.ExtractBytesBetweenTwoIndex(index, index + num2))
              this.IdEmetteur += num3.ToString("X2");
            break;
          case 129:
            this.IdCarteLog = string.Empty;
            foreach (byte num3 in value.ExtractBytesBetweenTwoIndex(index, index + num2))
              this.IdCarteLog += num3.ToString("X2");
            break;
          case 130:
            // Reads the byte's hex digits as a decimal number, so 0x12 gives 12.
            this.CategorieCarte = byte.Parse(value[index].ToString("X2"));
            break;
          case 131:
            // Digits are read as hex: bytes 20 24 03 15 give "15/03/2024", read as day/month/year.
            this.DateEmis = DateTime.ParseExact(value[index + 3].ToString("X2") + "/" + value[index + 2].ToString("X2") + "/" + value[index].ToString("X2") + value[index + 1].ToString("X2"), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            break;
          case 132:
            // Parsed like DateEmis. Digits that do not form a valid date make ParseExact throw
            // FormatException.
            this.DateFinVal = DateTime.ParseExact(value[index + 3].ToString("X2") + "/" + value[index + 2].ToString("X2") + "/" + value[index].ToString("X2") + value[index + 1].ToString("X2"), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            break;
        }
        index += num2;
      }
    }
  }
}
