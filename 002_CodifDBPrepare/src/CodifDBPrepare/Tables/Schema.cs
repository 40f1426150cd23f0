using Bravizo.Kernel;



using System.IO.Compression;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using CodifDBPrepare.Tables;

namespace CodifDBPrepare.Tables
{
	public static class Schema
	{

		/// <summary>
		/// Takes a source path but has no body, so calling it never reads the file or changes any
		/// table.
		/// </summary>
		public  static void ImportFromFile( string srcCIM10)
        {
        }
    }
}
