using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LanroBex.DMP.DocumentRepository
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

namespace LanroBex.DMP.DocumentRepository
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

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ExtrinsicObjectType : RegistryObjectType
	{
		private string mimeTypeField;
		[XmlAttribute]
		public string mimeType
		{
			get { return this.mimeTypeField; }
			set { this.mimeTypeField = value; }
		}
	}
}

namespace LanroBex.DMP.DocumentRepository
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

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class AuditableEventType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ClassificationNodeType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ClassificationSchemeType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ExternalLinkType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class OrganizationType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[XmlInclude(typeof(UserType))]
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class PersonType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class UserType : PersonType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class RegistryPackageType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ServiceType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class ServiceBindingType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class SpecificationLinkType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class SubscriptionType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class FederationType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class RegistryType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class AdhocQueryType : RegistryObjectType
	{
	}
}

namespace LanroBex.DMP.DocumentRepository
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class NotificationType : RegistryObjectType
	{
	}
}
