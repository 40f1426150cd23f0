using System;
using System.IO;
using System.Windows.Forms;
using RenviTra.IEvolution;

namespace IEvolution.Example
{
    /// <summary>
    /// A gallery (IEMulti) of the images of a folder (first argument, the current folder by default)
    /// beside a viewer (IEViewer) that shows the one selected, fitted. The engine paints nothing: the
    /// line at the bottom tells what the viewer holds.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            var form = new Form { Text = "IEvolution — " + folder, Width = 900, Height = 600 };
            var viewer = new IEViewer { Dock = DockStyle.Fill };
            var gallery = new IEMulti { Dock = DockStyle.Left, Width = 260, ThumbWidth = 110, ThumbHeight = 90 };
            var status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            form.Controls.Add(viewer);
            form.Controls.Add(gallery);
            form.Controls.Add(status);

            gallery.SelectImage += (s, e) =>
            {
                ImageInfoClass info = gallery.ImageList.GetImageInfo(e.Index);
                gallery.ImageList.CopyTo(e.Index, viewer.Image);
                viewer.Fit();
                status.Text = string.Format("{0}/{1}  {2}  {3} x {4}  zoom {5:0.#} %", e.Index + 1, gallery.ImageList.ImageCount,
                    Path.GetFileName(info.FileName), info.Width, info.Height, viewer.Zoom);
            };
            form.Shown += (s, e) =>
            {
                gallery.ImageList.FillFromDirectory(folder);
                if (gallery.ImageList.ImageCount > 0)
                    gallery.SelectedImage = 0;
                else
                    status.Text = "Aucune image dans " + folder;
            };
            Application.Run(form);
        }
    }
}
