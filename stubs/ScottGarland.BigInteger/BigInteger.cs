// Stand-in for ScottGarland.BigInteger (arbitrary-precision integer library, not served): the
// members LanroBex calls (a big-endian unsigned magnitude in, its text in a radix out), handing on
// to System.Numerics.BigInteger.
using System;
using System.Text;

namespace ScottGarland
{
    public class BigInteger
    {
        private readonly System.Numerics.BigInteger value;

        /// <summary>Big-endian unsigned magnitude, as a certificate serial number reads.</summary>
        public BigInteger(byte[] bigEndian)
        {
            byte[] little = new byte[bigEndian.Length + 1];
            for (int i = 0; i < bigEndian.Length; i++)
                little[i] = bigEndian[bigEndian.Length - 1 - i];
            value = new System.Numerics.BigInteger(little);
        }

        public string ToString(int radix)
        {
            if (radix < 2 || radix > 36)
                throw new ArgumentOutOfRangeException(nameof(radix));
            if (radix == 10)
                return value.ToString();
            if (value.IsZero)
                return "0";
            const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            StringBuilder sb = new StringBuilder();
            System.Numerics.BigInteger rest = value;
            while (!rest.IsZero)
            {
                sb.Insert(0, digits[(int)(rest % radix)]);
                rest /= radix;
            }
            return sb.ToString();
        }

        public override string ToString() => ToString(10);
    }
}
