namespace LanroBex.ApCV {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public enum CodeStatutDetruireContexteApCVType {
        OK,
        KO,
    }

    /// <summary>
    /// Réponse d'authentification ApCV : le contexte obtenu (identifiant, fin de validité, jeton).
    /// </summary>
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/apcv/auth/1/0")]
    public class AuthentifierUtilisateurProximiteRepType {

        [XmlElementAttribute(Order=0)]
        public ContexteApCVRepType ContexteApCV {
            get;
            set;
        }
    }
}
