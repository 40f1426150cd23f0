/*
 * Checks three small helpers in isolation: the prescription id generator against clock readings
 * taken before and after the call, the text built from a SOAP fault parsed out of a literal
 * envelope, and the domain taken from service URLs.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using LanroBex.ApCV;
using LanroBex.ePresc;
using Xunit;

namespace LanroBex.Tests
{
    public class SmallJobsTests
    {
        /// <summary>
        /// 32 symbols, digits then letters without I, O, Q and V, so each character carries five
        /// bits.
        /// </summary>
        private const string Alphabet = "0123456789ABCDEFGHJKLMNPRSTUWXYZ";

        /// <summary>
        /// Reads most significant digit first: for "10", '1' gives 0*32+1=1, then '0' gives
        /// 1*32+0=32.
        /// </summary>
        private static long FromBase32(string s) => s.Aggregate(0L, (n, c) => n * 32 + Alphabet.IndexOf(c));

        /// <summary>
        /// The id encodes the days since 1 January 2014, the time of day in tenths of a second
        /// (and again times 1000) and a random part, in the prescription base-32 alphabet.
        /// </summary>
        [Fact]
        public void EPrescription_GenerateID_EncodesDayAndTime()
        {
            DateTime before = DateTime.Now;
            string id = ePrescUtils.GenerateID();
            Assert.Matches("^[0-9A-HJ-NPR-UW-Z]{18}$", id);
            // The day count is floored from one second past midnight and bounded by the clock
            // before and after the call, so a call that crosses midnight still passes.
            Assert.InRange(FromBase32(id.Substring(0, 4)), Math.Floor((before - new DateTime(2014, 1, 1, 0, 0, 1)).TotalDays), Math.Floor((DateTime.Now - new DateTime(2014, 1, 1, 0, 0, 1)).TotalDays));
            long tenths = FromBase32(id.Substring(4, 4));
            // A one-second margin on each side absorbs the truncation of both readings; four
            // digits hold up to 1048575, above the 864000 tenths in a day.
            Assert.InRange(tenths, (long)before.TimeOfDay.TotalSeconds * 10 - 10, (long)DateTime.Now.TimeOfDay.TotalSeconds * 10 + 10);
            Assert.Equal(tenths * 1000, FromBase32(id.Substring(8, 6)));
        }

        [Fact]
        public void Error_GetMessageFault_ListsCodeAndDetails()
        {
            string soap = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault>"
                + "<faultcode xmlns:a=\"urn:siram\">a:Client</faultcode><faultstring>Requête refusée</faultstring>"
                + "<detail><erreur code=\"0420\">Carte inconnue</erreur><trace>id 12</trace></detail>"
                + "</s:Fault></s:Body></s:Envelope>";
            Message message = Message.CreateMessage(XmlReader.Create(new StringReader(soap)), int.MaxValue, MessageVersion.Soap11);
            FaultException fault = new FaultException(MessageFault.CreateFault(message, int.MaxValue));

            string text = Error.GetMessageFault(fault);

            // Each detail child gives its name, its attributes as name = value, then its text;
            // trace has no attribute, hence the empty part between the colons.
            Assert.Equal("CODE NAMESPACE   : urn:siram\r\nCODE NAME        : Client\r\nEXCEPTION MESSAGE:\r\nRequête refusée\r\n\r\n"
                + "erreur: code = 0420 : Carte inconnue\r\ntrace:  : id 12\r\n", text);
        }

        /// <summary>
        /// The domain of a service URL, whatever its scheme (an http:// URL used to become
        /// https://http://...).
        /// </summary>
        [Fact]
        public void X509Utils_GetMainDomain_KeepsTheUrlScheme()
        {
            Assert.Equal("example.fr", LanroBex.Utils.X509Utils.GetMainDomain("http://www.esante.example.fr/ws"));
            Assert.Equal("example.co.uk", LanroBex.Utils.X509Utils.GetMainDomain("shop.example.co.uk"));
            Assert.Equal("127.0.0.1", LanroBex.Utils.X509Utils.GetMainDomain("https://127.0.0.1:8443/x"));
        }
    }
}
