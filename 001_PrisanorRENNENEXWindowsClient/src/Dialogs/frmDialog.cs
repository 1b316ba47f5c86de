using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// The small dialogs' common part: language, fixed frame, label rows, buttons and the colour scheme.
	/// </summary>
	public class frmDialog : Form
	{
		protected long langID = 1;
		protected User mUser;
		private Color office2007CustomColor;

		/// <summary>The settings' language, 1 before they are read.</summary>
		internal static long SettingsLanguage
		{
			get { return Program.Settings != null ? Program.Settings.LanguageID : 1; }
		}

		/// <summary>The signed-in user's language, else the given one.</summary>
		internal static long LanguageOf(User user, long otherwise)
		{
			return user != null && user.UserID != 0 ? user.Language : otherwise;
		}

		/// <summary>A fixed frame centred on the owner, without minimize and maximize boxes; a width above 0 sets the client size.</summary>
		internal static void SetUp(Form form, string text, int width, int height, bool showInTaskbar)
		{
			form.Text = text;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.MinimizeBox = form.MaximizeBox = false;
			form.ShowInTaskbar = showInTaskbar;
			if (width > 0)
				form.ClientSize = new Size(width, height);
		}

		/// <summary>Takes the user and the user's language (else 1); the caption is the text of the dialog's own section.</summary>
		protected void SetUp(User user, string name, int width, int height)
		{
			mUser = user;
			langID = LanguageOf(user, 1);
			SetUp(this, LocalizationFunctions.GetLocalizedText(langID, name, name), width, height, false);
		}

		/// <summary>Adds a label at labelLeft, 3 pixels below the box's top, and the box at its bounds.</summary>
		internal static Label AddRow(Control parent, string text, int labelLeft, int labelWidth, Control box, Rectangle bounds)
		{
			Label label = new Label { Text = text };
			label.SetBounds(labelLeft, bounds.Top + 3, labelWidth, 20);
			box.Bounds = bounds;
			parent.Controls.Add(label);
			parent.Controls.Add(box);
			return label;
		}

		internal static Button AddButton(Control parent, string text, int left, int top, int height)
		{
			Button button = new Button { Text = text };
			button.SetBounds(left, top, 75, height);
			parent.Controls.Add(button);
			return button;
		}

		/// <summary>Adds OK and, to its right, Cancel (the form's accept and cancel buttons) with the section's texts; returns OK.</summary>
		protected Button AddOkCancel(string section, int left, int top, int height)
		{
			Button btnOk = AddButton(this, LocalizationFunctions.GetLocalizedText(langID, section, "OK"), left, top, height);
			Button btnCancel = AddButton(this, LocalizationFunctions.GetLocalizedText(langID, section, "Cancel"), left + 81, top, height);
			btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			return btnOk;
		}

		/// <summary>Adds the file name box and its browse button, which picks the file in a new dialog of type T.</summary>
		protected TextBox AddFileRow<T>() where T : FileDialog, new()
		{
			TextBox textFile = new TextBox();
			textFile.SetBounds(12, 12, 315, 20);
			this.Controls.Add(textFile);
			AddButton(this, "...", 333, 10, 23).Click += delegate
			{
				using (T dlg = new T())
				{
					dlg.Filter = "Text (*.txt)|*.txt|All (*.*)|*.*";
					if (dlg.ShowDialog(this) == DialogResult.OK)
						textFile.Text = dlg.FileName;
				}
			};
			return textFile;
		}

		public string Office2007ColorScheme { get; set; }

		public Color Office2007CustomColor
		{
			get { return office2007CustomColor; }
			set
			{
				office2007CustomColor = value;
				if (!value.IsEmpty)
					this.BackColor = ControlPaint.LightLight(value);
			}
		}
	}
}
