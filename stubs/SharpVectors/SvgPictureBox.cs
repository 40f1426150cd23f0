// Stand-in: replaces SharpVectors' WinForms SvgPictureBox (SharpVectors.Renderers.Forms), which no
// registry serves. The SVG given to LoadXml is drawn by the served Svg package, stretched to the
// control, under its child controls.
using System.Drawing;
using System.Windows.Forms;
using Svg;

namespace SharpVectors.Renderers.Forms
{
	public class SvgPictureBox : Panel
	{
		private SvgDocument document;

		public SvgPictureBox()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		/// <summary>
		/// Image du dernier rendu, à la taille du contrôle ; refaite au prochain dessin quand elle
		/// est nulle.
		/// </summary>
		public Bitmap Surface { get; set; }

		public void LoadXml(string svg)
		{
			document = SvgDocument.FromSvg<SvgDocument>(svg);
			Surface = null;
			Invalidate(true);
		}

		protected override void OnSizeChanged(System.EventArgs e)
		{
			Surface = null;
			base.OnSizeChanged(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (document == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return;
			if (Surface == null || Surface.Size != ClientSize)
				Surface = document.Draw(ClientSize.Width, ClientSize.Height);
			if (Surface != null)
				e.Graphics.DrawImageUnscaled(Surface, 0, 0);
		}
	}
}
