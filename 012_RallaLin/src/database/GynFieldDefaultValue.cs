/*
 * Marks a property with an arbitrary object, exposed read-only as Value. The constructor's single
 * argument is stored unchanged and nothing else sets it.
 */
namespace RallaLin.database
{
    using System;

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class GynFieldDefaultValue : Attribute
    {
        protected  object value;

        public object Value
        {
            get
            {
                return value;
            }
        }

        public GynFieldDefaultValue(object ANullValue)
        {
            value = ANullValue;
        }
    }
}
