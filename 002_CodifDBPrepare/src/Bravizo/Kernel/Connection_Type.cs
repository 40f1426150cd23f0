/*
 * Lists the connection kinds. Each EnumMember value gives the text a member takes when a
 * serializer that reads EnumMember writes it as a string, and here each matches the member name.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Bravizo.Kernel
{
    public enum Connection_Type
    {
        [EnumMember(Value = "None")]
        None = 0,
        [EnumMember(Value = "APIRest")]
        APIRest = 1,
        [EnumMember(Value = "FireBird")]
        FireBird = 2,
        [EnumMember(Value = "MySQL")]
        MySQL = 3,
        [EnumMember(Value = "MariaDB")]
        MariaDB = 4,
        [EnumMember(Value = "SQLServer")]
        SQLServer = 5,
        [EnumMember(Value = "Sqlite")]
        Sqlite = 6,
        [EnumMember(Value = "Fake")]
        Fake = 99
    }
}
