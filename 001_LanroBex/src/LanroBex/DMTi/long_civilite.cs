namespace LanroBex.DMTi {

    /// <summary>
    /// Civilité du nom détaillé : M (monsieur), MME (madame), MLLE (mademoiselle).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.sesam-vitale.fr/XMLschemas/Vitale")]
    public enum long_civilite {
        M,
        MME,
        MLLE,
    }
}
