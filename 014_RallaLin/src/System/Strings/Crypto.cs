using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Strings
{
    public static class Crypto
    {
        #region Public Methods
        public static string Encrypt(string value)
        {
            string response = String.Empty;

            string text = value;
            List<byte> validBytes = new List<byte>();
            
            try
            {
                // Generating the map number for encryption.
                var randomizer = new Random();
                int activeMap = randomizer.Next(0, 10);

                // Adding the map number as the first byte in the encoded array.
                validBytes.Add((byte)shuffleMap[activeMap][0]);

                // Crypting the given text char by char.
                foreach (char ch in text)
                {
                    validBytes.Add((byte)shuffleMap[activeMap].IndexOf(ch));
                }

                // Adding the map number as the last byte in the encoded array.
                validBytes.Add((byte)activeMap.ToString()[0]);

                // Converting the encoded character array into Base64 string and return.
                response = Convert.ToBase64String(validBytes.ToArray());
                
                if (response.Length > 50) return string.Empty;
                if (Decrypt(response) != value) return string.Empty;
                
                return response;
            }
            catch (Exception)
            {
                response = string.Empty;
            }

            return response;
        }

        public static string Decrypt(string valuee)
        {
            string response = String.Empty;
            int activeMap = -1;

            try
            {
                // Converting the Base64 string to a list of bytes.
                var cache = Convert.FromBase64String(valuee).ToList();

                //Iterating the available maps.
                var start = cache[0];
                for (int i = 0; i <= 9; i++)
                {
                    if ((byte)shuffleMap[i][0] == start && i.ToString() == ((char)cache[cache.Count - 1]).ToString())
                    {
                        activeMap = i;
                        break;
                    }
                }

                if (activeMap == -1)
                    return string.Empty;

                //Removing the map number first and last.
                cache.RemoveAt(cache.Count - 1);
                cache.RemoveAt(0);
                
                //Iterating the bytes and do the decrypt part.
                foreach (var r in cache)
                {
                    response += shuffleMap[activeMap][r];
                }
            }
            catch (Exception)
            {
                response = string.Empty;
            }

            return response;
        }

        /// <summary>
        /// This function checks if a string is valid to encrypt by the this class.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsValid(string value)
        {
            foreach (var c in value) if (!shuffleMap[0].Contains(c)) return false;

            return true;
        }

        /// <summary>
        /// This function checks if a string is secure to encrypt.
        /// </summary>
        /// <returns></returns>
        public static bool IsSecure(string value)
        {
            return value.Length > 5;
        }

        /// <summary>
        /// Checks if a encrypted valye is valid
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsCrypted(string value)
        {
            if (Decrypt(value).Length > 0) return true;
            else return false;
        }

        #endregion

        private static readonly string[] shuffleMap = new string[]
        {
            "YOUR_SHUFFLE_MAP_0",
            "YOUR_SHUFFLE_MAP_1",
            "YOUR_SHUFFLE_MAP_2",
            "YOUR_SHUFFLE_MAP_3",
            "YOUR_SHUFFLE_MAP_4",
            "YOUR_SHUFFLE_MAP_5",
            "YOUR_SHUFFLE_MAP_6",
            "YOUR_SHUFFLE_MAP_7",
            "YOUR_SHUFFLE_MAP_8",
            "YOUR_SHUFFLE_MAP_9"
        };
    }
}
