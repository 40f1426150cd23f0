using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace LanroBex.DMP.GestionDossierPatientPartage
{
	/// <summary>
	/// Représente un client pour le service GDP.
	/// </summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class GDP_PortTypeClient : System.ServiceModel.ClientBase<GDP_PortType>, GDP_PortType
	{
		public enum EndpointConfiguration
		{
			GDP_Binding_Soap12
		}

		public GDP_PortTypeClient() :
				base(GDP_PortTypeClient.GetDefaultBinding(), GDP_PortTypeClient.GetDefaultEndpointAddress())
		{
			this.Endpoint.Name = GDP_PortTypeClient.EndpointConfiguration.GDP_Binding_Soap12.ToString();
		}

		public GDP_PortTypeClient(GDP_PortTypeClient.EndpointConfiguration endpointConfiguration) :
				base(GDP_PortTypeClient.GetBindingForEndpoint(endpointConfiguration), GDP_PortTypeClient.GetEndpointAddress(endpointConfiguration))
		{
			this.Endpoint.Name = endpointConfiguration.ToString();
		}

		public GDP_PortTypeClient(GDP_PortTypeClient.EndpointConfiguration endpointConfiguration, string remoteAddress) :
				base(GDP_PortTypeClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
		{
			this.Endpoint.Name = endpointConfiguration.ToString();
		}

		public GDP_PortTypeClient(GDP_PortTypeClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) :
				base(GDP_PortTypeClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
		{
			this.Endpoint.Name = endpointConfiguration.ToString();
		}

		public GDP_PortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		PatientRevise_PRPA_IN201314UV02Response GDP_PortType.PatientRevise_PRPA_IN201314UV02(PatientRevise_PRPA_IN201314UV02Request request)
		{
			return base.Channel.PatientRevise_PRPA_IN201314UV02(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201314UV02 d'assertion de mise à jour des attributs administratifs
		/// d'un patient
		/// /!\ Le gestionnaire de dossier patient doit accepter cette interaction uniquement
		/// dans le cadre de l'utilisation de l'option PCC-3.14 Patient
		/// Administration Management pour l'actor PLADM.
		/// </summary>
		public PRPA_IN201314UV02_ResponseType PatientRevise_PRPA_IN201314UV02(PRPA_IN201314UV02 PRPA_IN201314UV02)
		{
			PatientRevise_PRPA_IN201314UV02Request inValue = new PatientRevise_PRPA_IN201314UV02Request();
			inValue.PRPA_IN201314UV02 = PRPA_IN201314UV02;
			PatientRevise_PRPA_IN201314UV02Response retVal = ((GDP_PortType)(this)).PatientRevise_PRPA_IN201314UV02(inValue);
			return retVal.PRPA_IN201314UV02_Response;
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<PatientRevise_PRPA_IN201314UV02Response> GDP_PortType.PatientRevise_PRPA_IN201314UV02Async(PatientRevise_PRPA_IN201314UV02Request request)
		{
			return base.Channel.PatientRevise_PRPA_IN201314UV02Async(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201314UV02 d'assertion de mise à jour des attributs administratifs
		/// d'un patient
		/// /!\ Le gestionnaire de dossier patient doit accepter cette interaction uniquement
		/// dans le cadre de l'utilisation de l'option PCC-3.14 Patient
		/// Administration Management pour l'actor PLADM.
		/// </summary>
		public System.Threading.Tasks.Task<PatientRevise_PRPA_IN201314UV02Response> PatientRevise_PRPA_IN201314UV02Async(PRPA_IN201314UV02 PRPA_IN201314UV02)
		{
			PatientRevise_PRPA_IN201314UV02Request inValue = new PatientRevise_PRPA_IN201314UV02Request();
			inValue.PRPA_IN201314UV02 = PRPA_IN201314UV02;
			return ((GDP_PortType)(this)).PatientRevise_PRPA_IN201314UV02Async(inValue);
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		PatientAdd_PRPA_IN201311UV02Response GDP_PortType.PatientAdd_PRPA_IN201311UV02(PatientAdd_PRPA_IN201311UV02Request request)
		{
			return base.Channel.PatientAdd_PRPA_IN201311UV02(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201311UV02 de création d'un dossier patient :
		/// - actor : PLADM
		/// - option : Patient-Administration-Management (PCC-3.14)
		/// - transaction : Patient-Identity-Feed-HL7-v3 (PCC-3)
		/// </summary>
		public PRPA_IN201311UV02_ResponseType PatientAdd_PRPA_IN201311UV02(PRPA_IN201311UV02 PRPA_IN201311UV02)
		{
			PatientAdd_PRPA_IN201311UV02Request inValue = new PatientAdd_PRPA_IN201311UV02Request();
			inValue.PRPA_IN201311UV02 = PRPA_IN201311UV02;
			PatientAdd_PRPA_IN201311UV02Response retVal = ((GDP_PortType)(this)).PatientAdd_PRPA_IN201311UV02(inValue);
			return retVal.PRPA_IN201311UV02_Response;
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<PatientAdd_PRPA_IN201311UV02Response> GDP_PortType.PatientAdd_PRPA_IN201311UV02Async(PatientAdd_PRPA_IN201311UV02Request request)
		{
			return base.Channel.PatientAdd_PRPA_IN201311UV02Async(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201311UV02 de création d'un dossier patient :
		/// - actor : PLADM
		/// - option : Patient-Administration-Management (PCC-3.14)
		/// - transaction : Patient-Identity-Feed-HL7-v3 (PCC-3)
		/// </summary>
		public System.Threading.Tasks.Task<PatientAdd_PRPA_IN201311UV02Response> PatientAdd_PRPA_IN201311UV02Async(PRPA_IN201311UV02 PRPA_IN201311UV02)
		{
			PatientAdd_PRPA_IN201311UV02Request inValue = new PatientAdd_PRPA_IN201311UV02Request();
			inValue.PRPA_IN201311UV02 = PRPA_IN201311UV02;
			return ((GDP_PortType)(this)).PatientAdd_PRPA_IN201311UV02Async(inValue);
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		PatientGetDemographics_PRPA_IN201307UV02Response GDP_PortType.PatientGetDemographics_PRPA_IN201307UV02(PatientGetDemographics_PRPA_IN201307UV02Request request)
		{
			return base.Channel.PatientGetDemographics_PRPA_IN201307UV02(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201307UV02 de demande de récupération d’identifiant des attributs
		/// administratifs du patient.
		/// </summary>
		public PRPA_IN201308UV02 PatientGetDemographics_PRPA_IN201307UV02(PRPA_IN201307UV02 PRPA_IN201307UV02)
		{
			PatientGetDemographics_PRPA_IN201307UV02Request inValue = new PatientGetDemographics_PRPA_IN201307UV02Request();
			inValue.PRPA_IN201307UV02 = PRPA_IN201307UV02;
			PatientGetDemographics_PRPA_IN201307UV02Response retVal = ((GDP_PortType)(this)).PatientGetDemographics_PRPA_IN201307UV02(inValue);
			return retVal.PRPA_IN201308UV02;
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		System.Threading.Tasks.Task<PatientGetDemographics_PRPA_IN201307UV02Response> GDP_PortType.PatientGetDemographics_PRPA_IN201307UV02Async(PatientGetDemographics_PRPA_IN201307UV02Request request)
		{
			return base.Channel.PatientGetDemographics_PRPA_IN201307UV02Async(request);
		}

		/// <summary>
		/// Réception du message XML HL7 v3 codes IHE PRPA_IN201307UV02 de demande de récupération d’identifiant des attributs
		/// administratifs du patient.
		/// </summary>
		public System.Threading.Tasks.Task<PatientGetDemographics_PRPA_IN201307UV02Response> PatientGetDemographics_PRPA_IN201307UV02Async(PRPA_IN201307UV02 PRPA_IN201307UV02)
		{
			PatientGetDemographics_PRPA_IN201307UV02Request inValue = new PatientGetDemographics_PRPA_IN201307UV02Request();
			inValue.PRPA_IN201307UV02 = PRPA_IN201307UV02;
			return ((GDP_PortType)(this)).PatientGetDemographics_PRPA_IN201307UV02Async(inValue);
		}

		public virtual System.Threading.Tasks.Task OpenAsync()
		{
			return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
		}

		public virtual System.Threading.Tasks.Task CloseAsync()
		{
			return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
		}

		private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
		{
			if ((endpointConfiguration == EndpointConfiguration.GDP_Binding_Soap12))
			{
				System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
				System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
				textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
				result.Elements.Add(textBindingElement);
				System.ServiceModel.Channels.HttpsTransportBindingElement httpsBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
				httpsBindingElement.AllowCookies = true;
				httpsBindingElement.MaxBufferSize = int.MaxValue;
				httpsBindingElement.MaxReceivedMessageSize = 2147483647;
				result.Elements.Add(httpsBindingElement);
				return result;
			}
			throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
		}

		private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
		{
			if ((endpointConfiguration == EndpointConfiguration.GDP_Binding_Soap12))
			{
				return new System.ServiceModel.EndpointAddress("https://dev6.lps-igc-sante.dmp.gouv.fr/si-dmp-server/v2/services/");
			}
			throw new System.InvalidOperationException(string.Format("Le point de terminaison nommé \'{0}\' est introuvable.", endpointConfiguration));
		}

		private static System.ServiceModel.Channels.Binding GetDefaultBinding()
		{
			return GDP_PortTypeClient.GetBindingForEndpoint(EndpointConfiguration.GDP_Binding_Soap12);
		}

		private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress()
		{
			return GDP_PortTypeClient.GetEndpointAddress(EndpointConfiguration.GDP_Binding_Soap12);
		}
	}
}
