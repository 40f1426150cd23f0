/*
 * Authenticates a health professional against the ApCV SOAP service and reads raw data from a
 * contactless card. RequestApCV sends a data string along with the professional's billing
 * situation, stores the reply in the shared Context.ApCV and saves it to temp.
 * RestituerContexteApCV and DetruireContexteApCV then work on that stored context, and RequestApCV
 * ends a still-valid previous context before it starts a new one. Each call builds the same pieces
 * afresh: a ContexteLPS header, the assertion factory primed from the CPS card and session, a
 * logging inspector, and an HTTPS client whose URL comes from the ApCV section of the config ini.
 * Errors that are not thrown are reported through the static LastError.
 */
using Bravizo.Utils;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LanroBex.ApCV
{
    public static class Reader
    {
        /// <summary>
        /// Returns the service reply, or null after putting an error text in LastError. Exceptions
        /// from ending the previous context, from writing the log file, and from parsing a fault
        /// body are not caught here; they reach the caller.
        /// </summary>
        public static AuthentifierUtilisateurProximiteRepType RequestApCV(LOGICIEL lps, string donneesB45)
        {

            // Passed by ref to every service call here. When a previous context is destroyed
            // first, the authentication call reuses whatever value the destroy call left in it.
            AttributedURIType message_id = new AttributedURIType() { Value = Guid.NewGuid().ToString() };
            DateTime dateUTC = DateTime.UtcNow;

            // Header naming the calling software. Its issuer is the national id of the
            // professional in the CPS session, and it carries a fresh Guid of its own and the UTC
            // time of this call.
            ContexteLPS contexteLPS = new ContexteLPS()
            {
                Emetteur = Context.SessionCPS.InfosPS.IdNatPS,
                Id = Guid.NewGuid().ToString(),
                Version = "1.0",
                Nature = "CTXLPS",
                LPS = lps,
                Temps = DateTime.ParseExact(dateUTC.ToString("{0:yyyy-MM-ddTHH:mm:ss.fffZ}"), "{0:yyyy-MM-ddTHH:mm:ss.fffZ}", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)
            };

            // The factory is primed with the current card and session before the inspector uses
            // it. Vitale signing is off both here and on the inspector through AvecVitale.
            Context.AssertionFactory.InitFactory(Context.CarteCPS, null, Context.SessionCPS);
            Context.AssertionFactory.avecSignatureVitale = false;
            // Settings come from the ApCV ini section, and Log and LogFileIncludeDate are on only
            // when set to 1. LogFilePrefix is overwritten before each call, so each operation
            // writes its own log names.
            AssertionMessageInspector inspector = new AssertionMessageInspector
            {
                Factory = Context.AssertionFactory,
                AvecVitale = false,
                Log = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "Log", 0) == 1,
                LogFileIncludeDate = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "LogFileIncludeDate", 0) == 1,
                LogFolder = Ini.GetString(Context.ConfigIniFile, "ApCV", "LogFolder", string.Empty),
                LogFilePrefix = "ApCV_"
            };
            // Uses SOAP text encoding with MessageVersion.Default, which is SOAP 1.2 with
            // WS-Addressing 1.0, over HTTPS. The fault parsing below relies on that SOAP 1.2
            // envelope namespace.
            CustomBinding binding = new CustomBinding();
            binding.Elements.Add(new TextMessageEncodingBindingElement() { MessageVersion = MessageVersion.Default });
            binding.Elements.Add(new HttpsTransportBindingElement());
            EndpointAddress address = new EndpointAddress(Ini.GetString(Context.ConfigIniFile, "ApCV", "URL", "https://ias.apcv.sesam-vitale.fr:443/wssoap/apcv/auth/1/0"));
            ServiceAUTHClient client = new ServiceAUTHClient(binding, address);
            // The inspector has to be in the endpoint behaviors before the first call opens the
            // channel.
            client.Endpoint.Behaviors.Add(inspector);

            // A context left from an earlier authentication is ended on the server if it has not
            // expired. It is dropped locally either way, so only one context is held at a time.
            if (Context.ApCV != null)
            {
                // DateFinValiditeLocale has an Unspecified kind, which ToLocalTime treats as UTC.
                // The expiry is thus shifted to local time before it is compared with the local
                // clock.
                if (Context.ApCV.ContexteApCV.DateFinValiditeLocale.ToLocalTime() > DateTime.Now)
                {
                    inspector.LogFilePrefix = "ApCV03_";
                    try
                    {
                        // A failure here is rethrown, so no new authentication is attempted and
                        // Context.ApCV keeps its old value.
                        DetruireContexteApCVRepType reponse = client.detruireContexteApCV(new SecurityHeaderType(),
                            contexteLPS,
                            ref message_id,
                            new DetruireContexteApCVReqType()
                            {
                                ContexteApCV = new ContexteApCVReqType()
                                {
                                    Identifiant = Context.ApCV.ContexteApCV.Identifiant
                                }
                            });

                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
                // on la détruit de toute façon
                Context.ApCV = null;
            }


            inspector.LogFilePrefix = "ApCV01_";
            try
            {
                // The billing speciality and billing id come from the CPS situation picked by
                // CPSSituationFacturationIndex, which must be a valid index into
                // SituationsFacturation.
                AuthentifierUtilisateurProximiteRepType reponse = client.authentifierUtilisateurProximite(new SecurityHeaderType()
                    , contexteLPS
                    , ref message_id
                    , new AuthentifierUtilisateurProximiteReqType()
                    {
                        Donnees = donneesB45,
                        version = "1.0",
                        ProfessionnelSante = new ProfessionnelSanteType()
                        {
                            CodeSpecialiteAMO = Context.SessionCPS.SituationsFacturation[Context.CPSSituationFacturationIndex].CodeSpecialite,
                            IdentifiantFacturation = Context.SessionCPS.SituationsFacturation[Context.CPSSituationFacturationIndex].IdFacturation
                        }
                    });
                // Only a successful reply becomes the shared context and is saved to temp, and the
                // other two methods act on that stored value.
                Context.ApCV = reponse;
                Context.ApCVSaveToTemp();
                return reponse;
            }
            catch (Exception ex)
            {
                // This is an exact type test, so only a ProtocolException itself, not a subclass,
                // takes the fault-body path. The HTTP response is read only when it wraps a
                // WebException. Any other exception type just copies its message into LastError.
                if (ex.GetType() == typeof(ProtocolException))
                {
                    ProtocolException pex = (ProtocolException)ex;
                    if (pex.InnerException != null && pex.InnerException.GetType() == typeof(System.Net.WebException))
                    {
                        // Reads the raw HTTP body of the failed call, decoded as UTF-8.
                        using (Stream stream = ((System.Net.WebException)pex.InnerException).Response.GetResponseStream())
                        {
                            using (StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
                            {
                                string sResponse = reader.ReadToEnd();

                                // LogFolder is joined to the file name with no separator, so it
                                // has to end with one. The name is the prefix, then an optional
                                // yyyyMMddHHmmss_ stamp, then response.xml, for example
                                // ApCV01_response.xml.
                                if (inspector.Log)
                                {
                                    File.WriteAllText(inspector.LogFolder + inspector.LogFilePrefix + (inspector.LogFileIncludeDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : string.Empty) + "response.xml", sResponse.ToString(), Encoding.UTF8);
                                }

                                try
                                {
                                    // Builds LastError from the SOAP 1.2 fault Text and the first
                                    // Erreur element of the ApCV namespace: the text, a line
                                    // break, then "code : message". A body lacking either element
                                    // makes First throw, and that exception is rethrown.
                                    XNamespace ns = "http://www.w3.org/2003/05/soap-envelope";
                                    XNamespace ns2 = "http://www.sesam-vitale.fr/apcv/auth/1/0";
                                    XElement o = XElement.Parse(sResponse);
                                    LastError = o.Descendants(ns + "Text").First().Value + "\r\n" + o.Descendants(ns2 + "Erreur").First().Attribute("code").Value + " : " + o.Descendants(ns2 + "Erreur").First().Value;
                                }
                                catch (Exception __) { throw; }
                            }
                        }
                    }
                }
                else
                {
                    LastError = ex.Message;
                }
            }
            // Reached only after an exception was caught above and not rethrown.
            return null;
        }

        /// <summary>
        /// Asks the service to give back the current context of the stored session. The reply is
        /// returned but not written to Context.ApCV. With no stored context no call is made and
        /// null comes back, and service exceptions are rethrown.
        /// </summary>
        public static RestituerContexteApCVRepType RestituerContexteApCV(LOGICIEL lps)
        {
            AttributedURIType message_id = new AttributedURIType() { Value = Guid.NewGuid().ToString() };
            DateTime dateUTC = DateTime.UtcNow;

            ContexteLPS contexteLPS = new ContexteLPS()
            {
                Emetteur = Context.SessionCPS.InfosPS.IdNatPS,
                Id = Guid.NewGuid().ToString(),
                Version = "1.0",
                Nature = "CTXLPS",
                LPS = lps,
                Temps = DateTime.ParseExact(dateUTC.ToString("{0:yyyy-MM-ddTHH:mm:ss.fffZ}"), "{0:yyyy-MM-ddTHH:mm:ss.fffZ}", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)
            };

            Context.AssertionFactory.InitFactory(Context.CarteCPS, null, Context.SessionCPS);
            Context.AssertionFactory.avecSignatureVitale = false;
            AssertionMessageInspector inspector = new AssertionMessageInspector
            {
                Factory = Context.AssertionFactory,
                AvecVitale = false,
                Log = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "Log", 0) == 1,
                LogFileIncludeDate = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "LogFileIncludeDate", 0) == 1,
                LogFolder = Ini.GetString(Context.ConfigIniFile, "ApCV", "LogFolder", string.Empty),
                LogFilePrefix = "ApCV_"
            };
            CustomBinding binding = new CustomBinding();
            binding.Elements.Add(new TextMessageEncodingBindingElement() { MessageVersion = MessageVersion.Default });
            binding.Elements.Add(new HttpsTransportBindingElement());
            EndpointAddress address = new EndpointAddress(Ini.GetString(Context.ConfigIniFile, "ApCV", "URL", "https://ias.apcv.sesam-vitale.fr:443/wssoap/apcv/auth/1/0"));
            ServiceAUTHClient client = new ServiceAUTHClient(binding, address);
            client.Endpoint.Behaviors.Add(inspector);

            if (Context.ApCV != null)
            {
                inspector.LogFilePrefix = "ApCV02_";
                try
                {
                    RestituerContexteApCVRepType reponse = client.restituerContexteApCV(new SecurityHeaderType(),
                             contexteLPS,
                             ref message_id,
                             new RestituerContexteApCVReqType()
                             {
                                 version = "1.0"
                             });

                    return reponse;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            return null;
        }

        /// <summary>
        /// Ends the stored context on the server and returns the reply as is; Context.ApCV is left
        /// in place after a successful call. Context.ApCV_DonneesB45 is cleared first in every
        /// case.
        /// </summary>
        public static DetruireContexteApCVRepType DetruireContexteApCV(LOGICIEL lps)
        {
            Context.ApCV_DonneesB45 = string.Empty;

            if (Context.ApCV != null)
            {
                // An expired context is forgotten without any server call, and null is returned,
                // just as when there is no stored context at all.
                if (Context.ApCV.ContexteApCV.DateFinValiditeLocale.ToLocalTime() < DateTime.Now)
                {
                    Context.ApCV = null;
                    return null;
                }
            }
            else
            {
                return null;
            }

            AttributedURIType message_id = new AttributedURIType() { Value = Guid.NewGuid().ToString() };
            DateTime dateUTC = DateTime.UtcNow;

            ContexteLPS contexteLPS = new ContexteLPS()
            {
                Emetteur = Context.SessionCPS.InfosPS.IdNatPS,
                Id = Guid.NewGuid().ToString(),
                Version = "1.0",
                Nature = "CTXLPS",
                LPS = lps,
                Temps = DateTime.ParseExact(dateUTC.ToString("{0:yyyy-MM-ddTHH:mm:ss.fffZ}"), "{0:yyyy-MM-ddTHH:mm:ss.fffZ}", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal)
            };

            Context.AssertionFactory.InitFactory(Context.CarteCPS, null, Context.SessionCPS);
            Context.AssertionFactory.avecSignatureVitale = false;
            AssertionMessageInspector inspector = new AssertionMessageInspector
            {
                Factory = Context.AssertionFactory,
                AvecVitale = false,
                Log = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "Log", 0) == 1,
                LogFileIncludeDate = Ini.GetInteger(Context.ConfigIniFile, "ApCV", "LogFileIncludeDate", 0) == 1,
                LogFolder = Ini.GetString(Context.ConfigIniFile, "ApCV", "LogFolder", string.Empty),
                LogFilePrefix = "ApCV_"
            };
            CustomBinding binding = new CustomBinding();
            binding.Elements.Add(new TextMessageEncodingBindingElement() { MessageVersion = MessageVersion.Default });
            binding.Elements.Add(new HttpsTransportBindingElement());
            EndpointAddress address = new EndpointAddress(Ini.GetString(Context.ConfigIniFile, "ApCV", "URL", "https://ias.apcv.sesam-vitale.fr:443/wssoap/apcv/auth/1/0"));
            ServiceAUTHClient client = new ServiceAUTHClient(binding, address);
            client.Endpoint.Behaviors.Add(inspector);

            if (Context.ApCV != null)
            {
                // Destruction calls share the ApCV03_ log prefix with the one made from
                // RequestApCV.
                inspector.LogFilePrefix = "ApCV03_";
                try
                {
                    DetruireContexteApCVRepType reponse = client.detruireContexteApCV(new SecurityHeaderType(),
                        contexteLPS,
                        ref message_id,
                        new DetruireContexteApCVReqType()
                        {
                            ContexteApCV = new ContexteApCVReqType()
                            {
                                Identifiant = Context.ApCV.ContexteApCV.Identifiant
                            }
                        });

                    return reponse;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
            else
            {
                Context.ApCV.ContexteApCV = null;
            }

            return null;
        }

        /// <summary>
        /// Text of the latest failure from RequestApCV or LoadFromNFC, shared by all callers.
        /// RequestApCV does not reset it, so it is only meaningful after a null return.
        /// </summary>
        public static string LastError = string.Empty;

        /// <summary>
        /// Sets the poll counter past the 60-try limit so a running LoadFromNFC stops waiting. The
        /// card check after its loop still runs on the last reader list.
        /// </summary>
        public static void CancelRead()
        {
            tryingDetectNFC = 69;
        }


        /// <summary>
        /// Poll counter for LoadFromNFC: 0 to 59 while waiting, 100 once a card is found, and 69
        /// after CancelRead.
        /// </summary>
        private static int tryingDetectNFC = 0;

        /// <summary>
        /// Waits up to about 30 seconds (60 polls, 500 ms apart) for a reader holding a card of
        /// type TYPE_AUTRE_CARTE. It then selects a DF and a file on that card and reads the whole
        /// file. Returns the bytes as a string, or null with LastError set when no card turns up, a
        /// reader call fails, or a status other than 9000 comes back.
        /// </summary>
        public static string LoadFromNFC()
        {
            LastError = string.Empty;
            tryingDetectNFC = 0;
            T_InfosLecteur[] lecteurs = ApiLec.DetectLecteurs();
            while (tryingDetectNFC < 60)
            {
                if (lecteurs.Any(t => t.type_carte == TYPE_CARTE.TYPE_AUTRE_CARTE))
                {
                    tryingDetectNFC = 100;
                }
                else
                {
                    tryingDetectNFC++;
                    lecteurs = ApiLec.DetectLecteurs();
                    Thread.Sleep(500);
                }
            }
            // The test is made again on the last list, so a card present when CancelRead stops the
            // loop is still read.
            if (lecteurs.Any(t => t.type_carte == TYPE_CARTE.TYPE_AUTRE_CARTE))
            {
                // With several matching readers, the first one in the list is used.
                T_InfosLecteur lecteur = lecteurs.FirstOrDefault(t => t.type_carte == TYPE_CARTE.TYPE_AUTRE_CARTE);
                WinSCard.SCardWrapper card = new WinSCard.SCardWrapper(WinSCard.SCardScopes.System
                    , WinSCard.SCardShareModes.Shared
                    , WinSCard.SCardProtocol.Any);
                if (!card.EstablishContext()) { LastError = card.LastErrorString; return null; }
                if (!card.ConnectReader(lecteur.nom_ressource)) { LastError = card.LastErrorString; return null; }
                string rep = string.Empty;
                // The reset reply in rep is not checked; the next command overwrites it.
                card.ResetReader(lecteur.nom_ressource, out rep);
                rep = card.SendAPDU("00 A4 04 0C 09 D2 50 00 00 02 41 50 43 56");  // Sélectionner Selection DF
                // Status words come back as hex text. 9000 is the ISO 7816 success status, and any
                // other reply is stored as the error.
                if (rep != "9000") { LastError = rep; return null; }
                rep = card.SendAPDU("00 A4 02 00 EF");  // Selectionner le Fichier avec l'identifiant EF
                if (rep != "9000") { LastError = rep; return null; }

                System.Collections.Generic.List<byte> datas = new System.Collections.Generic.List<byte>();
                // The Read Binary command is kept as a number. Formatted with X10 it gives ten hex
                // digits, 00B00000FF, whose last byte is the length to read (255) and whose two
                // bytes before that are the file offset, here 0.
                uint seek = 0xB00000FF;
                byte[] buffer;
                buffer = card.SendAPDU($"{seek:X10}", true); // Read Binary
                // Reads in 255-byte chunks while the byte at index 255 of the reply is nonzero,
                // keeping the first 255 bytes of each. Adding 0xFF00 raises the offset field by
                // 255, so the command goes 00B00000FF, then 00B000FFFF, then 00B001FEFF.
                while (buffer[255] > 0)
                {
                    Array.Resize(ref buffer, 255);
                    datas.AddRange(buffer);
                    seek += 0xFF00;
                    buffer = card.SendAPDU($"{seek:X10}", true); // Read Binary
                }
                // The final read reuses the last offset but asks for the count taken from byte 1
                // of the last reply. Subtracting 255 zeroes the length byte and the count is added
                // in, so with 0x20 remaining, 00B000FFFF becomes 00B000FF20.
                int nbreBytesRestant = buffer[1];
                seek = seek - 255 + (uint)nbreBytesRestant;
                buffer = card.SendAPDU($"{seek:X10}", true); // Read Binary
                Array.Resize(ref buffer, nbreBytesRestant);
                datas.AddRange(buffer);
                string strDatas = string.Empty;
                // Each byte becomes the char with the same code, 0 to 255, so no text decoding is
                // applied.
                foreach (byte b in datas) strDatas += ((char)b).ToString();

                // If the disconnect or the release fails, the data already read is discarded and
                // null is returned.
                if (!card.DisconnectReader()) { LastError = card.LastErrorString; return null; }
                if (!card.ReleaseContext()) { LastError = card.LastErrorString; return null; }
                return strDatas;
            }
            // Reached when no reader held a card of the wanted type after polling ended or was
            // cancelled.
            LastError = "Aucune ressource NFC disponible";
            return null;
        }
    }
}
