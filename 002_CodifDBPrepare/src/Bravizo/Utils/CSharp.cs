/*
 * Copies values between two objects by property name, filling only the properties that are empty
 * on the target.
 */
using System.Linq;

namespace Bravizo.Utils
{
    static class CSharp
    {
        /// <summary>
        /// Each name is looked up as a public instance property on both objects. The value is
        /// copied only when the source's value renders as an empty string and the other's does not,
        /// and the method returns true if any property was copied. For example, Name "" on source
        /// and "Bob" on the other sets source.Name to "Bob" and returns true. A name missing from
        /// either type, or a null value, throws NullReferenceException.
        /// </summary>
        internal static bool MergeTwoObjects(object source, object otherInstance, string[] mergeFields)
        {
            bool blnIsModified = false;

            foreach (var fielName in mergeFields)
            {
                var clsField2 = source.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).FirstOrDefault(t => t.Name == fielName);
                var clsField3 = otherInstance.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).FirstOrDefault(t => t.Name == fielName);

                if (clsField2.GetValue(source, null).ToString().Length == 0 && clsField3.GetValue(otherInstance, null).ToString().Length > 0)
                {
                    blnIsModified = true;
                    clsField2.SetValue(source, clsField3.GetValue(otherInstance, null), null);
                }
            }
            return blnIsModified;
        }
    }
}
