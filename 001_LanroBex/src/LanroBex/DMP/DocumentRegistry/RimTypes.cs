using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LanroBex.DMP.DocumentRegistry
{
	[XmlInclude(typeof(RegistryObjectType))]
	[XmlInclude(typeof(ClassificationType))]
	[XmlInclude(typeof(ExternalIdentifierType))]
	[XmlInclude(typeof(AssociationType1))]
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

namespace LanroBex.DMP.DocumentRegistry
{
	[XmlInclude(typeof(ClassificationType))]
	[XmlInclude(typeof(ExternalIdentifierType))]
	[XmlInclude(typeof(AssociationType1))]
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

namespace LanroBex.DMP.DocumentRegistry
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

namespace LanroBex.DMP.DocumentRegistry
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

namespace LanroBex.DMP.DocumentRegistry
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

namespace LanroBex.DMP.DocumentRegistry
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

namespace LanroBex.DMP.DocumentRegistry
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

namespace LanroBex.DMP.DocumentRegistry
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ClassificationType : RegistryObjectType
	{
		private string classificationSchemeField;
		private string classifiedObjectField;
		private string classificationNodeField;
		private string nodeRepresentationField;
		[XmlAttribute(DataType = "anyURI")]
		public string classificationScheme
		{
			get { return this.classificationSchemeField; }
			set { this.classificationSchemeField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string classifiedObject
		{
			get { return this.classifiedObjectField; }
			set { this.classifiedObjectField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string classificationNode
		{
			get { return this.classificationNodeField; }
			set { this.classificationNodeField = value; }
		}

		[XmlAttribute]
		public string nodeRepresentation
		{
			get { return this.nodeRepresentationField; }
			set { this.nodeRepresentationField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRegistry
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ExternalIdentifierType : RegistryObjectType
	{
		private string registryObjectField;
		private string identificationSchemeField;
		private string valueField;
		[XmlAttribute(DataType = "anyURI")]
		public string registryObject
		{
			get { return this.registryObjectField; }
			set { this.registryObjectField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string identificationScheme
		{
			get { return this.identificationSchemeField; }
			set { this.identificationSchemeField = value; }
		}

		[XmlAttribute]
		public string value
		{
			get { return this.valueField; }
			set { this.valueField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRegistry
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class AssociationType1 : RegistryObjectType
	{
		private string associationTypeField;
		private string sourceObjectField;
		private string targetObjectField;
		[XmlAttribute(DataType = "anyURI")]
		public string associationType
		{
			get { return this.associationTypeField; }
			set { this.associationTypeField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string sourceObject
		{
			get { return this.sourceObjectField; }
			set { this.sourceObjectField = value; }
		}

		[XmlAttribute(DataType = "anyURI")]
		public string targetObject
		{
			get { return this.targetObjectField; }
			set { this.targetObjectField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRegistry
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:query:3.0")]
	public enum ResponseOptionTypeReturnType
	{
		ObjectRef,
		RegistryObject,
		LeafClass,
		LeafClassWithRepositoryItem,
	}
}
