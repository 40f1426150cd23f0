/*
 * Maps cim10_chapter rows. Schema.ImportLines fills ChapterCode and Caption from each CHAP line
 * and leaves IdChapter unset before committing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;
namespace CodifDBPrepare.Tables{
[Table("cim10_chapter")]
public class cim10_chapter : DataEntity {
[Key]
public int IdChapter {get;set;}
public string ChapterCode {get;set;}
public string Caption {get;set;}
    public override string ToString()
    {
        return ChapterCode+" - "+Caption;
    }
}
}
