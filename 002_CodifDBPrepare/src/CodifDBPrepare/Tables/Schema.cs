using Bravizo.Kernel;

using System;
using System.IO;
using System.IO.Compression;
using System.Text;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using CodifDBPrepare.Tables;

namespace CodifDBPrepare.Tables
{
	public static class Schema
	{
		/// <summary>
		/// Crée les tables manquantes de la base de codification (Schema.sql, livré dans l'assembly)
		/// sur la connexion principale.
		/// </summary>
		public static void CreateTables()
		{
			using (var stream = typeof(Schema).Assembly.GetManifestResourceStream("CodifDBPrepare.Tables.Schema.sql"))
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			{
				AppClient.MainCnx.DBExecuteNonQuery(reader.ReadToEnd());
			}
		}

		/// <summary>
		/// Remplace le contenu des tables cim10_chapter, cim10_subchapter et cim10_diag de la connexion
		/// principale par la source CIM10 : un fichier texte, ou une archive .zip dont chaque fichier est
		/// lu. Une ligne par enregistrement, champs séparés par '|' :
		///   CHAP|code chapitre|libellé
		///   SCHAP|code chapitre|premier code|dernier code|libellé
		///   code|type MCO/HAD|profil SSR|type psy|libellé court|libellé long
		/// Texte UTF-8, ou Windows-1252 s'il n'est pas UTF-8 ; les lignes vides sont ignorées. Une ligne
		/// mal formée arrête l'import (FormatException) et rien n'est modifié.
		/// </summary>
		public  static void ImportFromFile( string srcCIM10)
        {
			var cnx = AppClient.MainCnx;
			bool isTransac = cnx.DBTransacBegin();
			try
			{
				if (!DataEntityUtils.DeleteTable<cim10_chapter>(new Where[] { }, cnx)
					|| !DataEntityUtils.DeleteTable<cim10_subchapter>(new Where[] { }, cnx)
					|| !DataEntityUtils.DeleteTable<cim10_diag>(new Where[] { }, cnx))
					throw new Exception(cnx.LastError);

				if (Path.GetExtension(srcCIM10).Equals(".zip", StringComparison.OrdinalIgnoreCase))
				{
					using (var zip = ZipFile.OpenRead(srcCIM10))
					{
						foreach (var entry in zip.Entries)
						{
							if (entry.Name.Length == 0)
								continue;
							using (var stream = entry.Open())
							using (var bytes = new MemoryStream())
							{
								stream.CopyTo(bytes);
								ImportLines(bytes.ToArray(), entry.FullName, cnx);
							}
						}
					}
				}
				else
					ImportLines(File.ReadAllBytes(srcCIM10), srcCIM10, cnx);

				cnx.DBTransacCommit(isTransac);
			}
			catch (Exception)
			{
				cnx.DBTransacRollback(isTransac);
				throw;
			}
        }

		private static void ImportLines(byte[] data, string source, ClientProvider cnx)
		{
			string text;
			try
			{
				text = new UTF8Encoding(false, true).GetString(data);
			}
			catch (DecoderFallbackException)
			{
				text = Encoding.GetEncoding(1252).GetString(data);
			}
			text = text.TrimStart('\uFEFF');

			var lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				var line = lines[i].TrimEnd('\r');
				if (line.Trim().Length == 0)
					continue;
				var fields = line.Split('|');
				for (int f = 0; f < fields.Length; f++)
					fields[f] = fields[f].Trim();

				IDataEntity record;
				if (fields[0] == "CHAP" && fields.Length == 3)
				{
					record = new cim10_chapter { ChapterCode = fields[1], Caption = fields[2] };
				}
				else if (fields[0] == "SCHAP" && fields.Length == 5)
				{
					record = new cim10_subchapter { ChapterCode = fields[1], SubChapterCode1 = fields[2], SubChapterCode2 = fields[3], Caption = fields[4] };
				}
				else if (fields.Length == 6 && fields[0].Length > 0 && fields[0] != "CHAP" && fields[0] != "SCHAP"
					&& int.TryParse(fields[1], out int typeMCOHAD) && Enum.IsDefined(typeof(Cim10TypeMCOHAD_Enum), typeMCOHAD)
					&& int.TryParse(fields[3], out int typePsy) && Enum.IsDefined(typeof(Cim10TypePsy_Enum), typePsy))
				{
					record = new cim10_diag
					{
						CodeDiag = fields[0].Replace(".", string.Empty),
						TypeMCOHAD = (Cim10TypeMCOHAD_Enum)typeMCOHAD,
						ProfilSSR = fields[2],
						TypePsy = (Cim10TypePsy_Enum)typePsy,
						CaptionShort = fields[4],
						CaptionLong = fields[5]
					};
				}
				else
					throw new FormatException($"{source}, ligne {i + 1} : enregistrement CIM10 mal formé : {line}");

				record.BeginEdit();
				record.CommitRecord(cnx);
			}
		}
    }
}
