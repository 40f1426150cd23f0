namespace LanroBex.ePrescription {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContract(Namespace="urn:ir:eprescription", ConfigurationName="LanroBex.ePrescription.ServiceAccueilEPrescriptionPortType")]
    public interface ServiceAccueilEPrescriptionPortType {

        [OperationContract(Action="urn:ir:eprescription:creerEPrescription", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        creerEPrescriptionResponse creerEPrescription(creerEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:creerEPrescription", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<creerEPrescriptionResponse> creerEPrescriptionAsync(creerEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:executerEPrescription", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        executerEPrescriptionResponse executerEPrescription(executerEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:executerEPrescription", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<executerEPrescriptionResponse> executerEPrescriptionAsync(executerEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:consulterEPrescription", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        consulterEPrescriptionResponse consulterEPrescription(consulterEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:consulterEPrescription", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<consulterEPrescriptionResponse> consulterEPrescriptionAsync(consulterEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:rechercherEPrescription", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [LanroBex.Utils.XmlMessageContractFormat]
        rechercherEPrescriptionResponse rechercherEPrescription(rechercherEPrescriptionRequest request);

        [OperationContract(Action="urn:ir:eprescription:rechercherEPrescription", ReplyAction="*")]
        [LanroBex.Utils.XmlMessageContractFormat]
        Task<rechercherEPrescriptionResponse> rechercherEPrescriptionAsync(rechercherEPrescriptionRequest request);
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd")]
    public class SecurityHeaderType {
        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    #region Recherche
    /// <summary>
    /// Recherche des prescriptions d'un patient (prénom et date de naissance).
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:recheprescr")]
    public class SE_RECHEPRESCR_SE_RECHEPRESCR {
        [XmlElement(Order=0)]
        public string VersionNorme { get; set; }
        [XmlElement(Order=1)]
        public PATIENT_SE_RECHEPRESCR PATIENT { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:recheprescr")]
    public class PATIENT_SE_RECHEPRESCR {
        [XmlElement(Order=0)]
        public string Prenom { get; set; }
        [XmlElement(Order=1)]
        public string DateNai { get; set; }
    }
    #endregion

    #region Consultation
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:conseprescr")]
    public class SE_CONSEPRESCR_SE_CONSEPRESCR {
        [XmlElement(Order=0)]
        public string VersionNorme { get; set; }
        [XmlElement(Order=1)]
        public ACTEURDESANTE_SE_CONSEPRESCR ACTEURDESANTE { get; set; }
        [XmlElement(Order=2)]
        public PRESCRIPTION_SE_CONSEPRESCR PRESCRIPTION { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:ar_conseprescr")]
    public class ERREUR_SE_ARCONSEPRESCR {
        [XmlElement(Order=0)]
        public string Code { get; set; }
        [XmlElement(Order=1)]
        public string Severite { get; set; }
        [XmlElement(Order=2)]
        public string Libelle { get; set; }
    }

    /// <summary>
    /// Exécution enregistrée pour la prescription consultée.
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_inf_exec")]
    public class INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC {
        [XmlElement(Order=0)]
        public System.DateTime Date { get; set; }
        [XmlElement(Order=1)]
        public string Executant { get; set; }
        [XmlElement(Order=2)]
        public string NbLignesExecutees { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class EXECUTANT_SE_ARCONSEPRESCR_INF_MODIF {
        [XmlElement(Order=0)]
        public string Nom { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGDISPOSITIFMEDICAL_SE_ARCONSEPRESCR_INF_MODIF {
        [XmlElement(Order=0)]
        public string Id { get; set; }
        [XmlElement(DataType="integer", Order=1)]
        public string NbreCond { get; set; }
        [XmlElement(Order=2)]
        public string CodeLPP { get; set; }
        [XmlElement(Order=3)]
        public string LibelleMarque { get; set; }
    }

    /// <summary>
    /// Ligne d'acte modifiée (kiné, biologie, infirmier, pédicure, orthophonie, orthoptie).
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGACTE_SE_ARCONSEPRESCR_INF_MODIF {
        [XmlElement(Order=0)]
        public string Id { get; set; }
        [XmlElement(Order=1)]
        public string DetailModification { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGKINE_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGBIO_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGINFIRMIER_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGPEDICURE_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGORTHOPHONISTE_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_inf_modif")]
    public class LIGORTHOPTISTE_SE_ARCONSEPRESCR_INF_MODIF : LIGACTE_SE_ARCONSEPRESCR_INF_MODIF { }
    #endregion

    #region Exécution
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:ar_execeprescr")]
    public class AREXECEPRESCR {
        [XmlElement(Order=0)]
        public string Numero { get; set; }
        /// <summary>OK : exécution enregistrée, KO : refusée (Libelle en donne la raison).</summary>
        [XmlElement(Order=1)]
        public string Statut { get; set; }
        [XmlElement(Order=2)]
        public string Libelle { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:execeprescr")]
    public class PRESCRIPTEUR_SE_EXECEPRESCR {
        [XmlElement(Order=0)]
        public string IdentifiantRPPS { get; set; }
        [XmlElement(Order=1)]
        public string Nom { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:execeprescr")]
    public class PATIENT_SE_EXECEPRESCR {
        [XmlElement(Order=0)]
        public string Prenom { get; set; }
        [XmlElement(Order=1)]
        public string DateNai { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:execeprescr")]
    public class EXECUTANT_SE_EXECEPRESCR {
        [XmlElement(Order=0)]
        public string IdentifiantRPPS { get; set; }
        [XmlElement(Order=1)]
        public string Nom { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class FACTURE_EXECEPRESCR {
        [XmlElement(Order=0)]
        public string Numero { get; set; }
        [XmlElement(Order=1)]
        public System.DateTime Date { get; set; }
    }

    /// <summary>
    /// Ligne d'acte exécutée (kiné, biologie, infirmier, pédicure, orthophonie, orthoptie).
    /// </summary>
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGACTE_EXECEPRESCR_EXEC {
        [XmlElement(Order=0)]
        public string Id { get; set; }
        [XmlElement(Order=1)]
        public string Detail { get; set; }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGKINE_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGBIO_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGINFIRMIER_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGPEDICURE_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGORTHOPHONISTE_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlType(Namespace="urn:ir:e_prescr_exec")]
    public class LIGORTHOPTISTE_EXECEPRESCR_EXEC : LIGACTE_EXECEPRESCR_EXEC { }
    #endregion
}
