/*
 * Tests the IEvolution wrapper's dictionary, TIFF handler, IOParams and controls. WriteTiff builds
 * the TIFF input byte by byte, so widths, grey levels and resolution are known exactly and can be
 * traced through page edits, writes to files and streams, and reloads. Each test instance works in
 * its own temp folder, which Dispose removes with its content. InForm, which ImageJobsTests also
 * uses, runs control code on a separate STA thread and brings its failures back to the test
 * thread.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RenviTra.IEvolution;
using Xunit;

namespace IEvolution2.Tests
{
    public class IEvolution2Tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ie2tests-" + Guid.NewGuid().ToString("N"));

        public IEvolution2Tests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// A little-endian TIFF with one 8-bit grey page per width (height 8, grey 40 * page), written
        /// byte by byte: pixels, resolution, then the page's directory.
        /// </summary>
        string WriteTiff(string name, int dpi, params int[] widths)
        {
            string path = Path.Combine(dir, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The header holds the little-endian order bytes and 42, followed by a four-byte
                // slot for the first directory's offset. That slot is filled in when the first
                // page is written.
                w.Write(new byte[] { 0x49, 0x49, 42, 0 });
                w.Write(0);
                // link is the offset of the slot that must receive the next directory's offset. It
                // starts at the header's slot and then moves to the slot that closes each
                // directory.
                long link = 4;
                for (int page = 0; page < widths.Length; page++)
                {
                    // Each page is 8 rows of width bytes at one byte per pixel, so a width of 20
                    // gives 160 bytes. Page 0 is grey 0, page 1 is grey 40 and page 2 is grey 80.
                    int pixels = (int)w.BaseStream.Position, size = widths[page] * 8;
                    w.Write(Enumerable.Repeat((byte)(40 * page), size).ToArray());
                    int res = (int)w.BaseStream.Position;
                    // The resolution is written as the fraction dpi/1, and both resolution entries
                    // point at it, which is why the handler reads 150 back as a Rational.
                    w.Write(dpi); w.Write(1);
                    int ifd = (int)w.BaseStream.Position;
                    // Jumps back to patch the pending slot with this directory's offset, then
                    // returns here to write the directory.
                    w.Seek((int)link, SeekOrigin.Begin); w.Write(ifd); w.Seek(ifd, SeekOrigin.Begin);
                    var tags = new[] { new[] { 256, 4, widths[page] }, new[] { 257, 4, 8 }, new[] { 258, 3, 8 }, new[] { 259, 3, 1 },
                        new[] { 262, 3, 1 }, new[] { 273, 4, pixels }, new[] { 277, 3, 1 }, new[] { 278, 4, 8 }, new[] { 279, 4, size },
                        new[] { 282, 5, res }, new[] { 283, 5, res }, new[] { 296, 3, 2 } };
                    w.Write((short)tags.Length);
                    // Each entry holds the tag, the type, a count of 1 and a four-byte value or
                    // offset. The directory comes after its data, so every offset is already known
                    // when it is written.
                    foreach (var t in tags) { w.Write((short)t[0]); w.Write((short)t[1]); w.Write(1); w.Write(t[2]); }
                    link = w.BaseStream.Position;
                    // A zero next-directory offset ends the chain unless the next page patches it.
                    w.Write(0);
                }
            }
            return path;
        }

        /// <summary>
        /// Tag 256 holds the value that WriteTiff gives as the page width.
        /// </summary>
        static int Width(IETIFFHandler t, int page) { return t.GetInteger(page, t.FindTag(page, 256)); }

        [Fact]
        public void Dictionary_KeepsTypedAndNestedValues_AndDumpsJsonAndXmlThatParseBack()
        {
            var d = new IEDictionary();
            d.Insert("largeur", 640);
            d.Insert("zoom", 1.25);
            d.Insert("visible", true);
            d.Insert("titre", "Échographie <1> & \"fœtus\"");
            var sub = new IEDictionary();
            sub.Insert("ordre", 2);
            d.Insert("page", sub);
            sub.Detatch(); // now held by d

            Assert.Equal(5, d.Count);
            Assert.Equal(640, d.GetInteger("LARGEUR")); // keys ignore case unless asked
            // Without a second argument, HasKey also finds a key held in a nested dictionary. With
            // false only this level counts, as the lookup inside page then shows.
            Assert.True(d.HasKey("ordre"));
            Assert.False(d.HasKey("ordre", false));
            Assert.Equal(2, d.GetInteger("ordre"));
            Assert.Equal(2, d.GetDictionary("page").GetInteger("ordre", false));

            foreach (var lang in new[] { IEDictionary.ParserLang.JSON, IEDictionary.ParserLang.XML })
            {
                var back = new IEDictionary();
                // The dump of each format must parse back and keep the number, boolean and nested
                // types. It must keep the text with markup characters and non-ASCII letters, and
                // it must dump to the same text again.
                Assert.True(back.Parse(d.Dump(lang)));
                Assert.Equal(640, back.GetInteger("largeur"));
                Assert.Equal(1.25, back.GetDouble("zoom"));
                Assert.True(back.GetBoolean("visible"));
                Assert.Equal("Échographie <1> & \"fœtus\"", back.GetString("titre"));
                Assert.Equal(2, back.GetDictionary("page").GetInteger("ordre"));
                Assert.Equal(d.Dump(lang), back.Dump(lang));
                back.Dispose();
            }

            // Erasing page also drops the key that was nested in it.
            Assert.True(d.Erase("page"));
            Assert.False(d.HasKey("ordre"));
            // Parse reports malformed input by returning false.
            Assert.False(new IEDictionary().Parse("{ non json"));
            d.Clear();
            Assert.True(d.IsEmpty());
        }

        [Fact]
        public void TiffHandler_EditsPagesAndTags_AndWritesBackToFilesAndStreams()
        {
            string f = WriteTiff("three.tif", 150, 10, 20, 30);
            var t = new IETIFFHandler();
            Assert.True(t.Read(f));
            Assert.Equal(3, t.GetPagesCount());
            Assert.Equal(new[] { 10, 20, 30 }, Enumerable.Range(0, 3).Select(p => Width(t, p)));
            Assert.True(t.LittleEndian);
            int res = t.FindTag(0, 282);
            Assert.Equal(IETagType.Rational, t.GetTagType(0, res));
            Assert.Equal(150.0, t.GetFloat(0, res));
            Assert.Equal("XResolution", t.GetTagDescription(0, res));

            t.SetString(1, 315, "Dr Dupré");            // Artist
            t.SetInteger(1, 65000, IETagType.Long, 70000); // a private tag
            t.DeleteTag(1, t.FindTag(1, 296));            // ResolutionUnit
            t.ExchangePage(0, 2);                         // 30, 20, 10
            t.MovePage(0, 2);                             // 20, 10, 30
            t.DeletePage(1);                              // 20, 30
            Assert.Equal(new[] { 20, 30 }, Enumerable.Range(0, 2).Select(p => Width(t, p)));

            string back = Path.Combine(dir, "back.tif");
            t.Write(back);
            var r = new IETIFFHandler();
            Assert.True(r.Read(back));
            Assert.Equal(2, r.GetPagesCount());
            Assert.Equal(new[] { 20, 30 }, Enumerable.Range(0, 2).Select(p => Width(r, p)));
            // Tags edited on page 1 moved with that page to position 0. The reread file therefore
            // shows the artist, the private tag and the missing resolution unit on page 0, while
            // page 1, the old page 2, keeps its 150 dpi.
            Assert.Equal("Dr Dupré", r.GetString(0, r.FindTag(0, 315)));
            Assert.Equal(70000, r.GetInteger(0, r.FindTag(0, 65000)));
            Assert.Equal(-1, r.FindTag(0, 296));
            Assert.Equal(150.0, r.GetFloat(1, r.FindTag(1, 283)));
            // Bitmap reads the first page, width 20. That page was page 1 of the source, so its
            // grey level is 40.
            using (var bmp = new Bitmap(back)) // the pages' pixels came along
                Assert.Equal(Color.FromArgb(40, 40, 40), bmp.GetPixel(3, 3));

            var ms = new MemoryStream();
            // The test expects this call to write only page 1, the page 30 pixels wide, to the
            // stream.
            r.Write(ms, 1);
            ms.Position = 0;
            var s = new IETIFFHandler();
            Assert.True(s.Read(ms));
            Assert.Equal(1, s.GetPagesCount());
            Assert.Equal(30, Width(s, 0));
            // The stream is rewound so that InsertTIFF reads it from the start. Inserting its
            // single page at 0 gives two pages of width 30.
            ms.Position = 0;
            Assert.True(s.InsertTIFF(ms, 0));
            Assert.Equal(new[] { 30, 30 }, Enumerable.Range(0, 2).Select(p => Width(s, p)));
        }

        [Fact]
        public void TiffHandler_SetIntegerPicksTheSmallestType_AndValueAsStringFollowsTheType()
        {
            var t = new IETIFFHandler();
            Assert.True(t.Read(WriteTiff("one.tif", 72, 4)));
            // Trace: 200 fits a Byte, 1000 a Short and 70000 only a Long, while -5, being
            // negative, becomes an SLong.
            t.SetInteger(0, 65001, 200);
            t.SetInteger(0, 65002, 1000);
            t.SetInteger(0, 65003, 70000);
            t.SetInteger(0, 65004, -5);
            Assert.Equal(new[] { IETagType.Byte, IETagType.Short, IETagType.Long, IETagType.SLong },
                new[] { 65001, 65002, 65003, 65004 }.Select(c => t.GetTagType(0, t.FindTag(0, c))).ToArray());
            Assert.Equal("-5", t.GetValueAsString(0, t.FindTag(0, 65004)));
            // The resolution fraction 72/1 reads back as the string "72".
            Assert.Equal("72", t.GetValueAsString(0, t.FindTag(0, 282)));
            t.SetValueAsString(0, 65005, IETagType.Ascii, "texte");
            t.SetValueAsString(0, 65006, IETagType.Short, "7");
            Assert.Equal("texte", t.GetValueAsString(0, t.FindTag(0, 65005)));
            Assert.Equal(IETagType.Short, t.GetTagType(0, t.FindTag(0, 65006)));
        }

        [Fact]
        public void IOParams_AreFilledByTheLoadedFile_AndKeepMetadata()
        {
            // Two pages, the first one 24 pixels wide, at 300 dpi. The file is rewritten with a
            // Make tag before IOParams loads it.
            string f = WriteTiff("params.tif", 300, 24, 16);
            var tiff = new IETIFFHandler();
            tiff.Read(f);
            tiff.SetString(0, 271, "Scanner Médical"); // Make
            tiff.Write(f);

            var list = new IEImageList();
            list.AppendImage();
            IOParams p = list.GetIOParams(0);
            // Trace: width 24, height 8, bits per sample 8 and one sample come from the directory
            // WriteTiff wrote. The 300 dpi comes from its resolution fraction, ImageCount 2 from
            // the two pages, and the Make tag appears as EXIF_Make.
            p.Load(f);
            Assert.Equal(new[] { 24, 8, 8, 1, 300, 300 }, new[] { p.Width, p.Height, p.BitsPerSample, p.SamplesPerPixel, p.DpiX, p.DpiY });
            Assert.Equal(IEFileFormats.TIFF, p.FileFormat);
            Assert.Equal(2, p.ImageCount);
            Assert.Equal(f, p.FileName);
            Assert.Equal("Scanner Médical", p.EXIF_Make);

            using (var png = new Bitmap(5, 7))
            using (var ms = new MemoryStream())
            {
                png.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                // Loading a PNG from a stream replaces the values read from the TIFF.
                p.Load(ms);
            }
            Assert.Equal(IEFileFormats.PNG, p.FileFormat);
            Assert.Equal(new[] { 5, 7 }, new[] { p.Width, p.Height });

            p.EXIF_Model = "Modèle 3";
            p.EXIF_XResolution = 72.5;
            p.SetEXIF_ISOSpeedRatings(1, 400);
            Assert.Equal("Modèle 3", p.EXIF_Model);
            Assert.Equal(72.5, p.EXIF_XResolution);
            Assert.Equal(400, p.EXIF_ISOSpeedRatings(1));
            // ISO speed ratings are indexed: index 1 is accepted and the test expects index 2 to
            // throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => p.EXIF_ISOSpeedRatings(2));

            p.IPTC_Info.AddStringItem(2, 5, "Titre");
            p.IPTC_Info.AddStringItem(2, 120, "Légende");
            // Assigning through record and dataset replaces the existing item, so the count stays
            // 2. Items keep the order in which they were added.
            p.IPTC_Info[2, 5] = "Titre modifié";
            Assert.Equal(2, p.IPTC_Info.Count);
            Assert.Equal("Légende", p.IPTC_Info[1]);
            Assert.Equal("Titre modifié", p.IPTC_Info[0]);
            p.IPTC_Info.Delete(2, 5);
            // Once dataset 5 of record 2 is deleted, the item with dataset 120 moves to index 0.
            Assert.Equal(120, p.IPTC_Info.GetDataSet(0));
            Assert.Equal(1, p.IPTC_Info.Count);
        }

        /// <summary>Runs on its own UI thread: a version-mismatch box would block it past the wait.</summary>
        internal static void InForm(Action<Form> job)
        {
            // error carries an exception from the UI thread, including a failed assert inside job,
            // back to the test thread, where Assert.Null reports it.
            Exception error = null;
            var t = new Thread(() =>
            {
                try
                {
                    // Disposing the form also disposes the controls the job added, which the
                    // controls test checks afterwards.
                    using (var form = new Form { Width = 640, Height = 480 })
                    {
                        // The job runs before Show, and DoEvents then handles the messages waiting
                        // after the form is shown.
                        job(form);
                        form.Show();
                        Application.DoEvents();
                    }
                }
                catch (Exception e) { error = e; }
            }) { IsBackground = true };
            // Windows Forms controls need a single-threaded apartment. The thread is a background
            // one, so it does not keep the test process alive if it stays blocked.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(60000), "the controls' thread is blocked (a message box?)");
            Assert.Null(error);
        }

        [Fact]
        public void Controls_AreCreatedInAFormWithoutTheVersionBox()
        {
            IEViewer viewer = null;
            IEMulti multi = null;
            InForm(form =>
            {
                viewer = new IEViewer { Dock = DockStyle.Left, Width = 320 };
                multi = new IEMulti { Dock = DockStyle.Fill };
                form.Controls.Add(multi);
                form.Controls.Add(viewer);
                multi.ThumbWidth = 96;
                Assert.Equal(96, multi.ThumbWidth);
                Assert.Equal(0, multi.ImageList.ImageCount);
            });
            // Both controls were disposed together with the form when InForm finished.
            Assert.True(viewer.IsDisposed && multi.IsDisposed);
        }
    }
}
