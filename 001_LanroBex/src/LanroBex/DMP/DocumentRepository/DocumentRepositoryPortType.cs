using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "urn:ihe:iti:xds-b:2007")]
	public class RetrieveDocumentSetRequestTypeDocumentRequest
	{
		private string homeCommunityIdField;
		private string repositoryUniqueIdField;
		private string documentUniqueIdField;

		[XmlElement(Order = 0)]
		public string HomeCommunityId
		{
			get { return this.homeCommunityIdField; }
			set { this.homeCommunityIdField = value; }
		}

		[XmlElement(Order = 1)]
		public string RepositoryUniqueId
		{
			get { return this.repositoryUniqueIdField; }
			set { this.repositoryUniqueIdField = value; }
		}

		[XmlElement(Order = 2)]
		public string DocumentUniqueId
		{
			get { return this.documentUniqueIdField; }
			set { this.documentUniqueIdField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class QueryExpressionType
	{
		private System.Xml.XmlNode[] anyField;
		private string queryLanguageField;
		[XmlText]
		[XmlAnyElement(Order = 0)]
		public System.Xml.XmlNode[] Any
		{
			get { return this.anyField; }
			set { this.anyField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string queryLanguage
		{
			get { return this.queryLanguageField; }
			set { this.queryLanguageField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[XmlInclude(typeof(NotifyActionType))]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public abstract class ActionType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class NotifyActionType : ActionType
	{
		private string notificationOptionField;
		private string endPointField;
		public NotifyActionType()
		{
			this.notificationOptionField = "urn:oasis:names:tc:ebxml-regrep:NotificationOptionType:ObjectRefs";
		}

		[XmlAttribute(DataType = "anyURI")]
		[DefaultValue("urn:oasis:names:tc:ebxml-regrep:NotificationOptionType:ObjectRefs")]
		public string notificationOption
		{
			get { return this.notificationOptionField; }
			set { this.notificationOptionField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string endPoint
		{
			get { return this.endPointField; }
			set { this.endPointField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class PersonNameType
	{
		private string firstNameField;
		private string middleNameField;
		private string lastNameField;
		[XmlAttribute]
		public string firstName
		{
			get { return this.firstNameField; }
			set { this.firstNameField = value; }
		}

		[XmlAttribute]
		public string middleName
		{
			get { return this.middleNameField; }
			set { this.middleNameField = value; }
		}

		[XmlAttribute]
		public string lastName
		{
			get { return this.lastNameField; }
			set { this.lastNameField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class EmailAddressType
	{
		private string addressField;
		private string typeField;
		[XmlAttribute]
		public string address
		{
			get { return this.addressField; }
			set { this.addressField = value; }
		}

		[XmlAttribute]
		public string type
		{
			get { return this.typeField; }
			set { this.typeField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class TelephoneNumberType
	{
		private string areaCodeField;
		private string countryCodeField;
		private string extensionField;
		private string numberField;
		private string phoneTypeField;
		[XmlAttribute]
		public string areaCode
		{
			get { return this.areaCodeField; }
			set { this.areaCodeField = value; }
		}

		[XmlAttribute]
		public string countryCode
		{
			get { return this.countryCodeField; }
			set { this.countryCodeField = value; }
		}

		[XmlAttribute]
		public string extension
		{
			get { return this.extensionField; }
			set { this.extensionField = value; }
		}

		[XmlAttribute]
		public string number
		{
			get { return this.numberField; }
			set { this.numberField = value; }
		}

		[XmlAttribute]
		public string phoneType
		{
			get { return this.phoneTypeField; }
			set { this.phoneTypeField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class PostalAddressType
	{
		private string cityField;
		private string countryField;
		private string postalCodeField;
		private string stateOrProvinceField;
		private string streetField;
		private string streetNumberField;
		[XmlAttribute]
		public string city
		{
			get { return this.cityField; }
			set { this.cityField = value; }
		}

		[XmlAttribute]
		public string country
		{
			get { return this.countryField; }
			set { this.countryField = value; }
		}

		[XmlAttribute]
		public string postalCode
		{
			get { return this.postalCodeField; }
			set { this.postalCodeField = value; }
		}

		[XmlAttribute]
		public string stateOrProvince
		{
			get { return this.stateOrProvinceField; }
			set { this.stateOrProvinceField = value; }
		}

		[XmlAttribute]
		public string street
		{
			get { return this.streetField; }
			set { this.streetField = value; }
		}

		[XmlAttribute]
		public string streetNumber
		{
			get { return this.streetNumberField; }
			set { this.streetNumberField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ObjectRefListType
	{
		private ObjectRefType[] objectRefField;
		[XmlElement("ObjectRef", Order = 0)]
		public ObjectRefType[] ObjectRef
		{
			get { return this.objectRefField; }
			set { this.objectRefField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ObjectRefType : IdentifiableType
	{
		private bool createReplicaField;
		public ObjectRefType()
		{
			this.createReplicaField = false;
		}

		[XmlAttribute]
		[DefaultValue(false)]
		public bool createReplica
		{
			get { return this.createReplicaField; }
			set { this.createReplicaField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[XmlInclude(typeof(RegistryObjectType))]
	[XmlInclude(typeof(NotificationType))]
	[XmlInclude(typeof(AdhocQueryType))]
	[XmlInclude(typeof(SubscriptionType))]
	[XmlInclude(typeof(FederationType))]
	[XmlInclude(typeof(RegistryType))]
	[XmlInclude(typeof(PersonType))]
	[XmlInclude(typeof(UserType))]
	[XmlInclude(typeof(SpecificationLinkType))]
	[XmlInclude(typeof(ServiceBindingType))]
	[XmlInclude(typeof(ServiceType))]
	[XmlInclude(typeof(RegistryPackageType))]
	[XmlInclude(typeof(OrganizationType))]
	[XmlInclude(typeof(ExtrinsicObjectType))]
	[XmlInclude(typeof(ExternalLinkType))]
	[XmlInclude(typeof(ClassificationSchemeType))]
	[XmlInclude(typeof(ClassificationNodeType))]
	[XmlInclude(typeof(AuditableEventType))]
	[XmlInclude(typeof(AssociationType1))]
	[XmlInclude(typeof(ExternalIdentifierType))]
	[XmlInclude(typeof(ClassificationType))]
	[XmlInclude(typeof(ObjectRefType))]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	[XmlRoot(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class IdentifiableType
	{
		private SlotType1[] slotField;
		private string idField;
		private string homeField;
		[XmlElement("Slot", Order = 0)]
		public SlotType1[] Slot
		{
			get { return this.slotField; }
			set { this.slotField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string id
		{
			get { return this.idField; }
			set { this.idField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string home
		{
			get { return this.homeField; }
			set { this.homeField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class SlotType1
	{
		private ValueListType valueListField;
		private string nameField;
		private string slotTypeField;
		[XmlElement(Order = 0)]
		public ValueListType ValueList
		{
			get { return this.valueListField; }
			set { this.valueListField = value; }
		}

		[XmlAttribute]
		public string name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string slotType
		{
			get { return this.slotTypeField; }
			set { this.slotTypeField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ValueListType
	{
		private string[] valueField;
		[XmlElement("Value", Order = 0)]
		public string[] Value
		{
			get { return this.valueField; }
			set { this.valueField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[XmlInclude(typeof(NotificationType))]
	[XmlInclude(typeof(AdhocQueryType))]
	[XmlInclude(typeof(SubscriptionType))]
	[XmlInclude(typeof(FederationType))]
	[XmlInclude(typeof(RegistryType))]
	[XmlInclude(typeof(PersonType))]
	[XmlInclude(typeof(UserType))]
	[XmlInclude(typeof(SpecificationLinkType))]
	[XmlInclude(typeof(ServiceBindingType))]
	[XmlInclude(typeof(ServiceType))]
	[XmlInclude(typeof(RegistryPackageType))]
	[XmlInclude(typeof(OrganizationType))]
	[XmlInclude(typeof(ExtrinsicObjectType))]
	[XmlInclude(typeof(ExternalLinkType))]
	[XmlInclude(typeof(ClassificationSchemeType))]
	[XmlInclude(typeof(ClassificationNodeType))]
	[XmlInclude(typeof(AuditableEventType))]
	[XmlInclude(typeof(AssociationType1))]
	[XmlInclude(typeof(ExternalIdentifierType))]
	[XmlInclude(typeof(ClassificationType))]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class RegistryObjectType : IdentifiableType
	{
		private InternationalStringType nameField;
		private InternationalStringType descriptionField;
		private VersionInfoType versionInfoField;
		private ClassificationType[] classificationField;
		private ExternalIdentifierType[] externalIdentifierField;
		private string lidField;
		private string objectTypeField;
		private string statusField;
		[XmlElement(Order = 0)]
		public InternationalStringType Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[XmlElement(Order = 1)]
		public InternationalStringType Description
		{
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}

		[XmlElement(Order = 2)]
		public VersionInfoType VersionInfo
		{
			get { return this.versionInfoField; }
			set { this.versionInfoField = value; }
		}

		[XmlElement("Classification", Order = 3)]
		public ClassificationType[] Classification
		{
			get { return this.classificationField; }
			set { this.classificationField = value; }
		}

		[XmlElement("ExternalIdentifier", Order = 4)]
		public ExternalIdentifierType[] ExternalIdentifier
		{
			get { return this.externalIdentifierField; }
			set { this.externalIdentifierField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string lid
		{
			get { return this.lidField; }
			set { this.lidField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string objectType
		{
			get { return this.objectTypeField; }
			set { this.objectTypeField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string status
		{
			get { return this.statusField; }
			set { this.statusField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class InternationalStringType
	{
		private LocalizedStringType[] localizedStringField;
		[XmlElement("LocalizedString", Order = 0)]
		public LocalizedStringType[] LocalizedString
		{
			get { return this.localizedStringField; }
			set { this.localizedStringField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class LocalizedStringType
	{
		private string langField;
		private string charsetField;
		private string valueField;

		public LocalizedStringType()
		{
			this.charsetField = "UTF-8";
		}

		[XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/XML/1998/namespace")]
		public string lang
		{
			get { return this.langField; }
			set { this.langField = value; }
		}

		[XmlAttribute]
		[DefaultValue("UTF-8")]
		public string charset
		{
			get { return this.charsetField; }
			set { this.charsetField = value; }
		}

		[XmlAttribute]
		public string value
		{
			get { return this.valueField; }
			set { this.valueField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class VersionInfoType
	{
		private string versionNameField;
		private string commentField;

		public VersionInfoType()
		{
			this.versionNameField = "1.1";
		}

		[XmlAttribute]
		[DefaultValue("1.1")]
		public string versionName
		{
			get { return this.versionNameField; }
			set { this.versionNameField = value; }
		}

		[XmlAttribute]
		public string comment
		{
			get { return this.commentField; }
			set { this.commentField = value; }
		}
	}
}
