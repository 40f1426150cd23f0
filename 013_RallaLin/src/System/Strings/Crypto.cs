/*
 * Reversibly encodes strings by picking one of ten character tables at random and storing each
 * character as its position in that table. The positions are framed by the table's first character
 * and its index digit, then Base64 encoded. Decrypt reads that frame to find the table again,
 * Encrypt calls Decrypt to verify its own output, and IsCrypted relies on Decrypt returning empty
 * on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Strings
{
    public static class Crypto
    {

        /// <summary>
        /// Tables are indexed 0 to 9, and Decrypt identifies one by its first character together
        /// with the trailing index digit.
        /// </summary>
        private static readonly string[] shuffleMap = new[]
        {
            "o(ain/wEC?sf+v]U3G9PD8RATV$}e:\"2&7r1X4.dcgh;pKjqkyY[F#bI Ml€-!\\J{Q'=0W_ZtxzHL)NOB%Su*56m@",
            "_Df0\\3]wgqH){[/M98@€(oet a}m+i7hK-Pb?!yVvk'=z\":6S2lOJsRFjd.Gx%#&5*;1cYTrXUCLEuNBA$nZ4WpQI",
            "nwbU6u1pZ\\!f@Nx\"QVa%}5HjmS[?e€E0(W D9'slBMt-OX_)]&/Ig$h{PodiqKRJrFG*T28yC=+;c4zvk.:LY#A73",
            "91s#evqduHk'aF8B?QGM/y=SVK %-fh&rnmiA7POLgY;(UCcX[20WEwlb4T$:*j_6xZ!@.3}N5R+p{DJ\"\\ztI]o)€",
            "JU\\R[p4EF}36&T+97/? 0PYgQ5_k@Be$fLGNVuqlvA\"!o*(wnyDsHi.m:-)bxa{W]8rI=%j2ctZSKMz€Odh'C;#1X",
            "l_XcA}v[=E*a]/G9rCt8q\\3YLk-p6ob.0RO%HS5#ImBW2M; PNfd7usjye1'€\"JhDwxn!(:+gVT?Kz{&F$Z@iQ4U)",
            "A/7CI;DjeyM\"oUJ2E.V+mb :aOg8#=fFz&0G_h(1\\*$?QkKlv69q5@xd't[w3i)}YWTu]%!P-nHprLSsNZ4{cR€XB",
            "2ix:]7$*@C 'M.9YK6cZq&wOSADPk1pz-lVs)G/W+H!ameb#\\;rn€fEB}toJT?8v_3=[XUF5Q%L\"{(0dIgRNyu4jh",
            "VI\"Pp%d(SkgwU#Qos!-c3m Jqij_eA\\4rGWMf$XtB)61y@+}v:xFN82€9ZH'5R{E/7=uO[n.zYb*]?alTDC;0h&LK",
            "*?\"hz.sd/5wma D[93$r7]Y€NZ=j:_Q'4J\\bix0lkKouPR(F&{E@eCG})n2MTqOL;HSp!fA1V+c#WyUvBtg8XI-%6"
        };

        public static string Encrypt(this string value)
        {
            var result = string.Empty;
            var valToCrypt = value;
            List<byte> blist = new List<byte>();

            try
            {
                // The upper bound is exclusive, so mapId is 0 to 9 and its ToString is a single
                // digit.
                int mapId = new Random().Next(0, 10);
                blist.Add((byte)shuffleMap[mapId][0]);
                foreach (char c in valToCrypt)
                {
                    blist.Add((byte)shuffleMap[mapId].IndexOf(c));

                }
                blist.Add((byte)mapId.ToString()[0]);
                result = Convert.ToBase64String(blist.ToArray());



                // Output is Base64 of the input length plus two bytes: 34 characters give 36 bytes
                // and 48 chars, while 35 give 52 and are refused.
                if (result.Length > 50) return string.Empty;
                // Any character whose position does not map back makes the round trip differ,
                // giving an empty result.
                if (result.Decrypt() != value) return string.Empty;

            }
            catch (Exception)
            {
                result = string.Empty;
            }
            return result;
        }

        public static string Decrypt(this string valuee)
        {
            var result = string.Empty;
            int mapId = -1;
            try
            {
                List<byte> lst = Convert.FromBase64String(valuee).ToList();
                //shuffle check 
                byte startByte = lst[0];
                for (int i = 0; i <= 9; i++)
                {
                    if ((byte)shuffleMap[i][0] == startByte && i.ToString() == ((char)lst[lst.Count - 1]).ToString())
                    {
                        mapId = i;
                        break;
                    }

                }
                // No table matched both the first byte and the last digit.
                if (mapId == -1) return string.Empty;
                lst.RemoveAt(lst.Count - 1);
                lst.RemoveAt(0);

                // Each remaining byte is a position in the chosen table; invalid Base64 or a
                // position past the table's end throws, and the catch returns empty.
                foreach (var c in lst) result += shuffleMap[mapId][c];
            }
            catch (Exception)
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Only the first table is checked; an empty string counts as valid.
        /// </summary>
        public static bool IsValid(this string value)
        {
            foreach (var c in value)
            {
                if (!shuffleMap[0].Contains(c)) return false;
            }
            return true;
        }


        public static bool IsSecure(this string value)
        {
            return value.Length > 5;
        }
        /// <summary>
        /// An encrypted empty string also decodes to empty, so it yields false.
        /// </summary>
        public static bool IsCrypted(this string value)
        {
            // si le decrypt pour constat que len du texte recup est null
            return value.Decrypt().Length > 0;
        }
    }

}
