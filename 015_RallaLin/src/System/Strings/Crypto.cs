/*
 * Turns short strings into Base64 tokens and back, using ten fixed character rows. Encrypt picks a
 * random row and writes a marker byte from that row's first character. It then writes each input
 * character's index in the row, followed by the row number as a digit character, and
 * Base64-encodes the bytes. Decrypt finds the row whose marker and digit both match, then maps the
 * indices back to characters. Encrypt decodes its own output and returns empty unless this round
 * trip gives back the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Strings
{
    public static class Crypto
    {
        /// <summary>
        /// La chaine passée en argument doit être une chaine de caractères utilisables pour
        /// un tag d'un xml. On s'arrête à 50 caractères de retour à cause des limites des 
        /// url pour la transmission via des méthodes post/get.
        /// Le découpage et la longueur maximum sont ajustable en fonction de vos besoin.
        /// </summary>
        /// <param name="value">Chaine à coder</param>
        public static string Encrypt(string value)
        {
            string result = String.Empty;
            string encryptValue = value;
            List<byte> asciiCodes = new List<byte>();

            try
            {
                // rand runs from 0 to 9, which matches the single-digit row check in Decrypt.
                int rand = new Random().Next(0, shuffleMap.Length);
                asciiCodes.Add((byte)Convert.ToInt32(shuffleMap[rand][0]));
                foreach (char character in encryptValue)
                {
                    // A character that is not in the row gives IndexOf -1, stored as byte 255.
                    // Decrypting that index fails, so the round-trip check returns empty.
                    asciiCodes.Add((byte)(Convert.ToInt32(shuffleMap[rand].IndexOf(character))));
                }
                asciiCodes.Add((byte)((rand).ToString()[0]));
                result = Convert.ToBase64String(asciiCodes.ToArray());
                // Base64 length is always a multiple of 4, so at most 48 characters fit: 36 bytes,
                // which is 34 input characters plus the two markers. A 35-character input gives 52
                // characters and returns empty.
                if (result.Length > 50) return String.Empty;

                string _d = Decrypt(result);
                if (_d != value) return String.Empty;
            }
            catch (Exception e)
            {
                result = String.Empty;
            }

            return result;
        }

        public static string Decrypt(string valuee)
        {
            string result = String.Empty;
            int _posKey = -1;
            try
            {
                // Input that is not Base64, or that decodes to no bytes, throws. The exception is
                // caught and the result is empty.
                List<byte> val = Convert.FromBase64String(valuee).ToList();
                byte key = val[0];
                //Détection de la map utilisée
                for (int i = 0; i < shuffleMap.Length; i++)
                {
                    // The marker byte and the trailing digit must both point to the same row. The
                    // digit comparison only works for rows 0 to 9.
                    if (Convert.ToByte(shuffleMap[i][0]) == key
                        && i.ToString() == ((char)(val[val.Count - 1])).ToString())
                    {
                        _posKey = i;
                        break;
                    }
                }

                if (_posKey == -1) return String.Empty;

                //On supprime les identifiant
                val.RemoveAt(val.Count - 1);
                val.RemoveAt(0);

                foreach (byte index in val)
                {
                    // Each remaining byte is an index into the chosen row.
                    result += shuffleMap[_posKey][index];
                }
            }
            catch (Exception)
            {
                result = String.Empty;
            }


            return result;
        }

        /// <summary>
        /// Checks characters against row 0 only. An empty string returns true.
        /// </summary>
        public static bool IsValid(string value)
        {
            string _shuffleMap = value;

            for (int i = 0; i < _shuffleMap.Length; i++)
            {
                char c = _shuffleMap[i];
                if (shuffleMap[0].Contains(c) == false) return false;
            }

            return true;
        }

        /// <summary>
        /// Retourne "true" si la longueur de la chaine est supérieure à 5
        /// </summary>
        /// <param name="value">Chaine à passer pour test</param>
        public static bool IsSecure(string value)
        {
            return value.Length > 5;
        }
        /// <summary>
        /// True only when the value decodes to a non-empty string, so an encoded empty string does
        /// not count as encoded.
        /// </summary>
        public static bool IsCrypted(string value)
        {
            return Decrypt(value).Length > 0;
        }

        /// <summary>
        /// Each token ends with its row's index as a digit, so the order of the rows is part of the
        /// format. Reordering or editing the rows would break tokens that already exist.
        /// </summary>
        readonly static string[] shuffleMap =
        {
            "o(ain/wEC?sf+v]U3G9PD8RATV$}e:\"2&7r1X4.dcgh;pKjqkyY[F#bI Ml€-!\\J{Q'=0W_ZtxzHL)NOB%Su*56m@"
            ,"_Df0\\3]wgqH){[/M98@€(oet a}m+i7hK-Pb?!yVvk'=z\":6S2lOJsRFjd.Gx%#&5*;1cYTrXUCLEuNBA$nZ4WpQI"
            ,"nwbU6u1pZ\\!f@Nx\"QVa%}5HjmS[?e€E0(W D9'slBMt-OX_)]&/Ig$h{PodiqKRJrFG*T28yC=+;c4zvk.:LY#A73"
            ,"91s#evqduHk'aF8B?QGM/y=SVK %-fh&rnmiA7POLgY;(UCcX[20WEwlb4T$:*j_6xZ!@.3}N5R+p{DJ\"\\ztI]o)€"
            ,"JU\\R[p4EF}36&T+97/? 0PYgQ5_k@Be$fLGNVuqlvA\"!o*(wnyDsHi.m:-)bxa{W]8rI=%j2ctZSKMz€Odh'C;#1X"
            ,"l_XcA}v[=E*a]/G9rCt8q\\3YLk-p6ob.0RO%HS5#ImBW2M; PNfd7usjye1'€\"JhDwxn!(:+gVT?Kz{&F$Z@iQ4U)"
            ,"A/7CI;DjeyM\"oUJ2E.V+mb :aOg8#=fFz&0G_h(1\\*$?QkKlv69q5@xd't[w3i)}YWTu]%!P-nHprLSsNZ4{cR€XB"
            ,"2ix:]7$*@C 'M.9YK6cZq&wOSADPk1pz-lVs)G/W+H!ameb#\\;rn€fEB}toJT?8v_3=[XUF5Q%L\"{(0dIgRNyu4jh"
            ,"VI\"Pp%d(SkgwU#Qos!-c3m Jqij_eA\\4rGWMf$XtB)61y@+}v:xFN82€9ZH'5R{E/7=uO[n.zYb*]?alTDC;0h&LK"
            ,"*?\"hz.sd/5wma D[93$r7]Y€NZ=j:_Q'4J\\bix0lkKouPR(F&{E@eCG})n2MTqOL;HSp!fA1V+c#WyUvBtg8XI-%6"
        };
    }
}
