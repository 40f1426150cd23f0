namespace LanroBex.ePresc
{
    using System;

    public static class ePrescUtils
    {
        // table des caractères en B32
        private static readonly string[] Base32 = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
                                                    "A", "B", "C", "D", "E", "F", "G", "H", "J", "K",
                                                    "L", "M", "N", "P", "R", "S", "T", "U", "W", "X",
                                                    "Y", "Z" };

        // générateur aléatoire partagé entre les appels
        private static readonly Random Rng = new Random();
        /*
         * jour : 4 caractères en BASE32, nombre de jours depuis le 1er Janvier 2014
         * heures : 4 caractères en BASE32 en dixièmes de secondes
         * 6 caractères en BASE32 : dixièmes de secondes multipliés par 1000
         * random : 4 caractères en BASE32
         */
        public static string GenerateID()
        {
            DateTime firstDate = new DateTime(2014, 1, 1, 0, 0, 1);
            DateTime now = DateTime.Now;

            // conversion en jours
            double jour = Math.Floor((now - firstDate).TotalDays);

            // conversion en dixièmes de secondes
            int secondes = now.Hour * 60 * 60 * 10 + now.Minute * 60 * 10 + now.Second*10;

            // valeur aléatoire
            int random;
            lock (Rng)
            {
                random = Rng.Next(1, 999999);
            }

            // Fixed widths give an 18-character ID of 4 + 4 + 6 + 4 digits. Every part fits its
            // width: 863,990 tenths at most is under 32^4 = 1,048,576, times 1000 is under 32^6,
            // and the random value is under 999,999.
            return string.Concat(ToBase32(jour, 4),
                                 ToBase32(secondes, 4),
                                 ToBase32(secondes*1000, 6),
                                 ToBase32(random, 4));
        }

        private static string ToBase32(double input, int length)
        {
            string str = "";

            for (int i = length - 1; i >= 0; i--)
            {
                // Digit for place value 32^i, most significant first. For example, 40 at length 4
                // gives "0018". A value of 32^length or more would make j exceed 31 and index past
                // the table.
                int j = (int)Math.Floor(input / Math.Pow(32, i));
                if (j > 0)
                    input -= Math.Pow(32, i) * j;
                str += Base32[j];
            }

            return str;
        }
    }
}
