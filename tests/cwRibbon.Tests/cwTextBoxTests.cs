using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using cwRibbon;
using Xunit;

namespace cwRibbon.Tests
{
	// cwTextBox sur une fiche montée (STA, sous Xvfb) avec un bouton à côté pour lui prendre le
	// focus, comme dans une fiche hôte.
	public class cwTextBoxTests
	{
		private static void OnForm(Action<cwTextBox, Button> test, char passwordChar = (char)0)
		{
			Exception failure = null;
			var thread = new Thread(() =>
			{
				try
				{
					using (var form = new Form { Width = 300, Height = 120 })
					{
						var box = new cwTextBox { Left = 10, Top = 10, Width = 200, Caption = "Nom", PasswordChar = passwordChar };
						var other = new Button { Left = 10, Top = 40, Text = "OK" };
						form.Controls.Add(box);
						form.Controls.Add(other);
						form.Show();
						Focus(other);
						test(box, other);
					}
				}
				catch (Exception ex) { failure = ex; }
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "fiche bloquée");
			if (failure != null) throw failure;
		}

		private static void Focus(Control control)
		{
			control.Focus();
			Application.DoEvents();
		}

		// Frappe au clavier : le texte entre par TextChanged, comme une saisie
		private static void Type(cwTextBox box, string text)
		{
			box.SelectedText = text;
			Application.DoEvents();
		}

		private static PictureBox RightPicture(cwTextBox box)
		{
			return box.Controls.OfType<PictureBox>().SingleOrDefault();
		}

		private static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		[Fact]
		public void Caption_ShownWhileEmptyAndUnfocused_EntryKeptOtherwise()
		{
			OnForm((box, other) =>
			{
				box.TextValue = "";
				Assert.Equal("Nom", box.Text);
				Assert.True(box.Font.Italic);
				Assert.Equal(Color.LightGray, box.ForeColor);
				Assert.Equal("", box.TextValue);

				Focus(box);
				Assert.Equal("", box.Text);
				Type(box, "Dupont");
				Focus(other);
				Assert.Equal("Dupont", box.Text);
				Assert.False(box.Font.Italic);
				Assert.Equal("Dupont", box.TextValue);
			});
		}

		// PasswordChar posé par la fiche hôte après le constructeur : gardé après un tour de focus
		// sur la case vide, qui l'efface le temps d'afficher la légende, et remis quand la fiche
		// donne une valeur à la case vide sans le focus.
		[Fact]
		public void PasswordChar_SetAfterConstruction_KeptAfterTheEmptyBoxLostFocus_AndForAValueSetUnfocused()
		{
			OnForm((box, other) =>
			{
				Assert.Equal((char)0, box.PasswordChar);
				box.TextValue = "0000";
				Assert.Equal('*', box.PasswordChar);
				box.TextValue = "";
				Assert.Equal((char)0, box.PasswordChar);
				Focus(box);
				Assert.Equal('*', box.PasswordChar);
				Type(box, "1234");
				Focus(other);
				Assert.Equal('*', box.PasswordChar);
			}, '*');
		}

		[Fact]
		public void Clear_EmptiesTheEntryFocusesAndTells()
		{
			OnForm((box, other) =>
			{
				object cleared = null;
				box.OnClear += sender => cleared = sender;
				box.ShowClear = true;
				box.TextValue = "Dupont";
				Assert.Equal("Dupont", box.Text);

				Click(RightPicture(box));
				Assert.Same(box, cleared);
				Assert.True(box.Focused);
				Assert.Equal("", box.Text);
				Assert.Equal("", box.TextValue);

				box.ShowClear = false;
				Assert.Null(RightPicture(box));
			});
		}

		[Fact]
		public void Error_ShownOnTheClearButton_AndEndingItKeepsTheButton()
		{
			OnForm((box, other) =>
			{
				box.ShowClear = true;
				box.TextValue = "12/13/2020";
				box.OnError = true;
				Assert.NotNull(RightPicture(box).Image);

				box.OnError = false;
				var picture = RightPicture(box);
				Assert.NotNull(picture);
				Assert.Null(picture.Image);
				Assert.NotNull(picture.BackgroundImage);
				Assert.True(box.ShowClear);

				Click(picture);
				Assert.Equal("", box.TextValue);
			});
		}
	}
}
