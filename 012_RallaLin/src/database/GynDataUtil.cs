/*
 * Static helpers for the data layer: raw conversion between strings and byte arrays, a column-name
 * index over a DbDataReader, and a factory that loads a GynClient from an INI file and opens a
 * Connexion with it. The dictionary built by fieldsList is the input that CanRead expects.
 */
namespace RallaLin.database
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    public static class GynDataUtil
    {
        /// <summary>
        /// Copies the UTF-16 code units as they lie in memory, two bytes per char, with no encoding
        /// step; "AB" gives 4 bytes.
        /// </summary>
        public static byte[] StringToBytes(this string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string BytesToString(this byte[] bytes)
        {
            // Rounds up so an odd byte count still fits: 3 bytes give 2 chars, and the last char
            // has its second byte left zero.
            char[] chars = new char[(bytes.Length + 1) / 2];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);

            return new string(chars);
        }

        public static Dictionary<string, int> fieldsList(DbDataReader reader)
        {
            Dictionary<string, int> retour = new Dictionary<string, int>();

            for (int i = 0; i < reader.FieldCount; i++)
            {
                // Names are lowercased, so two columns whose names differ only by case make Add
                // throw.
                retour.Add(reader.GetName(i).ToLower().ToString(), i);
            }
            return retour;
        }

        public static bool CanRead(Dictionary<string, int> fields, DbDataReader reader, string columnName)
        {
            // columnName is lowercased to match the keys. An absent column gives false instead of
            // throwing.
            return fields.ContainsKey(columnName.ToLower()) && !reader.IsDBNull(fields[columnName.ToLower()]);
        }


        public static Connexion ConnexionFromIniFile(string AGynelogIniFullPath, out GynClient AGynClient)
        {
            Connexion Retour;
            try
            {
                if (!System.IO.File.Exists(AGynelogIniFullPath))
                    throw new Exception("le fichier " + AGynelogIniFullPath + " n'existe pas.");

                GynClient gynClient = new GynClient();
                gynClient.loadClientConfig(AGynelogIniFullPath);
                AGynClient = gynClient;
                // Any type that does not contain firebird gets the MySQL provider, and only that
                // branch sets the last-insert-id command.
                Retour = new Connexion { connectionString = gynClient.ConnectionString };
                // Type de connexion
                if (gynClient.DataBaseType.ToLower().Contains("firebird"))
                {
                    Retour.DatabaseProvider = "FirebirdSql.Data.FirebirdClient";
                }
                else
                {
                    Retour.DatabaseProvider = "Devart.Data.MySql";
                    Retour.SetLastInsertIdCommand(gynClient.DataBaseType);
                }
                // Connexion à la base de données
                if (!Retour.Open())
                {
                    Retour = null;
                }

            }
            catch (Exception e)
            {
                // Only the message is kept, prefixed with the method name; the original exception
                // type is lost.
                throw new Exception("ConnexionFromIniFile:" + e.Message);
            }

            return Retour;
        }
    }
}
