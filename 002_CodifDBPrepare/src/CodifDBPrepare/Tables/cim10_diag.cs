/*
 * Maps cim10_diag rows, one per diagnosis line of the CIM10 import. Schema.ImportLines removes
 * dots from the code, so "A00.1" is stored as "A001". Both enum fields are set only from integers
 * defined in their enum; any other value makes the line a FormatException.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("cim10_diag")]
public class cim10_diag : DataEntity {
        [Key]
        public int IdCim10Diag { get;set; }
        public string CodeDiag{ get;set; }
        public Cim10TypeMCOHAD_Enum TypeMCOHAD{ get;set; }
        public string ProfilSSR{ get;set; }
        public Cim10TypePsy_Enum TypePsy{ get;set; }
        public string CaptionShort{ get;set; }
        public string CaptionLong{ get;set; }
        public override string ToString()
        {
            return CodeDiag + " - " + CaptionLong;
        }
}
}
