using System.Drawing;

namespace cwRibbon
{
	/// <summary>
	/// Tient la place des images de ressources de cwRibbon, absentes du dépôt : textbox_clear et
	/// textbox_error sont des images vides de 16x16 (un simple cadre gris ou rouge) tracées ici.
	/// </summary>
	internal static class Resources
	{
		private static Bitmap m_textbox_clear;

		private static Bitmap m_textbox_error;

		internal static Bitmap textbox_clear
		{
			get { return m_textbox_clear ?? ( m_textbox_clear = Blank(Color.Gray) ); }
		}

		internal static Bitmap textbox_error
		{
			get { return m_textbox_error ?? ( m_textbox_error = Blank(Color.Red) ); }
		}

		private static Bitmap Blank(Color frame)
		{
			Bitmap image = new Bitmap(16, 16);
			using ( Graphics g = Graphics.FromImage(image) )
			using ( Pen pen = new Pen(frame) ) g.DrawRectangle(pen, 2, 2, 11, 11);
			return image;
		}
	}
}
