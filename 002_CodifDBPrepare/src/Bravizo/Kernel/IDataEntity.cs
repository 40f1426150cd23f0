/*
 * Contract for a record with an integer key, an edit state kept out of database mapping, and edit
 * and default hooks.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;

namespace Bravizo.Kernel
{
    public interface IDataEntity
    {
        int Id { get; set; }

        [NotMapped]
        DataRowState RecordState
        {

            get;
            set;
        }

        void BeginEdit();

        void EndEdit();

        void InitDefaultValue();

    }
}
