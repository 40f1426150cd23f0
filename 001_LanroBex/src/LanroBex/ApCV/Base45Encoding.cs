using System;
using System.Collections.Generic;

namespace LanroBex.ApCV
{
    /// <summary>
    /// Décodage Base45 (RFC 9285) des données ApCV lues en QR code ou en NFC.
    /// </summary>
    public static class Base45Encoding
    {
        private const string Charset = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        /// <summary>
        /// Trois caractères donnent deux octets, deux caractères finaux un octet. Un caractère hors
        /// de l'alphabet, un groupe trop grand ou un caractère final isolé lève FormatException.
        /// </summary>
        public static byte[] Decode(string value)
        {
            if (value.Length % 3 == 1)
                throw new FormatException("Longueur Base45 invalide");
            List<byte> result = new List<byte>(value.Length * 2 / 3);
            for (int i = 0; i < value.Length; i += 3)
            {
                int count = Math.Min(3, value.Length - i);
                int n = 0;
                for (int j = count - 1; j >= 0; j--)
                {
                    int digit = Charset.IndexOf(value[i + j]);
                    if (digit < 0)
                        throw new FormatException("Caractère Base45 invalide : " + value[i + j]);
                    n = n * 45 + digit;
                }
                if (count == 3)
                {
                    if (n > 0xFFFF)
                        throw new FormatException("Groupe Base45 invalide");
                    result.Add((byte)(n >> 8));
                    result.Add((byte)(n & 0xFF));
                }
                else
                {
                    if (n > 0xFF)
                        throw new FormatException("Groupe Base45 invalide");
                    result.Add((byte)n);
                }
            }
            return result.ToArray();
        }
    }
}
