using System.Xml.Serialization;


namespace RallaLin.database
{
    /// <summary>
    /// Cette énumération correspond à l'énumération de TraceEP
    /// </summary>
    public enum ComCanalType_Enum
    {
        [XmlEnum("0")] MsgBox, 
        [XmlEnum("1")] EMail, 
        [XmlEnum("2")] SMS,
        [XmlEnum("3")] MediMail,
        [XmlEnum("4")] MSSante,
        [XmlEnum("5")] ApiCrypt,
        [XmlEnum("6")] VilleBloc,
        [XmlEnum("7")] SFTP
    };
}
