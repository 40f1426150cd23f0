using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace LanroBex.Utils
{
    /// <summary>
    /// Met en forme le contrat de message d'une opération comme XmlSerializerFormat (en-têtes et
    /// parties du corps sous leurs noms et espaces de noms). Le WCF de Mono écrit les en-têtes des
    /// contrats de message avec le DataContractSerializer et perd l'espace de noms des parties du
    /// corps ; sous .NET le message est le même qu'avec le formateur d'origine.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class XmlMessageContractFormatAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) { }
        public void Validate(OperationDescription operationDescription) { }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            clientOperation.Formatter = new XmlMessageContractFormatter(operationDescription);
            clientOperation.SerializeRequest = true;
            clientOperation.DeserializeReply = true;
        }
    }

    internal class XmlMessageContractFormatter : IClientMessageFormatter
    {
        private static readonly ConcurrentDictionary<string, XmlSerializer> serializers = new ConcurrentDictionary<string, XmlSerializer>();
        private readonly string action;
        private readonly string contractNamespace;
        private readonly Type replyType;
        private readonly MethodInfo taskResult;

        public XmlMessageContractFormatter(OperationDescription operation)
        {
            action = operation.Messages[0].Action;
            contractNamespace = operation.DeclaringContract.Namespace;
            // Mono fait de chaque méthode Async une opération à part dont SyncMethod rend la tâche :
            // la réponse lui est alors rendue dans une tâche terminée.
            MethodInfo method = operation.SyncMethod ?? operation.TaskMethod;
            replyType = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : method.ReturnType;
            if (operation.SyncMethod != null && operation.SyncMethod.ReturnType.IsGenericType)
                taskResult = typeof(System.Threading.Tasks.Task).GetMethod("FromResult").MakeGenericMethod(replyType);
        }

        /// <summary>Un membre du contrat : en-tête ou partie du corps.</summary>
        private class Part
        {
            public MemberInfo Member;
            public Type Type;
            public string Name, Namespace;
            public bool IsHeader, Unwrapped;
            public XmlArrayItemAttribute Item;
            public int Order;

            public object Get(object o) { return Member is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)Member).GetValue(o); }
            public void Set(object o, object v) { if (Member is FieldInfo f) f.SetValue(o, v); else ((PropertyInfo)Member).SetValue(o, v); }
        }

        private IEnumerable<Part> Parts(Type type, string bodyNamespace)
        {
            foreach (MemberInfo m in type.GetMembers(BindingFlags.Public | BindingFlags.Instance).Where(m => m is FieldInfo || m is PropertyInfo))
            {
                MessageHeaderAttribute h = m.GetCustomAttribute<MessageHeaderAttribute>();
                MessageBodyMemberAttribute b = m.GetCustomAttribute<MessageBodyMemberAttribute>();
                if (h == null && b == null)
                    continue;
                XmlElementAttribute e = m.GetCustomAttribute<XmlElementAttribute>();
                Type t = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
                yield return new Part
                {
                    Member = m,
                    Type = t,
                    IsHeader = h != null,
                    Name = (h != null ? h.Name : b.Name) ?? (string.IsNullOrEmpty(e?.ElementName) ? m.Name : e.ElementName),
                    Namespace = e?.Namespace ?? (h != null ? h.Namespace : b.Namespace) ?? bodyNamespace,
                    Unwrapped = t.IsArray && t != typeof(byte[]) && e != null,
                    Item = m.GetCustomAttribute<XmlArrayItemAttribute>(),
                    Order = b?.Order ?? 0
                };
            }
        }

        private static XmlSerializer Serializer(Type type, string name, string ns)
        {
            return serializers.GetOrAdd(type.AssemblyQualifiedName + "|" + name + "|" + ns, k => new XmlSerializer(type, new XmlRootAttribute(name) { Namespace = ns }));
        }

        /// <summary>Élément d'un objet tableau : nom de XmlArrayItem, sinon celui du type.</summary>
        private static KeyValuePair<string, string> ItemName(Part p)
        {
            Type t = p.Type.GetElementType();
            XmlTypeAttribute xt = t.GetCustomAttribute<XmlTypeAttribute>();
            return new KeyValuePair<string, string>(p.Item?.ElementName ?? xt?.TypeName ?? t.Name, p.Item?.Namespace ?? xt?.Namespace ?? p.Namespace);
        }

        private static void Write(XmlWriter writer, Part p, object value)
        {
            XmlSerializerNamespaces none = new XmlSerializerNamespaces(new[] { new XmlQualifiedName(string.Empty, string.Empty) });
            if (p.Type.IsArray && p.Type != typeof(byte[]))
            {
                KeyValuePair<string, string> item = p.Unwrapped ? new KeyValuePair<string, string>(p.Name, p.Namespace) : ItemName(p);
                if (!p.Unwrapped)
                    writer.WriteStartElement(p.Name, p.Namespace);
                foreach (object o in (IEnumerable)value)
                    Serializer(p.Type.GetElementType(), item.Key, item.Value).Serialize(writer, o, none);
                if (!p.Unwrapped)
                    writer.WriteEndElement();
            }
            else
            {
                Serializer(p.Type, p.Name, p.Namespace).Serialize(writer, value, none);
            }
        }

        private static object Read(Part p, List<XElement> elements)
        {
            XName name = XName.Get(p.Name, p.Namespace ?? string.Empty);
            if (p.Type.IsArray && p.Type != typeof(byte[]))
            {
                KeyValuePair<string, string> item = p.Unwrapped ? new KeyValuePair<string, string>(p.Name, p.Namespace) : ItemName(p);
                IEnumerable<XElement> found = p.Unwrapped ? elements.Where(e => e.Name == name) : elements.Where(e => e.Name == name).Take(1).SelectMany(e => e.Elements());
                List<object> items = found.Where(e => e.Name == XName.Get(item.Key, item.Value ?? string.Empty))
                    .Select(e => Serializer(p.Type.GetElementType(), item.Key, item.Value).Deserialize(e.CreateReader())).ToList();
                if (items.Count == 0 && !elements.Any(e => e.Name == name))
                    return null;
                Array a = Array.CreateInstance(p.Type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++)
                    a.SetValue(items[i], i);
                return a;
            }
            XElement element = elements.FirstOrDefault(e => e.Name == name);
            return element == null ? null : Serializer(p.Type, p.Name, p.Namespace).Deserialize(element.CreateReader());
        }

        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            object request = parameters[0];
            MessageContractAttribute mc = request.GetType().GetCustomAttribute<MessageContractAttribute>();
            string bodyNamespace = mc != null && mc.IsWrapped ? mc.WrapperNamespace ?? contractNamespace : contractNamespace;
            List<Part> parts = Parts(request.GetType(), bodyNamespace).ToList();
            Message message = Message.CreateMessage(messageVersion, action, new PartsBodyWriter(mc, request, parts.Where(p => !p.IsHeader).OrderBy(p => p.Order).ToList()));
            foreach (Part p in parts.Where(p => p.IsHeader))
            {
                object value = p.Get(request);
                if (value == null)
                    continue;
                XDocument doc = new XDocument();
                using (XmlWriter w = doc.CreateWriter())
                    Write(w, p, value);
                message.Headers.Add(new ElementHeader(doc.Root));
            }
            return message;
        }

        public object DeserializeReply(Message message, object[] parameters)
        {
            if (message.IsFault)
                throw new FaultException(MessageFault.CreateFault(message, int.MaxValue), message.Headers.Action);
            MessageContractAttribute mc = replyType.GetCustomAttribute<MessageContractAttribute>();
            bool wrapped = mc != null && mc.IsWrapped;
            object reply = Activator.CreateInstance(replyType);
            List<XElement> body = new List<XElement>();
            if (!message.IsEmpty)
            {
                using (XmlDictionaryReader reader = message.GetReaderAtBodyContents())
                {
                    reader.MoveToContent();
                    while (reader.NodeType == XmlNodeType.Element)
                    {
                        body.Add((XElement)XNode.ReadFrom(reader));
                        reader.MoveToContent();
                    }
                }
            }
            if (wrapped)
                body = body.SelectMany(e => e.Elements()).ToList();
            List<XElement> headers = new List<XElement>();
            for (int i = 0; i < message.Headers.Count; i++)
            {
                using (XmlDictionaryReader reader = message.Headers.GetReaderAtHeader(i))
                    headers.Add((XElement)XNode.ReadFrom(reader));
            }
            foreach (Part p in Parts(replyType, wrapped ? mc.WrapperNamespace ?? contractNamespace : contractNamespace))
            {
                object value = Read(p, p.IsHeader ? headers : body);
                if (value != null)
                    p.Set(reply, value);
            }
            return taskResult == null ? reply : taskResult.Invoke(null, new[] { reply });
        }

        /// <summary>En-tête écrit depuis l'élément sérialisé, attributs compris.</summary>
        private class ElementHeader : MessageHeader
        {
            private readonly XElement element;

            public ElementHeader(XElement element)
            {
                this.element = element;
            }

            public override string Name => element.Name.LocalName;
            public override string Namespace => element.Name.NamespaceName;

            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement(Name, Namespace);
                foreach (XAttribute a in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
                    writer.WriteAttributeString(a.Name.LocalName, a.Name.NamespaceName, a.Value);
                WriteHeaderAttributes(writer, messageVersion);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                foreach (XNode node in element.Nodes())
                    node.WriteTo(writer);
            }
        }

        private class PartsBodyWriter : BodyWriter
        {
            private readonly MessageContractAttribute contract;
            private readonly object request;
            private readonly List<Part> parts;

            public PartsBodyWriter(MessageContractAttribute contract, object request, List<Part> parts) : base(true)
            {
                this.contract = contract;
                this.request = request;
                this.parts = parts;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                bool wrapped = contract != null && contract.IsWrapped;
                if (wrapped)
                    writer.WriteStartElement(contract.WrapperName ?? request.GetType().Name, contract.WrapperNamespace ?? string.Empty);
                foreach (Part p in parts)
                {
                    object value = p.Get(request);
                    if (value != null)
                        Write(writer, p, value);
                }
                if (wrapped)
                    writer.WriteEndElement();
            }
        }
    }
}
