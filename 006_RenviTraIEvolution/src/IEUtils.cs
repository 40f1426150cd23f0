/*
 * Builds a string from a byte buffer, stopping at the first zero byte or at the buffer's end.
 */
using System;
using System.Text;

namespace RenviTra.IEvolution
{
    class IEUtils
    {
        public static String CreateStringFromByte(byte[] si)
        {
            StringBuilder SB = new StringBuilder();
            int i = 0;
            while (i < si.Length && si[i] != 0)
            {
                // Each byte becomes the char with the same code, so {65, 66, 0, 67} gives "AB".
                SB.Append(Convert.ToChar(si[i]));
                i++;
            }
            return SB.ToString();
        }
    }

}
