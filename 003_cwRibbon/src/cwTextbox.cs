/*
 * A WinForms text box that shows a grey italic caption while it is empty and unfocused, with an
 * optional clear button and error icon docked at its right edge. The user's real entry lives in
 * m_Text, apart from base.Text, which may hold the caption instead. The focus handlers swap font,
 * colour, text and password character between the entry view and the caption view. A guard flag
 * stops those swaps from being written back into m_Text through OnTextChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace cwRibbon
{
	public class cwTextBox : TextBox
	{
		/// <summary>
		/// True only while this class writes base.Text itself, so OnTextChanged leaves m_Text alone
		/// during those writes.
		/// </summary>
		private bool mb_SemAntiEvent;

		private char m_PasswordChar;

		/// <summary>
		/// The entry as the user sees it when focused; base.Text may hold the caption instead.
		/// </summary>
		private string m_Text;

		private Color m_ForeColor;

		private Font m_Font;

		private Font m_CaptionFont;

		private Color m_CaptionForeColor;

		private string m_Caption;

		private PictureBox m_RightPicture;

		private bool m_ShowClear;

		private bool m_OnError;


		public override string Text
		{
			set
			{
				m_Text = value;
				base.Text = value;
			}
			get
			{
				return base.Text;
			}
		}

		public string TextValue
		{
			get
			{
				// A value equal to the caption reads as empty, so a caption copied into m_Text is
				// never reported as input.
				if ( m_Text != m_Caption ) return m_Text;
				return "";
			}
			set
			{
				if ( value != m_Caption ) m_Text = value;
				// EventArgs is null here; calling the focus handler redraws either the entry view
				// or the caption view from m_Text.
				if ( this.Focused ) OnGotFocus(null);
				else OnLostFocus(null);
			}
		}

		public override Color ForeColor
		{
			set
			{
				m_ForeColor = value;
				base.ForeColor = value;
			}
			get
			{
				return base.ForeColor;
			}
		}

		public override Font Font
		{
			set
			{
				m_Font = value;
				base.Font = value;
			}
			get
			{
				return base.Font;
			}
		}

		public Font CaptionFont
		{
			set
			{
				m_CaptionFont = value;
			}
			get
			{
				return m_CaptionFont;
			}
		}

		public Color CaptionForeColor
		{
			set
			{
				m_CaptionForeColor = value;
			}
			get
			{
				return m_CaptionForeColor;
			}
		}

		public string Caption
		{
			set
			{
				m_Caption = value;
			}
			get
			{
				return m_Caption;
			}
		}

		public bool ShowClear
		{
			get
			{
				return m_ShowClear;
			}
			set
			{
				m_ShowClear = value;

				if ( m_ShowClear )
				{
					// The picture is built once and then reused; turning ShowClear off disposes
					// it, so the next enable builds a new one.
					if ( m_RightPicture == null )
					{
						m_RightPicture = new PictureBox();
						m_RightPicture.Cursor = Cursors.Arrow;
						m_RightPicture.Width = Resources.textbox_clear.Width;
						m_RightPicture.Height = Height;
						m_RightPicture.Dock = DockStyle.Right;
						m_RightPicture.BackgroundImageLayout = ImageLayout.Center;
						m_RightPicture.Click += new EventHandler(OnClearClick);
						Controls.Add(m_RightPicture);
					}

					m_RightPicture.BackgroundImage = Resources.textbox_clear;
				}
				else
				{
					if ( m_RightPicture != null )
					{
						Controls.Remove(m_RightPicture);
						m_RightPicture.Dispose();
						m_RightPicture = null;
					}
				}
			}
		}

		private void OnClearClick(object sender, System.EventArgs e)
		{
			mb_SemAntiEvent = true;

			if ( Focused )
			{
				m_Text = "";
				base.Text = "";
			}
			else
			{
				m_Text = "";
				// The entry is empty either way, and the caption is shown only when unfocused;
				// Focus() below then runs OnGotFocus, which empties the display again.
				base.Text = m_Caption;
			}

			mb_SemAntiEvent = false;

			Focus();

			if ( OnClear != null ) OnClear(this);
		}

		public event RibbonPopupEventHandler OnClear;

		public cwTextBox()
		{
			InitializeComponent();
			InitializeComponentEx();
		}

		public cwTextBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();
			InitializeComponentEx();
		}

		private void InitializeComponentEx()
		{
			// The caption font is derived from the font at construction, so a later Font change
			// does not restyle the caption unless CaptionFont is also set.
			m_CaptionFont = new Font(Font, FontStyle.Italic);
			m_CaptionForeColor = Color.LightGray;
			m_Font = (Font)Font.Clone();
			m_Text = base.Text;
			m_PasswordChar = PasswordChar;
			OnError = false;
			m_ShowClear = false;
		}

		#region Event Handling
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Reread here because Text and PasswordChar may have been set after the constructor ran.
			m_Text = base.Text;
			m_PasswordChar = PasswordChar;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if ( !DesignMode )
			{
				mb_SemAntiEvent = true;

				base.Font = m_Font;
				base.ForeColor = m_ForeColor;

				// An empty entry yields an empty box rather than the caption, so typing starts
				// from nothing.
				if ( m_Text.Length > 0 ) base.Text = m_Text;
				else base.Text = "";

				PasswordChar = m_PasswordChar;

				mb_SemAntiEvent = false;
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			if ( !DesignMode )
			{
				mb_SemAntiEvent = true;

				// For example, with caption "Name" and an empty entry, losing focus shows "Name"
				// in grey italic with no masking; with entry "abc" the entry is restored.
				if ( m_Text.Length == 0 )
				{
					// Cleared so the caption is readable; OnGotFocus, or an entry shown here,
					// puts back the saved character.
					PasswordChar = (char)0;

					base.Font = m_CaptionFont;
					base.Text = m_Caption;
					base.ForeColor = m_CaptionForeColor;
				}
				else
				{
					base.Font = m_Font;
					base.Text = m_Text;
					base.ForeColor = m_ForeColor;
					PasswordChar = m_PasswordChar;
				}

				mb_SemAntiEvent = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			// Only writes outside the guarded blocks, such as typing or the Text setter, update
			// m_Text.
			if ( !mb_SemAntiEvent ) m_Text = base.Text;
		}
		#endregion

		#region Error Handling
		public bool OnError
		{
			get
			{
				return m_OnError;
			}
			set
			{
				m_OnError = value;
				// The icon needs the ShowClear picture; if OnError is set first, enabling
				// ShowClear afterwards does not reapply it.
				if ( m_OnError && m_RightPicture != null ) m_RightPicture.Image = Resources.textbox_error;
				else if ( m_RightPicture != null ) m_RightPicture.Image = null;
			}
		}

		public void showError(string msg)
		{
			ToolTip newTooltip = new ToolTip();

			newTooltip.IsBalloon = true;
			newTooltip.ToolTipTitle = "Erreur de saisie";
			newTooltip.ToolTipIcon = ToolTipIcon.Error;
			newTooltip.UseAnimation = true; 
			newTooltip.UseFading = true;
			// The balloon appears 20 pixels right and down from the box's corner and closes after
			// 3000 ms; each call makes a new ToolTip.
			newTooltip.Show(msg, this, 20, 20, 3000);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
