using System;
using Bravizo.Kernel;
using CodifDBPrepare.Tables;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CodifDBPrepare.Tests")]

namespace CodifDBPrepare
{
    /// <summary>
    /// Prépare la base de codification : ouvre (ou crée) la base Sqlite, crée les tables manquantes et
    /// importe la source CIM10.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage : CodifDBPrepare <base Sqlite> <source CIM10 (.txt ou .zip)>");
                return 1;
            }
            AppClient.MainCnx = new ClientProvider { ConnectionType = Connection_Type.Sqlite, Database = args[0] };
            try
            {
                AppClient.MainCnx.Open();
                Schema.CreateTables();
                Schema.ImportFromFile(args[1]);
                AppClient.MainCnx.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }
            Console.WriteLine("CIM10 importée dans " + args[0]);
            return 0;
        }
    }
}
