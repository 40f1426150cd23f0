/*
 * Reversibly encodes short strings with one of ten substitution alphabets and Base64. Encrypt
 * picks an alphabet at random and stores each character as its index in that alphabet. It brackets
 * the indices with that alphabet's first character and its digit. Decrypt identifies the alphabet
 * from those two marker bytes and maps the indices back. The remaining helpers test strings
 * against the alphabets and supply a streaming SkipLast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Strings {

    public static class Crypto
    {
        private static readonly string[] shuffleMap = 
        {
            "<SHUFFLE_ALPHABET_0>",
            "<SHUFFLE_ALPHABET_1>",
            "<SHUFFLE_ALPHABET_2>",
            "<SHUFFLE_ALPHABET_3>",
            "<SHUFFLE_ALPHABET_4>",
            "<SHUFFLE_ALPHABET_5>",
            "<SHUFFLE_ALPHABET_6>",
            "<SHUFFLE_ALPHABET_7>",
            "<SHUFFLE_ALPHABET_8>",
            "<SHUFFLE_ALPHABET_9>"
        };

        public static string Encrypt(string value)
        {
            try
            {
                // Next(0, 10) yields 0 to 9, one per alphabet, so the closing marker is always a
                // single digit character.
                var randomStart = new Random().Next(0, 10);
                List<byte> encryptedChars = new List<byte>();
                encryptedChars.Add((byte)shuffleMap[randomStart][0]);

                foreach (var ch in value)
                {
                    encryptedChars.Add((byte)shuffleMap[randomStart].IndexOf(ch));
                }
                encryptedChars.Add((byte)randomStart.ToString()[0]);

                string encryptedStr = Convert.ToBase64String(encryptedChars.ToArray());
                // A value of n characters gives n + 2 bytes. 34 characters give 36 bytes and 48
                // Base64 characters, while 35 give 37 bytes and 52 characters and are rejected.
                if (encryptedStr.Length > 50) return string.Empty;

                if (Decrypt(encryptedStr) != value) return string.Empty;

                return encryptedStr;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string Decrypt(string valuee)
        {
            StringBuilder decryptedChars = new StringBuilder();

            try
            {
                List<byte> buffer = Convert.FromBase64String(valuee)
                        .ToList();
                //get StartCharacter to detect the radom map used to encrypted
                var startCharacter = buffer[0];
                var curentMap = -1;

                for (int i = 0; i <= 9; i++)
                {
                    // Both markers must agree, so a first byte shared by two alphabets is settled
                    // by the trailing digit.
                    if ((byte)(shuffleMap[i][0]) == startCharacter &&
                        i.ToString() == ((char)buffer[buffer.Count - 1]).ToString())
                    {
                        curentMap = i;
                        break;
                    }
                }

                if (curentMap == -1) return string.Empty;

                // Once the two markers are removed, each remaining byte is used as an index into
                // the chosen alphabet.
                buffer.RemoveAt(buffer.Count - 1);
                buffer.RemoveAt(0);

                foreach (byte index in buffer)
                {
                    decryptedChars.Append(shuffleMap[curentMap][index]);
                }
            }
            catch (Exception)
            {
                // Bad Base64 or an index past the alphabet's end yields an empty result, never a
                // partial one.
                decryptedChars = new StringBuilder();
            }

            return decryptedChars.ToString();
        }

        public static bool IsValid(string value) 
        {
            foreach (var ch in value)
            {
                if (!shuffleMap[0].Contains(ch)) return false;
            }

            return true;
        }

        public static bool IsSecure(string value) 
        {
            return value.Length > 5;
        }

        /// <summary>
        /// True when Decrypt yields at least one character, so an encoded empty string counts as
        /// not encrypted.
        /// </summary>
        public static bool IsCrypted(string value) 
        {
            var decrypted = Decrypt(value);
            var length = decrypted.Length;
            return length > 0;
        }

        /// <summary>
        /// Keeps the latest count items in a queue and yields the oldest only once the queue is
        /// full, without counting the source first. Example: a, b, c, d with count 2 yields a and
        /// b; a count of 0 or less yields every item.
        /// </summary>
        public static IEnumerable<T> SkipLast<T>(this IEnumerable<T> source, int count) 
        {
            Queue<T> saveList = new Queue<T>();
            int saved = 0;

            foreach (T x in source)
            {
                if (saved < count)
                {
                    saveList.Enqueue(x);
                    saved += 1;
                }
                else
                {
                    saveList.Enqueue(x);
                    yield return saveList.Dequeue();
                }
            }
        }
    }
}
