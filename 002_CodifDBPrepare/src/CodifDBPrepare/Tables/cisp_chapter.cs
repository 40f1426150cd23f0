/*
 * Maps cisp_chapter rows. ToString puts ChapterCode before the Chapter label, separated by a
 * single space.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;
namespace CodifDBPrepare.Tables{
[Table("cisp_chapter")]
public class cisp_chapter : DataEntity {
[Key]
public int IdChapter {get;set;}
public string Chapter {get;set;}
public string ChapterCode {get;set;}
    public override string ToString()
    {
        return ChapterCode + " "+Chapter;
    }
}
}
