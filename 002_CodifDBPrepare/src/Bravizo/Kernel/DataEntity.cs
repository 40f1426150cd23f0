/*
 * Base for records that track their own key and edit state through reflection. The key is the
 * first public property carrying KeyAttribute, falling back to OldKeyAttribute; Id, BeginEdit and
 * Clone all go through that lookup. RecordState follows DataRowState: BeginEdit marks a keyless
 * record as Added and EndEdit turns Unchanged into Modified, so the two are called around an edit.
 * Properties marked NotMapped are skipped both by Clone and by the default-value pass that the
 * constructor runs.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Bravizo.Kernel
{
    [Serializable()]
    public class DataEntity : IDataEntity
    {
        /// <summary>
        /// Reads or writes the key property found by reflection on each access; with no key
        /// property the getter gives 0 and the setter does nothing.
        /// </summary>
        [NotMapped]
        public virtual int Id
        {
            get
            {
                var prop = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.KeyAttribute));
                if (prop == null)
                    prop = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                        .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));
                if (prop == null) return 0;
                // The cast unboxes, so the key property must hold an int; another numeric type
                // throws InvalidCastException.
                return (int)prop.GetValue(this, null);
            }
            set
            {
                var prop = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.KeyAttribute));
                if (prop == null)
                    prop = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                        .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));

                if (prop == null) return;
                prop.SetValue(this, value, null);
            }
        }
        /// <summary>
        /// Starts as Unchanged; only BeginEdit and EndEdit move it.
        /// </summary>
        [NotMapped]
        public DataRowState RecordState { set; get; } = DataRowState.Unchanged;
        [NotMapped]
        public string LastError = string.Empty;

        public DataEntity()
        {
            InitDefaultValue();
        }
        /// <summary>
        /// A record whose key is 0 is treated as new and marked Added.
        /// </summary>
        public void BeginEdit()
        {
            if (Id == 0)
                RecordState = DataRowState.Added;
        }
        /// <summary>
        /// Only Unchanged becomes Modified, so a record marked Added stays Added. Example: key 5
        /// loaded, BeginEdit keeps Unchanged, EndEdit gives Modified.
        /// </summary>
        public void EndEdit()
        {
            if (RecordState == DataRowState.Unchanged)
                RecordState = DataRowState.Modified;
        }
        /// <summary>
        /// Copies public property values by name into destItem; properties missing on the
        /// destination are skipped, and reference values are assigned, not deep-copied.
        /// </summary>
        public void Clone(IDataEntity destItem, bool IncludeKey = false)
        {
            PropertyInfo propId = null;
            if (!IncludeKey)
            {
                propId = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.KeyAttribute));
                if (propId == null)
                    propId = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                        .FirstOrDefault(t => t.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.OldKeyAttribute));

            }
            foreach (var srcInfo in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // NotMapped properties, including Id and RecordState, are never copied.
                if( srcInfo.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute ))
                {
                    continue;
                }
                // Without IncludeKey the key keeps its destination value, so the copy can be saved
                // as a separate record.
                if (!IncludeKey)
                    if( propId != null )
                        if (srcInfo.Name == propId.Name)
                        {
                            continue;
                        }
                var destInfo = destItem.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.Name == srcInfo.Name);
                if( destInfo != null)
                    destInfo.SetValue(destItem, srcInfo.GetValue(this, null), null);
            }
        }
        /// <summary>
        /// Runs from the base constructor after derived field initializers and before derived
        /// constructors; values already set by initializers are kept.
        /// </summary>
        public virtual void InitDefaultValue()
        {
            LastError = string.Empty;
            foreach (var prop in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (prop.GetCustomAttributes(false).Any(a => a is System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute))
                {
                    continue;
                }
                // string.Empty is set only where the current value is null, so char properties
                // and initializer values are left as they are.
                if (prop.PropertyType == typeof(string) || prop.PropertyType == typeof(char))
                {
                    if (prop.GetValue(this, null) == null)
                        prop.SetValue(this, string.Empty, null);
                }
            }
        }
    }
}
