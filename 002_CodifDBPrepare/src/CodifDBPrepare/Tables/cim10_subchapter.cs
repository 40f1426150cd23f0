/*
 * Maps cim10_subchapter rows, which Schema.ImportLines builds from SCHAP lines: a chapter code,
 * first and last code, and a caption.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;
namespace CodifDBPrepare.Tables{
[Table("cim10_subchapter")]
public class cim10_subchapter : DataEntity {
[Key]
public int IdSubChapter {get;set;}
public string ChapterCode {get;set;}
public string SubChapterCode1 {get;set;}
public string SubChapterCode2 {get;set;}
public string Caption {get;set;}
    public override string ToString()
    {
        // First code "A00", last code "A09" and caption "C" show as "A00-A09 - C".
        return SubChapterCode1+"-"+SubChapterCode2+" - "+Caption;
    }

}
}
