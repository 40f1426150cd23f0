/*
 * Maps LOINC rows. Each row holds a code, a decimal min/max range, long and short captions, unit
 * strings, an integer DataType and classification strings (chapter, subchapter, time aspect,
 * scale).
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;

namespace CodifDBPrepare.Tables {
/// <summary>
/// Unlike the other entities in this folder, no property of this class carries a [Key] attribute.
/// </summary>
[Table("LOINC")]
public class LOINC : DataEntity {
        
		public string Code { get; set; }
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public string LongCaption { get; set; }
		public string ShortCaption { get; set; }
		public string Property { get; set; }
		public string DefaultUnite { get; set; }
		public string ExistingUnits { get; set; }
		public int DataType { get; set; }
		public string Chapter { get; set; }
		public string SubChapter { get; set; }
		public string TimeAspect { get; set; }
		public string Scale { get; set; }



        public override string ToString()
        {
            // Code and LongCaption are joined by a single space, not the " - " used by the CCAM
            // and CIM10 classes.
            return Code+" "+LongCaption;
        }
    }
}
