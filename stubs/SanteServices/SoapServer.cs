// Stand-in for the national health web services LanroBex calls: ApCV authentication, the
// ePrescription service, the AAT (avis d'arrêt de travail) service and the DMP patient management
// (GDP). It replaces servers that cannot be had here. One small HTTP (or HTTPS, with the
// certificate given) listener on 127.0.0.1 takes the SOAP 1.1/1.2 requests and answers each
// operation from the request it receives, the state (contexts, prescriptions, flows, patients)
// kept in memory. An error in a request is answered with a SOAP fault (HTTP 500).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SanteServicesStandIn
{
    /// <summary>Refus d'une requête : rendu en faute SOAP (code Sender/Client, raison = message).</summary>
    public class SoapFault : Exception
    {
        public SoapFault(string message) : base(message)
        {
        }
    }

    public class SoapRequest
    {
        public static readonly XNamespace Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public static readonly XNamespace Saml = "urn:oasis:names:tc:SAML:2.0:assertion";
        public static readonly XNamespace Lps = "urn:siram:lps:ctxlps";

        public XNamespace Soap;
        public List<XElement> Headers;
        public XElement Body;

        public XElement Header(XName name) => Headers.FirstOrDefault(h => h.Name == name);

        /// <summary>Identifiant du professionnel : NameID de l'assertion de l'en-tête de sécurité.</summary>
        public string AssertionSubject()
        {
            // The NameID is taken from wherever it appears under the security header, and nothing
            // checks the assertion's signature or issuer. The national services accept only signed
            // assertions.
            string subject = Header(Wsse + "Security")?.Descendants(Saml + "NameID").Select(n => n.Value).FirstOrDefault();
            if (string.IsNullOrEmpty(subject))
                throw new SoapFault("Assertion d'identification absente");
            return subject;
        }

        /// <summary>Émetteur du contexte LPS de la requête (l'identifiant du professionnel).</summary>
        public string LpsEmetteur() => Header(Lps + "ContexteLPS")?.Element(Lps + "Emetteur")?.Value;
    }

    public class SoapResponse
    {
        public List<XElement> Headers = new List<XElement>();
        public List<XElement> Body = new List<XElement>();

        public SoapResponse(params XElement[] body)
        {
            Body.AddRange(body);
        }
    }

    public class SanteServer : IDisposable
    {
        private static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";

        private readonly TcpListener listener;
        private readonly Dictionary<XName, Func<SoapRequest, SoapResponse>> handlers = new Dictionary<XName, Func<SoapRequest, SoapResponse>>();
        private readonly object sync = new object();

        public SanteServer(int port, X509Certificate2 certificate = null)
        {
            Certificate = certificate;
            listener = new TcpListener(IPAddress.Loopback, port);
            ApCV = new ApCVService(this);
            new EPrescriptionService(this);
            new AatService(this);
            new GdpService(this);
        }

        public X509Certificate2 Certificate { get; }
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;
        public ApCVService ApCV { get; }

        public string Url(string path) => (Certificate == null ? "http" : "https") + "://127.0.0.1:" + Port + path;

        public void Register(XName bodyElement, Func<SoapRequest, SoapResponse> handler)
        {
            handlers[bodyElement] = handler;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        /// <summary>
        /// Certificat de test (127.0.0.1) fait par openssl dans folder, pour servir en HTTPS.
        /// </summary>
        public static X509Certificate2 CreateCertificate(string folder)
        {
            Directory.CreateDirectory(folder);
            string key = Path.Combine(folder, "key.pem"), cert = Path.Combine(folder, "cert.pem"), pfx = Path.Combine(folder, "cert.pfx");
            Openssl("req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -days 30 -keyout \"" + key + "\" -out \"" + cert + "\"");
            // Chiffrement PKCS#12 que Mono sait lire.
            Openssl("pkcs12 -export -in \"" + cert + "\" -inkey \"" + key + "\" -out \"" + pfx + "\" -passout pass:sante -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            return new X509Certificate2(pfx, "sante", X509KeyStorageFlags.Exportable);
        }

        private static void Openssl(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string error = p.StandardError.ReadToEnd() + p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException("openssl " + args + ": " + error);
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    if (Certificate != null)
                    {
                        SslStream ssl = new SslStream(stream);
                        ssl.AuthenticateAsServer(Certificate, false, SslProtocols.Tls12, false);
                        stream = ssl;
                    }
                    ReadLine(stream); // ligne de requête : les opérations se reconnaissent au corps SOAP
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line = ReadLine(stream); !string.IsNullOrEmpty(line); line = ReadLine(stream))
                    {
                        int colon = line.IndexOf(':');
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    if (headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        WriteAscii(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                    byte[] body = headers.TryGetValue("Transfer-Encoding", out string te) && te.Equals("chunked", StringComparison.OrdinalIgnoreCase)
                        ? ReadChunked(stream) : ReadExactly(stream, int.Parse(headers.TryGetValue("Content-Length", out string length) ? length : "0"));
                    Respond(stream, new StreamReader(new MemoryStream(body), Encoding.UTF8, true).ReadToEnd());
                }
                catch (Exception)
                {
                    // Connexion perdue ou refusée par le client : rien à répondre.
                }
            }
        }

        private void Respond(Stream stream, string text)
        {
            int status = 200;
            XNamespace soap = Soap12;
            XElement envelope;
            byte[] content;
            try
            {
                XDocument doc = XDocument.Parse(text);
                soap = doc.Root.Name.Namespace;
                if (doc.Root.Name.LocalName != "Envelope" || (soap != Soap12 && soap != Soap11))
                    throw new SoapFault("Enveloppe SOAP attendue");
                SoapRequest request = new SoapRequest
                {
                    Soap = soap,
                    Headers = doc.Root.Element(soap + "Header")?.Elements().ToList() ?? new List<XElement>(),
                    Body = doc.Root.Element(soap + "Body")?.Elements().FirstOrDefault()
                };
                if (request.Body == null || !handlers.TryGetValue(request.Body.Name, out Func<SoapRequest, SoapResponse> handler))
                    throw new SoapFault("Opération inconnue : " + request.Body?.Name);
                SoapResponse response;
                lock (sync)
                    response = handler(request);
                XElement messageId = request.Header(Wsa + "MessageID");
                if (messageId != null)
                    response.Headers.Add(new XElement(Wsa + "RelatesTo", messageId.Value));
                envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName),
                    new XElement(soap + "Header", response.Headers),
                    new XElement(soap + "Body", response.Body));
                content = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            }
            catch (Exception ex)
            {
                status = 500;
                XElement fault = soap == Soap11
                    ? new XElement(soap + "Fault", new XElement("faultcode", "s:" + (ex is SoapFault ? "Client" : "Server")), new XElement("faultstring", ex.Message))
                    : new XElement(soap + "Fault",
                        new XElement(soap + "Code", new XElement(soap + "Value", "s:" + (ex is SoapFault ? "Sender" : "Receiver"))),
                        new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "fr"), ex.Message)));
                envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName), new XElement(soap + "Body", fault));
                content = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            }
            string type = soap == Soap11 ? "text/xml; charset=utf-8" : "application/soap+xml; charset=utf-8";
            WriteAscii(stream, "HTTP/1.1 " + status + (status == 200 ? " OK" : " Internal Server Error") + "\r\nContent-Type: " + type
                + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(content, 0, content.Length);
            stream.Flush();
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            if (b < 0 && line.Length == 0)
                throw new EndOfStreamException();
            return line.ToString();
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(buffer, read, count - read)) <= 0)
                    throw new EndOfStreamException();
            }
            return buffer;
        }

        private static byte[] ReadChunked(Stream stream)
        {
            MemoryStream body = new MemoryStream();
            for (int size; (size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0; ReadLine(stream))
                body.Write(ReadExactly(stream, size), 0, size);
            ReadLine(stream);
            return body.ToArray();
        }

        private static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
