/*
 * Tests three Bravizo.Utils helpers: resumable download, anchor lookup in HTML, and XML
 * serialization round trips. In the download test a background thread answers exactly three
 * requests in order. The first sends half the body and aborts. The second answers the Range
 * request with 206 and the rest of the body. The third sends the whole body chunked, with no
 * length. The ranges array records the Range header of each request, so the test can check that
 * the client asked for a range only after the cut. The other two tests check fixed inputs against
 * expected results.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Bravizo.Utils;
using Xunit;

namespace LanroBex.Tests
{
    public class BravizoUtilsTests
    {
        /// <summary>
        /// The first answer is cut halfway; the next request asks for the rest (Range) and the
        /// file is completed from where it stopped. An answer without a length (chunked) is done
        /// once read to its end.
        /// </summary>
        [Fact]
        public async Task Downloader_ResumesAnInterruptedDownload()
        {
            // 300000 bytes from a seed of 7, so the content is the same on every run; the first
            // answer stops after 150000 of them.
            byte[] content = new byte[300000];
            new Random(7).NextBytes(content);
            int port = TestEnv.FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Indexed by request order; a request without a Range header leaves null.
            string[] ranges = new string[3];
            Thread server = new Thread(() =>
            {
                for (int i = 0; i < 3; i++)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    ranges[i] = ctx.Request.Headers["Range"];
                    // The third request belongs to the second Downloader and is served whole,
                    // whatever its Range header says.
                    if (i == 2)
                    {
                        ctx.Response.SendChunked = true;
                        ctx.Response.OutputStream.Write(content, 0, content.Length);
                        ctx.Response.Close();
                    }
                    else if (ranges[i] == null)
                    {
                        // Declares the full length but writes only half and then aborts, so the
                        // client sees the connection end before the declared length.
                        ctx.Response.ContentLength64 = content.Length;
                        ctx.Response.OutputStream.Write(content, 0, content.Length / 2);
                        ctx.Response.OutputStream.Flush();
                        ctx.Response.Abort();
                    }
                    else
                    {
                        // Reads N from "bytes=N-". For example, if the client holds 150000 bytes,
                        // "bytes=150000-" gives 150000, and the answer carries "bytes
                        // 150000-299999/300000" with a length of 150000.
                        int from = int.Parse(ranges[i].Substring("bytes=".Length).TrimEnd('-'));
                        ctx.Response.StatusCode = 206;
                        ctx.Response.AddHeader("Content-Range", "bytes " + from + "-" + (content.Length - 1) + "/" + content.Length);
                        ctx.Response.ContentLength64 = content.Length - from;
                        ctx.Response.OutputStream.Write(content, from, content.Length - from);
                        ctx.Response.Close();
                    }
                }
            }) { IsBackground = true };
            server.Start();
            // A fresh temporary name, reused by the second download, which must overwrite it with
            // the same content.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            try
            {
                Downloader downloader = new Downloader();
                bool completed = false;
                downloader.DownloadFileCompleted += (s, e) => completed = true;

                Assert.True(await downloader.DownLoadWithResume("http://127.0.0.1:" + port + "/data.bin", file));

                Assert.True(completed);
                Assert.Null(ranges[0]);
                // The resume request must be a byte range; the file comparison below checks that
                // the offset matched what had been written.
                Assert.StartsWith("bytes=", ranges[1]);
                Assert.Equal(content, File.ReadAllBytes(file));

                Assert.True(await new Downloader().DownLoadWithResume("http://127.0.0.1:" + port + "/chunked.bin", file));
                Assert.Equal(content, File.ReadAllBytes(file));
            }
            finally
            {
                // Closing the listener also ends a server thread still blocked in GetContext if a
                // download failed early.
                listener.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void Html_FindsTheLinkOfATaggedAnchor()
        {
            string page = "<p><a href=\"/notes.txt\">Notes</a></p>\n<p><a class=\"dl\" href='/files/base-2024.zip'>Télécharger la base</a></p>";
            // The matching anchor uses single quotes, and the ".pdf" case must find nothing, so
            // the href filter is applied as well as the link text.
            Assert.Equal("/files/base-2024.zip", Html.TagA(page, "Télécharger", ".zip"));
            Assert.Null(Html.TagA(page, "Télécharger", ".pdf"));
            Assert.Equal("/notes.txt", Html.HREF(page, "notes"));
        }

        /// <summary>
        /// Public, with settable properties and an implicit parameterless constructor, as
        /// XmlSerializer needs.
        /// </summary>
        public class Adresse
        {
            public string Ligne1 { get; set; }
            public string Ville { get; set; }
        }

        /// <summary>
        /// Serialize to a string or to a file and back; writing to a file returns the XML written
        /// (it used to return the writer's type name).
        /// </summary>
        [Fact]
        public void Xml_SerializeDeserialize()
        {
            Adresse adresse = new Adresse { Ligne1 = "3 rue des Lilas", Ville = "Nîmes" };
            string xml = XML.Serialize(adresse, System.Xml.Formatting.None);
            Assert.Equal("Nîmes", XML.Deserialize<Adresse>(xml).Ville);
            Assert.Equal("3 rue des Lilas", XML.Deserialize<Adresse>(XElement.Parse(xml)).Ligne1);

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                string written = XML.Serialize(adresse, file);
                Assert.Equal(File.ReadAllText(file), written);
                Assert.Equal("Nîmes", XML.Deserialize<Adresse>(File.ReadAllBytes(file)).Ville);
                // PathValue reads the Ville child of the parsed file content.
                Assert.Equal("Nîmes", XElement.Parse(written).PathValue("Ville"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
