/*
 * Marks a property with an arbitrary object, exposed read-only as NullValue and set only by the
 * constructor. Overriding properties inherit it.
 */
namespace RallaLin.database
{
    using System;

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class GynFieldAttribute : Attribute
    {
        protected object nullValue;

        public object NullValue
        {
            get
            {
                return nullValue;
            }
        }


        public GynFieldAttribute(object ANullValue)
        {
            nullValue = ANullValue;
        }
    }
}
