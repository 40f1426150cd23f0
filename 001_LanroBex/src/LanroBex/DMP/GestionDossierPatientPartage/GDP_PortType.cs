using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[ServiceContract(Namespace = "urn:hl7-org:v3", ConfigurationName = "LanroBex.DMP.GestionDossierPatientPartage.GDP_PortType")]
	public interface GDP_PortType
	{
		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201314UV02", ReplyAction = "*")]
		[XmlSerializerFormat(SupportFaults = true)]
		[LanroBex.Utils.XmlMessageContractFormat]
		PatientRevise_PRPA_IN201314UV02Response PatientRevise_PRPA_IN201314UV02(PatientRevise_PRPA_IN201314UV02Request request);

		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201314UV02", ReplyAction = "*")]
		[LanroBex.Utils.XmlMessageContractFormat]
		Task<PatientRevise_PRPA_IN201314UV02Response> PatientRevise_PRPA_IN201314UV02Async(PatientRevise_PRPA_IN201314UV02Request request);

		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201311UV02", ReplyAction = "*")]
		[XmlSerializerFormat(SupportFaults = true)]
		[LanroBex.Utils.XmlMessageContractFormat]
		PatientAdd_PRPA_IN201311UV02Response PatientAdd_PRPA_IN201311UV02(PatientAdd_PRPA_IN201311UV02Request request);

		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201311UV02", ReplyAction = "*")]
		[LanroBex.Utils.XmlMessageContractFormat]
		Task<PatientAdd_PRPA_IN201311UV02Response> PatientAdd_PRPA_IN201311UV02Async(PatientAdd_PRPA_IN201311UV02Request request);

		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201307UV02", ReplyAction = "*")]
		[XmlSerializerFormat(SupportFaults = true)]
		[LanroBex.Utils.XmlMessageContractFormat]
		PatientGetDemographics_PRPA_IN201307UV02Response PatientGetDemographics_PRPA_IN201307UV02(PatientGetDemographics_PRPA_IN201307UV02Request request);

		[OperationContract(Action = "urn:hl7-org:v3:PRPA_IN201307UV02", ReplyAction = "*")]
		[LanroBex.Utils.XmlMessageContractFormat]
		Task<PatientGetDemographics_PRPA_IN201307UV02Response> PatientGetDemographics_PRPA_IN201307UV02Async(PatientGetDemographics_PRPA_IN201307UV02Request request);
	}

	#region Messages SOAP
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientAdd_PRPA_IN201311UV02Request
	{
		[MessageBodyMember(Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201311UV02 PRPA_IN201311UV02;
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientAdd_PRPA_IN201311UV02Response
	{
		[MessageBodyMember(Name = "MCCI_IN000002UV01", Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201311UV02_ResponseType PRPA_IN201311UV02_Response;
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientRevise_PRPA_IN201314UV02Request
	{
		[MessageBodyMember(Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201314UV02 PRPA_IN201314UV02;
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientRevise_PRPA_IN201314UV02Response
	{
		[MessageBodyMember(Name = "MCCI_IN000002UV01", Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201314UV02_ResponseType PRPA_IN201314UV02_Response;
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientGetDemographics_PRPA_IN201307UV02Request
	{
		[MessageBodyMember(Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201307UV02 PRPA_IN201307UV02;
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[MessageContract(IsWrapped = false)]
	public class PatientGetDemographics_PRPA_IN201307UV02Response
	{
		[MessageBodyMember(Namespace = "urn:hl7-org:v3", Order = 0)]
		public PRPA_IN201308UV02 PRPA_IN201308UV02;
	}
	#endregion

	#region Interactions HL7
	/// <summary>
	/// Enveloppe de transmission : identifiant du message, date, interaction, émetteur et
	/// destinataires.
	/// </summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public abstract class MCCI_MT000100UV01Message
	{
		public MCCI_MT000100UV01Message()
		{
			ITSVersion = "XML_1.0";
		}

		public II id { get; set; }
		public TS creationTime { get; set; }
		public II interactionId { get; set; }
		public CS processingCode { get; set; }
		public CS processingModeCode { get; set; }
		public CS acceptAckCode { get; set; }

		[XmlElement("receiver")]
		public MCCI_MT000100UV01Receiver[] receiver { get; set; }

		public MCCI_MT000100UV01Sender sender { get; set; }

		[XmlAttribute]
		public string ITSVersion { get; set; }
	}

	/// <summary>Création du dossier patient.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201311UV02 : MCCI_MT000100UV01Message
	{
		public MFMI_MT700701UV01ControlActProcess controlActProcess { get; set; }
	}

	/// <summary>Mise à jour des attributs administratifs du patient.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201314UV02 : MCCI_MT000100UV01Message
	{
		public MFMI_MT700701UV01ControlActProcess controlActProcess { get; set; }
	}

	/// <summary>Demande des attributs administratifs d'un patient désigné par son identifiant.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201307UV02 : MCCI_MT000100UV01Message
	{
		public MFMI_MT700701UV01ControlActProcess controlActProcess { get; set; }
	}

	/// <summary>Réponse à PRPA_IN201307UV02 : accusé, patient trouvé et résultat de la requête.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201308UV02 : MCCI_MT000100UV01Message
	{
		[XmlElement("acknowledgement")]
		public MCCI_MT000200UV01Acknowledgement[] acknowledgement { get; set; }

		public MFMI_MT700701UV01ControlActProcess controlActProcess { get; set; }
	}

	/// <summary>Accusé d'application (MCCI_IN000002UV01).</summary>
	[XmlInclude(typeof(PRPA_IN201311UV02_ResponseType))]
	[XmlInclude(typeof(PRPA_IN201314UV02_ResponseType))]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class MCCI_IN000002UV01 : MCCI_MT000100UV01Message
	{
		[XmlElement("acknowledgement")]
		public MCCI_MT000200UV01Acknowledgement[] acknowledgement { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201311UV02_ResponseType : MCCI_IN000002UV01 { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(Namespace = "urn:hl7-org:v3")]
	public class PRPA_IN201314UV02_ResponseType : MCCI_IN000002UV01 { }
	#endregion

	#region Transmission
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000100UV01.Receiver", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000100UV01Receiver
	{
		public MCCI_MT000100UV01Receiver()
		{
			typeCode = "RCV";
		}

		public MCCI_MT000100UV01Device device { get; set; }

		[XmlAttribute]
		public string typeCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000100UV01.Sender", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000100UV01Sender
	{
		public MCCI_MT000100UV01Sender()
		{
			typeCode = "SND";
		}

		public MCCI_MT000100UV01Device device { get; set; }

		[XmlAttribute]
		public string typeCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000100UV01.Device", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000100UV01Device
	{
		public MCCI_MT000100UV01Device()
		{
			classCode = "DEV";
			determinerCode = "INSTANCE";
		}

		[XmlElement("id")]
		public II[] id { get; set; }

		[XmlAttribute]
		public string classCode { get; set; }

		[XmlAttribute]
		public string determinerCode { get; set; }
	}

	/// <summary>Accusé : typeCode AA (accepté), AE (erreur) ou AR (rejet), et ses détails.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000200UV01.Acknowledgement", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000200UV01Acknowledgement
	{
		public CS typeCode { get; set; }
		public MCCI_MT000200UV01TargetMessage targetMessage { get; set; }

		[XmlElement("acknowledgementDetail")]
		public MCCI_MT000200UV01AcknowledgementDetail[] acknowledgementDetail { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000200UV01.TargetMessage", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000200UV01TargetMessage
	{
		public II id { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MCCI_MT000200UV01.AcknowledgementDetail", Namespace = "urn:hl7-org:v3")]
	public class MCCI_MT000200UV01AcknowledgementDetail
	{
		public CE code { get; set; }
		public ED text { get; set; }

		[XmlAttribute]
		public string typeCode { get; set; }
	}
	#endregion

	#region Acte de contrôle et patient
	/// <summary>
	/// Acte de contrôle : l'enregistrement (requête de création, événement de mise à jour ou
	/// patient trouvé), ou la requête par paramètres et son résultat.
	/// </summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MFMI_MT700701UV01.ControlActProcess", Namespace = "urn:hl7-org:v3")]
	public class MFMI_MT700701UV01ControlActProcess
	{
		public MFMI_MT700701UV01ControlActProcess()
		{
			classCode = "CACT";
			moodCode = "EVN";
		}

		public CD code { get; set; }

		[XmlElement("subject")]
		public MFMI_MT700701UV01Subject1[] subject { get; set; }

		public PRPA_MT201307UV02QueryAck queryAck { get; set; }
		public PRPA_MT201307UV02QueryByParameter queryByParameter { get; set; }

		[XmlAttribute]
		public string classCode { get; set; }

		[XmlAttribute]
		public string moodCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MFMI_MT700701UV01.Subject1", Namespace = "urn:hl7-org:v3")]
	public class MFMI_MT700701UV01Subject1
	{
		public MFMI_MT700701UV01Subject1()
		{
			typeCode = "SUBJ";
		}

		/// <summary>Création du dossier (moodCode RQO).</summary>
		public MFMI_MT700701UV01Registration registrationRequest { get; set; }

		/// <summary>Mise à jour, ou patient rendu par une requête (moodCode EVN).</summary>
		public MFMI_MT700701UV01Registration registrationEvent { get; set; }

		[XmlAttribute]
		public string typeCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MFMI_MT700701UV01.Registration", Namespace = "urn:hl7-org:v3")]
	public class MFMI_MT700701UV01Registration
	{
		public MFMI_MT700701UV01Registration()
		{
			classCode = "REG";
			moodCode = "EVN";
		}

		public CS statusCode { get; set; }
		public MFMI_MT700701UV01Subject2 subject1 { get; set; }

		[XmlAttribute]
		public string classCode { get; set; }

		[XmlAttribute]
		public string moodCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "MFMI_MT700701UV01.Subject2", Namespace = "urn:hl7-org:v3")]
	public class MFMI_MT700701UV01Subject2
	{
		public MFMI_MT700701UV01Subject2()
		{
			typeCode = "SBJ";
		}

		public PRPA_MT201301UV02Patient patient { get; set; }

		[XmlAttribute]
		public string typeCode { get; set; }
	}

	/// <summary>Le patient : ses identifiants (INS...), son statut et la personne.</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201301UV02.Patient", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201301UV02Patient
	{
		public PRPA_MT201301UV02Patient()
		{
			classCode = "PAT";
		}

		[XmlElement("id")]
		public II[] id { get; set; }

		public CS statusCode { get; set; }
		public PRPA_MT201301UV02Person patientPerson { get; set; }

		[XmlAttribute]
		public string classCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201301UV02.Person", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201301UV02Person
	{
		public PRPA_MT201301UV02Person()
		{
			classCode = "PSN";
			determinerCode = "INSTANCE";
		}

		[XmlElement("name")]
		public PN[] name { get; set; }

		[XmlElement("telecom")]
		public TEL[] telecom { get; set; }

		public CE administrativeGenderCode { get; set; }
		public TS birthTime { get; set; }

		[XmlElement("addr")]
		public AD[] addr { get; set; }

		[XmlAttribute]
		public string classCode { get; set; }

		[XmlAttribute]
		public string determinerCode { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201307UV02.QueryByParameter", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201307UV02QueryByParameter
	{
		public II queryId { get; set; }
		public CS statusCode { get; set; }
		public CS responsePriorityCode { get; set; }
		public PRPA_MT201307UV02ParameterList parameterList { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201307UV02.ParameterList", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201307UV02ParameterList
	{
		[XmlElement("patientIdentifier")]
		public PRPA_MT201307UV02PatientIdentifier[] patientIdentifier { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201307UV02.PatientIdentifier", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201307UV02PatientIdentifier
	{
		[XmlElement("value")]
		public II[] value { get; set; }

		public ST semanticsText { get; set; }
	}

	/// <summary>Résultat de la requête : OK (trouvé), NF (non trouvé), AE (erreur).</summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(TypeName = "PRPA_MT201307UV02.QueryAck", Namespace = "urn:hl7-org:v3")]
	public class PRPA_MT201307UV02QueryAck
	{
		public II queryId { get; set; }
		public CS queryResponseCode { get; set; }
	}
	#endregion

	#region Classes référencées par les modèles du dossier patient
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.Member", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVMember : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.OtherIDs", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVOtherIDs : HL7InfrastructureRoot
	{
		[XmlElement("id")]
		public II[] id { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.ContactParty", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVContactParty : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.Guardian", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVGuardian : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.Guarantor", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVGuarantor : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030007UV.BirthPlace", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030007UVBirthPlace : HL7InfrastructureRoot
	{
		public COCT_MT710007UV07Place birthplace { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT030207UV07.Person", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT030207UV07Person : HL7InfrastructureRoot
	{
		[XmlElement("name")]
		public PN[] name { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT090303UV01.Device", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT090303UV01Device : HL7InfrastructureRoot
	{
		[XmlElement("id")]
		public II[] id { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT150003UV03.Organization", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT150003UV03Organization : HL7InfrastructureRoot
	{
		[XmlElement("id")]
		public II[] id { get; set; }

		[XmlElement("name")]
		public ON[] name { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT960000UV05.Author", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT960000UV05Author : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT960000UV05.Component1", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT960000UV05Component1 : HL7InfrastructureRoot { }

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(TypeName = "COCT_MT960000UV05.Component2", Namespace = "urn:hl7-org:v3")]
	public class COCT_MT960000UV05Component2 : HL7InfrastructureRoot { }
	#endregion
}
