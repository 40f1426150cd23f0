/*
 * Class attribute holding a table name, a key name and an InitDefaultValue flag, all read-only
 * after construction and inherited by subclasses.
 */
namespace RallaLin.database
{
    using System;

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class GynTableAttribute : Attribute
    {
        protected string tableName;
        protected string keyName;
        protected bool initDefaultValue;

        /// <summary>
        /// Leaves both names empty and InitDefaultValue false.
        /// </summary>
        public GynTableAttribute()
        {
            tableName = string.Empty;
            keyName = string.Empty;
        }

        /// <summary>
        /// Unlike the parameterless form, this one sets InitDefaultValue to true.
        /// </summary>
        public GynTableAttribute(string ATableName, string AKeyName)
        {
            tableName = ATableName;
            keyName = AKeyName;
            initDefaultValue = true;
        }

        public GynTableAttribute(string ATableName, string AKeyName, bool AInitDefaultValue)
        {
            tableName = ATableName;
            keyName = AKeyName;
            initDefaultValue = AInitDefaultValue;
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
        }

        public string KeyName
        {
            get
            {
                return keyName;
            }
        }

        public bool InitDefaultValue
        {
            get { return initDefaultValue; }

        }
    }
}
