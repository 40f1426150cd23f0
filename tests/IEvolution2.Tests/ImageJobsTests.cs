/*
 * Each test writes its input images with System.Drawing into its own temp folder. It then drives
 * the engine's image list, gallery, viewer or device calls and checks sizes, positions and pixels
 * in what comes back. ThreePageTiff joins three single-page files through IETIFFHandler into one
 * file whose pages differ in size and colour, so page order can be traced. Tests that need
 * controls run inside InForm, imported from IEvolution2Tests, and read the viewer's native state
 * through TImageEnViewContainer with the viewer's hview handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RenviTra.IEvolution;
using Xunit;
using static IEvolution2.Tests.IEvolution2Tests;

namespace IEvolution2.Tests
{
    /// <summary>
    /// The image jobs: image list, gallery, viewer, layers and annotations, devices. The images are
    /// written with System.Drawing; what a viewer holds is read back through the engine's pixel calls.
    /// </summary>
    public class ImageJobsTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ie2images-" + Guid.NewGuid().ToString("N"));

        public ImageJobsTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        string Picture(string name, int w, int h, Color fill, ImageFormat format)
        {
            string path = Path.Combine(dir, name);
            using (var b = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(b)) g.Clear(fill);
                // Pixel (1,2) gets a distinct marker colour so later asserts can find it after a
                // round trip.
                b.SetPixel(1, 2, Color.FromArgb(255, 250, 240, 10));
                b.Save(path, format);
            }
            return path;
        }

        /// <summary>Three pages of 30x20, 40x10 and 16x16 (red, green, blue) joined by the TIFF handler.</summary>
        string ThreePageTiff()
        {
            var t = new IETIFFHandler();
            Assert.True(t.Read(Picture("p0.tif", 30, 20, Color.Red, ImageFormat.Tiff)));
            // InsertTIFF places each file's page at the given index, so the pages stay in red,
            // green, blue order.
            Assert.True(t.InsertTIFF(Picture("p1.tif", 40, 10, Color.Lime, ImageFormat.Tiff), 1));
            Assert.True(t.InsertTIFF(Picture("p2.tif", 16, 16, Color.Blue, ImageFormat.Tiff), 2));
            string path = Path.Combine(dir, "three.tif");
            t.Write(path);
            return path;
        }

        /// <summary>
        /// Gives the width and height of each image in list order, as pairs that xUnit compares
        /// element by element.
        /// </summary>
        static int[][] Sizes(IEImageList l) =>
            Enumerable.Range(0, l.ImageCount).Select(i => new[] { l.GetImageInfo(i).Width, l.GetImageInfo(i).Height }).ToArray();

        static Color PixelOf(string file, int x, int y)
        {
            using (var b = new Bitmap(file)) return b.GetPixel(x, y);
        }

        /// <summary>
        /// Compares only the red, green and blue channels, each within the tolerance, and ignores
        /// alpha. An exact match needs a tolerance of 0.
        /// </summary>
        static void Near(Color expected, Color actual, int tolerance)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance, $"{expected} != {actual}");
        }

        [Fact]
        public void ImageList_LoadsAThreePageTiff_AndWritesItBackWithAPageDeleted()
        {
            var list = new IEImageList();
            list.LoadImages(ThreePageTiff());
            Assert.Equal(new[] { new[] { 30, 20 }, new[] { 40, 10 }, new[] { 16, 16 } }, Sizes(list));
            // TIFF_ImageIndex is the page's index in the source file, here 1 for the 40x10 page.
            Assert.Equal(new[] { 40, 10, 1 }, new[] { list.GetIOParams(1).Width, list.GetIOParams(1).Height, list.GetIOParams(1).TIFF_ImageIndex });
            Assert.EndsWith("three.tif", list.GetImageInfo(2).FileName);

            // Deleting image 1 drops the green page, so the file written next holds the red and
            // blue pages.
            list.DeleteImage(1);
            string back = Path.Combine(dir, "back.tif");
            list.SaveImages(back);
            var reread = new IEImageList();
            reread.LoadImages(back);
            Assert.Equal(new[] { new[] { 30, 20 }, new[] { 16, 16 } }, Sizes(reread));
            Assert.Equal(2, reread.GetIOParams(0).TIFF_ImageCount);
            reread.GetImageToFile(1, Path.Combine(dir, "page1.png"));
            // FromArgb is used rather than Color.Blue because Color equality also compares whether
            // a colour is named, and GetPixel returns unnamed colours.
            Assert.Equal(Color.FromArgb(0, 0, 255), PixelOf(Path.Combine(dir, "page1.png"), 5, 5)); // the page's pixels came along

            // the same pages as an animated GIF, through a stream
            var gif = new MemoryStream();
            reread.SaveImages(gif, IEFileFormats.GIF);
            gif.Position = 0;
            var fromGif = new IEImageList();
            fromGif.LoadImages(gif, IEFileFormats.GIF);
            Assert.Equal(2, fromGif.ImageCount);
            Assert.Equal(new[] { 30, 30 }, new[] { fromGif.GetImageInfo(0).Width, fromGif.GetImageInfo(1).Width }); // one canvas
        }

        [Fact]
        public void ImageList_PngJpegAndBmp_RoundTripKeepsSizeAndPixelColour()
        {
            var list = new IEImageList();
            // AppendImage with a file returns the new image's index. Each file format is then
            // known from the loaded file.
            Assert.Equal(0, list.AppendImage(Picture("in.png", 40, 30, Color.FromArgb(200, 100, 50), ImageFormat.Png)));
            Assert.Equal(1, list.AppendImage(Picture("in.jpg", 24, 18, Color.FromArgb(30, 160, 220), ImageFormat.Jpeg)));
            Assert.Equal(new[] { IEFileFormats.PNG, IEFileFormats.JPEG }, new[] { list.GetIOParams(0).FileFormat, list.GetIOParams(1).FileFormat });

            foreach (var ext in new[] { "png", "bmp", "jpg" })
            {
                string png = Path.Combine(dir, "png-out." + ext), jpg = Path.Combine(dir, "jpg-out." + ext);
                list.GetImageToFile(0, png);
                list.GetImageToFile(1, jpg);
                // Lossless outputs must match exactly, while JPEG output may drift by up to 12 per
                // channel.
                int tolerance = ext == "jpg" ? 12 : 0;
                using (var b = new Bitmap(png)) Assert.Equal(new Size(40, 30), b.Size);
                using (var b = new Bitmap(jpg)) Assert.Equal(new Size(24, 18), b.Size);
                Near(Color.FromArgb(200, 100, 50), PixelOf(png, 20, 15), tolerance);
                // The JPEG source is compared with its own decoded pixel rather than with the fill
                // colour, because its colours may already differ from the fill. It gets 4 more of
                // tolerance.
                Near(PixelOf(Path.Combine(dir, "in.jpg"), 12, 9), PixelOf(jpg, 12, 9), tolerance + 4);
                // The marker pixel is checked only for the lossless outputs.
                if (ext != "jpg") Assert.Equal(Color.FromArgb(250, 240, 10), PixelOf(png, 1, 2));
            }
            // The quality is read from image 0's IOParams at save time, so a quality of 10 must
            // give a smaller file than 95.
            list.GetIOParams(0).JPEG_Quality = 10;
            list.GetImageToFile(0, Path.Combine(dir, "poor.jpg"));
            list.GetIOParams(0).JPEG_Quality = 95;
            list.GetImageToFile(0, Path.Combine(dir, "fine.jpg"));
            Assert.True(new FileInfo(Path.Combine(dir, "poor.jpg")).Length < new FileInfo(Path.Combine(dir, "fine.jpg")).Length);
        }

        [Fact]
        public void ImageList_LoadsFromFiles_RestoresASnapshot_AndSavesItsParams()
        {
            Picture("a.png", 30, 20, Color.Red, ImageFormat.Png);
            Picture("b.png", 16, 12, Color.Blue, ImageFormat.Png);
            Picture("c.jpg", 24, 18, Color.Lime, ImageFormat.Jpeg); // not named by the pattern
            var list = new IEImageList();
            // The pattern picks only the two PNGs, a before b.
            list.LoadFromFiles(Path.Combine(dir, "*.png"));
            Assert.Equal(new[] { new[] { 30, 20 }, new[] { 16, 12 } }, Sizes(list));
            list.GetIOParams(1).JPEG_Quality = 33;

            string snapshot = Path.Combine(dir, "list.snapshot");
            // The snapshot keeps the images and their IOParams, so the restored list has the same
            // sizes and keeps the quality 33 set on image 1.
            list.SaveSnapshot(snapshot, true, false, true);
            var restored = new IEImageList();
            Assert.True(restored.LoadSnapshot(snapshot));
            Assert.Equal(Sizes(list), Sizes(restored));
            Assert.Equal(33, restored.GetIOParams(1).JPEG_Quality);

            string saved = Path.Combine(dir, "params.txt");
            // IOParams saved to a text file carry image 1's quality and file name into image 0 of
            // the other list.
            list.GetIOParams(1).Save(saved);
            restored.GetIOParams(0).Load(saved);
            Assert.Equal(new object[] { 33, list.GetIOParams(1).FileName }, new object[] { restored.GetIOParams(0).JPEG_Quality, restored.GetIOParams(0).FileName });
        }

        [Fact]
        public void Gallery_SelectsImages_RaisesItsEvents_AndAsksForImagesByID()
        {
            InForm(form =>
            {
                var multi = new IEMulti { Dock = DockStyle.Fill };
                form.Controls.Add(multi);
                var progress = new List<int>();
                var selected = new List<int>();
                int finished = 0;
                // The handlers are attached before loading, so the three-page load reports 33, 66
                // and 100 percent and finishes exactly once.
                multi.Progress += (s, e) => progress.Add(e.Percentage);
                multi.FinishWork += (s, e) => finished++;
                multi.SelectImage += (s, e) => selected.Add(e.Index);

                multi.ImageList.LoadImages(ThreePageTiff());
                Assert.Equal(new[] { 33, 66, 100 }, progress);
                Assert.Equal(1, finished);
                // -1 means that no image is selected.
                Assert.Equal(-1, multi.SelectedImage);

                multi.SelectedImage = 1;
                multi.SelectedImage = 2; // replaces the selection
                Assert.Equal(new[] { 1, 2 }, selected);
                Assert.Equal(2, multi.SelectedImage);
                Assert.Equal(1, multi.MultiSelectedImagesCount);

                multi.EnableMultiSelect = true;
                multi.MultiSelecting = true;
                multi.SelectedImage = 0; // added to it
                // The multi-selection holds 2 and then 0, in the order they were chosen. Image 1
                // left the selection when 2 replaced it.
                Assert.Equal(new[] { 2, 0 }, new[] { multi.MultiSelectedImages(0), multi.MultiSelectedImages(1) });
                Assert.False(multi.IsSelected(1));
                multi.UnSelectImage(2);
                Assert.Equal(0, multi.SelectedImage);
                multi.MultiSelecting = false;
                // With multi-selecting off, seeking to the last image selects index 2 alone and
                // raises a fourth SelectImage.
                multi.SelectSeek(IEMulti.SelectSeekType.Last);
                Assert.Equal(new[] { 1, 2, 0, 2 }, selected);
                // Only image 2, the blue page, is deleted, which leaves the red and green pages.
                multi.DeleteSelectedImages();
                Assert.Equal(new[] { new[] { 30, 20 }, new[] { 40, 10 } }, Sizes(multi.ImageList));

                // an image known by its ID is asked for when its pixels are needed
                var supplied = new IEImage();
                // CopyTo fills supplied with image 1, the 40x10 green page.
                multi.ImageList.CopyTo(1, supplied);
                multi.ImageIDRequest += (s, e) => { if (e.ID == 7) e.Image = supplied; };
                // AppendImage without a file adds an image that has no pixels. Given ID 7, writing
                // it raises ImageIDRequest, whose handler supplies the copy, so the file comes out
                // 40x10.
                int i = multi.ImageList.AppendImage();
                multi.ImageList.GetImageInfo(i).ID = 7;
                string file = Path.Combine(dir, "by-id.png");
                multi.ImageList.GetImageToFile(i, file);
                using (var b = new Bitmap(file)) Assert.Equal(new Size(40, 10), b.Size);

                multi.ThumbWidth = 50;
                multi.ThumbHeight = 40;
                // Trace: after the deletion and the append there are three thumbnails. At 50x40
                // the third starts at x = 4 + 2 * 54 = 112, a step of 54 per thumbnail from a
                // start of 4, on the first row at y 4.
                Assert.Equal(new[] { 4 + 54 * 2, 4 }, new[] { multi.ImageList.GetImageInfo(2).XPosition, multi.ImageList.GetImageInfo(2).YPosition });
                // The point (122, 10) falls inside the third thumbnail.
                Assert.Equal(2, multi.ImageAtPos(4 + 54 * 2 + 10, 10));
                Assert.Equal(-1, multi.ImageAtPos(2, 2)); // in the border

                // the arrows move in the gallery; Tab still moves the focus on the form
                var isInputKey = typeof(Control).GetMethod("IsInputKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // IsInputKey is protected, so it is called through reflection on the gallery.
                Assert.Equal(new[] { true, false }, new[] { Keys.Left, Keys.Tab }.Select(k => (bool)isInputKey.Invoke(multi, new object[] { k })));
            });
        }

        /// <summary>A viewer of 400x300 showing a 200x100 image (through an image of its own).</summary>
        static IEViewer Viewer(Form form, IEImageList list)
        {
            var viewer = new IEViewer { Size = new Size(400, 300) };
            form.Controls.Add(viewer);
            var image = new IEImage();
            list.CopyTo(0, image);
            viewer.SetExternalImage(image);
            return viewer;
        }

        [Fact]
        public void Viewer_ZoomsFitsAndScrollsAKnownImage()
        {
            var list = new IEImageList();
            list.AppendImage(Picture("view.png", 200, 100, Color.SeaGreen, ImageFormat.Png));
            InForm(form =>
            {
                var viewer = Viewer(form, list);
                var changes = new List<IEViewChangeEventArgs.ViewChanged>();
                viewer.ViewChange += (s, e) => changes.Add(e.Changed);
                // The native call reads the bitmap width straight from the viewer, which shows
                // that the external image is the one displayed.
                Assert.Equal(200, TImageEnViewContainer.TImageEnViewGetBitmapWidth(viewer.hview));

                viewer.Fit();
                Assert.Equal(new[] { 200.0, 200.0 }, new[] { viewer.ZoomX, viewer.ZoomY }); // 400/200 < 300/100
                // Trace: at 200% the 200x100 image fills 400x200 and is centred vertically, with
                // (300 - 200) / 2 = 50 rows above it. Client point (100,100) therefore maps to
                // (100 / 2, (100 - 50) / 2) = (50, 25).
                Assert.Equal(new[] { 400, 200, 0, 50 }, new[] { viewer.ExtentX, viewer.ExtentY, viewer.OffsetX, viewer.OffsetY });
                Assert.Equal(new[] { 50, 25 }, new[] { viewer.XClientToBitmap(100), viewer.YClientToBitmap(100) });

                viewer.Zoom = 50;
                // Trace at 50%: the image is 100x50, offset by (400 - 100) / 2 = 150 and (300 -
                // 50) / 2 = 125. Bitmap x 200 then maps to 150 + 200 / 2 = 250.
                Assert.Equal(new[] { 150, 125, 0 }, new[] { viewer.OffsetX, viewer.OffsetY, viewer.ViewX });
                Assert.Equal(250, viewer.XBitmapToClient(200));
                viewer.FitToHeight();
                // 300 / 100 gives 300%, which makes the image 600x300.
                Assert.Equal(300, viewer.Zoom);
                viewer.ViewX = 1000; // no further than the image's end
                viewer.ViewY = 10;
                // Trace: at 300% the view can move at most 600 - 400 = 200 across and not at all
                // down, because 300 rows fill the height. Client -200 then maps to (-200 + 200) /
                // 3 = 0, and bitmap 100 maps to 300 - 200 = 100.
                Assert.Equal(new[] { 200, 0 }, new[] { viewer.ViewX, viewer.ViewY });
                Assert.Equal(new[] { 0, 100 }, new[] { viewer.XClientToBitmap(-200), viewer.XBitmapToClient(100) });
                viewer.ZoomAt(0, 0, 100);
                Assert.Equal(new[] { 0, 0 }, new[] { viewer.ViewX, viewer.ViewY });
                viewer.Fit(false);
                Assert.Equal(100, viewer.Zoom); // a small image is not enlarged
                // The first change recorded is the zoom caused by Fit.
                Assert.Equal(IEViewChangeEventArgs.ViewChanged.Zoom, changes.First());
                Assert.Contains(IEViewChangeEventArgs.ViewChanged.Scroll, changes);
            });
        }

        [Fact]
        public void Viewer_SavesAndLoadsItsSelectionAndState()
        {
            var list = new IEImageList();
            list.AppendImage(Picture("state.png", 200, 100, Color.SeaGreen, ImageFormat.Png));
            InForm(form =>
            {
                var viewer = Viewer(form, list);
                int changed = 0;
                viewer.SelectionChanged += (s, e) => changed++;
                viewer.Fit();
                // the rectangle (10,20)-(50,40) of the image, dragged in the window as the mouse would
                TImageEnViewContainer.TImageEnViewSelect(viewer.hview, viewer.XBitmapToClient(10), viewer.YBitmapToClient(20),
                    viewer.XBitmapToClient(50), viewer.YBitmapToClient(40), 0);
                Assert.True(viewer.Selected);
                // Trace: the rectangle is 40x20, so its area is 800 and its perimeter is 2 * (40 +
                // 20) = 120. Its centroid is (30, 30).
                Assert.Equal(new[] { 800.0, 120.0 }, new[] { viewer.GetSelectionArea(), viewer.GetSelectionLen() });

                var ms = new MemoryStream();
                // SaveSelection with a stream writes a copy for LoadSelection. The call without
                // arguments pushes the selection onto the saved list, from which RestoreSelection
                // takes it back once.
                viewer.SaveSelection(ms);
                viewer.SaveSelection();
                viewer.UnSelect();
                Assert.False(viewer.Selected);
                ms.Position = 0;
                Assert.True(viewer.LoadSelection(ms));
                Assert.Equal(800.0, viewer.GetSelectionArea());
                Assert.Equal(new[] { 30, 30 }, new[] { viewer.GetSelectionCentroid().X, viewer.GetSelectionCentroid().Y });
                viewer.UnSelect();
                Assert.Equal(1, viewer.SavedSelectionsCount);
                Assert.True(viewer.RestoreSelection());
                Assert.True(viewer.Selected);
                Assert.False(viewer.RestoreSelection());
                Assert.False(viewer.LoadSelection(new MemoryStream(Encoding.ASCII.GetBytes("not a selection"))));
                Assert.Equal(5, changed);

                viewer.ZoomSelection();
                // Trace: the selection's zoom is the smaller of 400 / 40 and 300 / 20, so 1000%.
                // Its left edge 10 and top edge 20 become ViewX 100 and ViewY 200, which the other
                // viewer reads back after LoadState.
                Assert.Equal(new[] { 1000.0, 100 }, new[] { viewer.Zoom, viewer.ViewX });

                var state = new MemoryStream();
                viewer.SaveState(state);
                var other = new IEViewer { Size = new Size(400, 300) };
                form.Controls.Add(other);
                state.Position = 0;
                // The state carries the zoom, the view position, the selection and the image
                // itself, as the marker pixel read through the native call shows.
                other.LoadState(state);
                Assert.Equal(new[] { 1000.0, 100, 200 }, new[] { other.Zoom, other.ViewX, other.ViewY });
                Assert.Equal(800.0, other.GetSelectionArea());
                var px = new IERGBA();
                TImageEnViewContainer.TImageEnViewGetPixelRGBA(other.hview, 1, 2, ref px);
                Assert.Equal(Color.FromArgb(250, 240, 10), Color.FromArgb(px.r, px.g, px.b));
            });
        }

        [Fact]
        public void LayerAndAnnotationObjects_AreCreatedAndReadBack()
        {
            InForm(form =>
            {
                var viewer = new IEViewer();
                form.Controls.Add(viewer);
                // a shape layer, as the mouse would draw it
                int index = TImageEnViewContainer.TImageEnViewLayersAdd5(viewer.hview, (int)IEShape.Triangle, 10, 20, 30, 40);
                var layer = new IEShapeLayer(TIELayer.TImageEnViewGetLayer(viewer.hview, index));
                // The new layer comes after the one the viewer already has, so its index is 1.
                Assert.Equal(new[] { 1, 10, 20, 30, 40 }, new[] { layer.GetIndex(), layer.PosX, layer.PosY, layer.Width, layer.Height });
                Assert.Equal(IELayerKind.Shape, layer.Kind);
                Assert.Equal(IEShape.Triangle, layer.Shape);
                Assert.True(layer.Visible);
                layer.Name = "Repère é";
                layer.Opacity = 0.5;
                layer.FillColor = Color.FromArgb(128, 10, 20, 30);
                // The name, the opacity and a fill colour with alpha all read back unchanged.
                Assert.Equal(new object[] { "Repère é", 0.5, Color.FromArgb(128, 10, 20, 30) }, new object[] { layer.Name, layer.Opacity, layer.FillColor });

                var annotations = viewer.Image.Annotations;
                var text = new IEObjectText(annotations) { Text = "Lésion suspecte", FontName = "DejaVu Sans", FontHeight = 14 };
                var ruler = new IEObjectRuler(annotations) { Unit = IEMeasureUnits.Millimeters };
                // GetObj finds each annotation by its handle and returns it as the right subclass,
                // with its settings intact.
                var back = Assert.IsType<IEObjectText>(annotations.GetObj(text.hobj));
                Assert.Equal(new object[] { "Lésion suspecte", "DejaVu Sans", 14 }, new object[] { back.Text, back.FontName, back.FontHeight });
                Assert.Equal(IEMeasureUnits.Millimeters, Assert.IsType<IEObjectRuler>(annotations.GetObj(ruler.hobj)).Unit);
            });
        }

        [Fact]
        public void Devices_ReportNoSource_AndPrintSettingsAreKept()
        {
            var list = new IEImageList();
            // Here every acquire call returns false, lists no sources and adds no image, and both
            // print dialogs also return false.
            Assert.False(list.SelectAcquireSource());
            Assert.False(list.Acquire());
            Assert.False(list.AcquireFromWIA());
            Assert.Equal(0, list.AcquireParams.Sources.Count);
            Assert.Equal(0, list.ImageCount);
            Assert.False(list.PrintPreviewDialog());
            Assert.False(list.PrinterSetup());

            list.PrintPreviewParams.MarginTop = 1.5;
            list.PrintPreviewParams.Size = IOPrintPreviewParams.IOSize.FitToPage;
            list.PrintPreviewParams.PrintThumbnails = true;
            var ms = new MemoryStream();
            // Print preview settings saved to a stream load into another list unchanged.
            list.PrintPreviewParams.Save(ms);
            ms.Position = 0;
            var other = new IEImageList();
            other.PrintPreviewParams.Load(ms);
            Assert.Equal(1.5, other.PrintPreviewParams.MarginTop);
            Assert.Equal(IOPrintPreviewParams.IOSize.FitToPage, other.PrintPreviewParams.Size);
            Assert.True(other.PrintPreviewParams.PrintThumbnails);

            // Values are set through one list's handle, saved to a file, and loaded through the
            // other list's handle. A key that was never set reads back as an empty string.
            var dialogs = new IPDialogParamsType(other.hmulti);
            dialogs.SetValue("CONTRAST_Contrast", "25");
            dialogs.SetValue("Titre", "Réglages");
            string file = Path.Combine(dir, "dialogs.txt");
            dialogs.Save(file);
            var loaded = new IPDialogParamsType(list.hmulti);
            loaded.Load(file);
            Assert.Equal(new[] { "25", "Réglages", "" }, new[] { loaded.GetValue("CONTRAST_Contrast"), loaded.GetValue("Titre"), loaded.GetValue("autre") });
        }
    }
}
