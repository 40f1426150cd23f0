using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LanroBex.DMP.DocumentRepository
{
	/// <summary>
	/// Alimentation de l'entrepôt (XDS.b) : les métadonnées à enregistrer et le contenu des
	/// documents, chacun désigné par l'identifiant de son ExtrinsicObject.
	/// </summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "urn:ihe:iti:xds-b:2007")]
	[XmlRoot("ProvideAndRegisterDocumentSetRequest", Namespace = "urn:ihe:iti:xds-b:2007")]
	public class ProvideAndRegisterDocumentSetRequestType
	{
		[XmlElement(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0", Order = 0)]
		public SubmitObjectsRequest SubmitObjectsRequest { get; set; }

		[XmlElement("Document", Order = 1)]
		public ProvideAndRegisterDocumentSetRequestTypeDocument[] Document { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "urn:ihe:iti:xds-b:2007")]
	public class ProvideAndRegisterDocumentSetRequestTypeDocument
	{
		[XmlAttribute(DataType = "anyURI")]
		public string id { get; set; }

		[XmlText(DataType = "base64Binary")]
		public byte[] Value { get; set; }
	}

	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0")]
	public class SubmitObjectsRequest
	{
		[XmlArray(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0", Order = 0)]
		[XmlArrayItem("Slot", Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0", IsNullable = false)]
		public SlotType1[] RequestSlotList { get; set; }

		[XmlElement(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0", Order = 1)]
		public RegistryObjectListType RegistryObjectList { get; set; }
	}

	/// <summary>
	/// Objets soumis : fiches des documents, lot de soumission, classifications et associations.
	/// </summary>
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
	public class RegistryObjectListType
	{
		[XmlElement("Association", typeof(AssociationType1), Order = 0)]
		[XmlElement("Classification", typeof(ClassificationType), Order = 0)]
		[XmlElement("ExternalIdentifier", typeof(ExternalIdentifierType), Order = 0)]
		[XmlElement("ExtrinsicObject", typeof(ExtrinsicObjectType), Order = 0)]
		[XmlElement("ObjectRef", typeof(ObjectRefType), Order = 0)]
		[XmlElement("RegistryPackage", typeof(RegistryPackageType), Order = 0)]
		public IdentifiableType[] Items { get; set; }
	}
}
