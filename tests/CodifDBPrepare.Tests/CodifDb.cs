using System;
using System.IO;
using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using Xunit;

// The kernel keeps its connection (AppClient.MainCnx) and its prepared commands in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CodifDBPrepare.Tests
{
    /// <summary>
    /// A new codification database (Sqlite file with the shipped schema) for each test, set as the
    /// main connection as the program does.
    /// </summary>
    public abstract class CodifDb : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "codif-tests-" + Guid.NewGuid().ToString("N"));
        protected readonly ClientProvider cnx;

        protected CodifDb()
        {
            Directory.CreateDirectory(dir);
            cnx = new ClientProvider { ConnectionType = Connection_Type.Sqlite, Database = Path.Combine(dir, "codif.sqlite") };
            cnx.Open();
            AppClient.MainCnx = cnx;
            Schema.CreateTables();
        }

        public void Dispose()
        {
            cnx.Close();
            Directory.Delete(dir, true);
        }

        protected cim10_diag AddDiag(string code, string caption, string profilSSR = "")
        {
            var diag = new cim10_diag { CodeDiag = code, CaptionShort = caption, CaptionLong = caption, ProfilSSR = profilSSR };
            diag.BeginEdit();
            diag.CommitRecord(cnx);
            return diag;
        }
    }
}
