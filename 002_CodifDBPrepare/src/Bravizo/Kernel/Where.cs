/*
 * Describes one SQL filter condition and renders it as parameterized text. Callers build it
 * through the static factories or the constructors. ToString then yields a fragment that names
 * parameters as @ plus ParameterName, and ParameterName2 for between. Value and Value2 carry the
 * values meant for those parameters. The is-null and not-null forms produce text that references
 * no parameter at all.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Bravizo.Kernel
{
    public class Where
    {
        public string FieldName
        {
            get;
            set;
        }

        public string FieldName2
        {
            get;
            set;
        }

        public Object Value
        {
            get;
            set;
        }

        public Object Value2
        {
            get;
            set;
        }

        public string OperatorComparer
        {
            get;
            set;
        }

        public bool ValueNotNull
        {
            get;
            set;
        }

        public bool ValueIsNull
        {
            get;
            set;
        }


        public string ParameterName
        {
            get
            {
                // Removes every character other than letters, digits, underscore and hyphen, so a
                // qualified name such as "t.code" becomes parameter "tcode"; two fields that
                // differ only in removed characters end up with the same parameter name.
                return Regex.Replace(this.FieldName, @"[^a-zA-Z0-9_-]", string.Empty);
            }

        }

        public string ParameterName2
        {
            get
            {
                // Same filter applied to FieldName2, which only the four-argument constructor
                // sets.
                return Regex.Replace(this.FieldName2, @"[^a-zA-Z0-9_-]", string.Empty);
            }

        }


        public Where()
        {
            // The parameterless form is used by IsNull and NotIsNull, which then set FieldName and
            // one flag; the operator defaults to equality.
            this.OperatorComparer = "=";
            this.ValueNotNull = false;
            this.ValueIsNull = false;
        }

        public Where(string fieldName, Object value)
        {
            this.FieldName = fieldName;
            this.Value = value;
            this.OperatorComparer = "=";
            this.ValueNotNull = false;
            this.ValueIsNull = false;
        }

        /// <summary>
        /// Leaves both null flags at their default false, so the condition renders as field,
        /// operator and parameter.
        /// </summary>
        public Where(string fieldName, string operatorComparer, Object value)
        {
            this.FieldName = fieldName;
            this.Value = value;
            this.OperatorComparer = operatorComparer;
        }

        public Where(string fieldName, string operatorComparer, Object value, Object value2)
        {
            this.FieldName = fieldName;
            // The second parameter is named after the field plus "2", so Between("dt", a, b)
            // renders "dt between @dt and @dt2".
            this.FieldName2 = fieldName + "2";
            this.Value = value;
            this.Value2 = value2;
            this.OperatorComparer = operatorComparer;
        }

        public override string ToString()
        {
            // Checks run in a fixed order: not-null wins over is-null, and both skip the operator.
            // Only "between", in any letter case, uses the second parameter. Every other operator
            // renders as "field op @param".
            if (ValueNotNull)
                return " not " + this.FieldName + " is null ";
            else if (ValueIsNull)
                return " " + this.FieldName + " is null ";
            else if (this.OperatorComparer.ToLower() == "between")
                return this.FieldName + " between @" + this.ParameterName + " and @" + this.ParameterName2;
            else
                return this.FieldName + " " + this.OperatorComparer + " @" + this.ParameterName;

        }


        /// <summary>
        /// = Equal (Egal)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where Equal(string fieldName, Object value)
        {
            return new Where(fieldName, value);
        }

        /// <summary>
        /// Between
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public static Where Between(string fieldName, Object value, Object value2)
        {
            return new Where(fieldName, "between", value, value2);
        }

        /// <summary>
        /// Like (similaire à)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where Like(string fieldName, Object value)
        {
            // The value is stored as given, so any wildcard characters must already be part of it.
            return new Where(fieldName, "like", value);
        }

        /// <summary>
        /// &lt;&gt; Different (different)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where Different(string fieldName, Object value)
        {
            return new Where(fieldName, "<>", value);
        }

        /// <summary>
        /// In (dans)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where In(string fieldName, Object value)
        {
            return new Where(fieldName, "in", value);
        }

        /// <summary>
        /// In (dans)
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where In(string fieldName, string value)
        {
            // Splits on commas without trimming, so "a, b" yields "a" and " b"; the whole list is
            // kept in Value under a single parameter name.
            return new Where(fieldName, "in", value.Split(',').ToList());
        }

        /// <summary>
        /// Comparateur générique
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Where Compare(string fieldName, string operatorComparer, Object value)
        {
            return new Where(fieldName, operatorComparer, value);
        }

        public static Where NotIsNull(string fieldName)
        {
            // Renders " not field is null ". Value stays unset because the text references no
            // parameter.
            return new Where()
            {
                FieldName = fieldName,
                ValueNotNull = true
            };

        }

        public static Where IsNull(string fieldName)
        {
            // Renders " field is null ", again with no parameter and no value.
            return new Where()
            {
                FieldName = fieldName,
                ValueIsNull = true
            };

        }
    }
}
