// Stand-in for the Janus Windows Forms control suite (Janus.Windows.GridEX.EditControls): a text box with an
// optional button, and an integer spinner.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	/// <summary>
	/// EditBox wraps a TextBox with a right-docked button that stays hidden until ButtonStyle is
	/// set, and forwards the text and button clicks. IntegerUpDown narrows NumericUpDown's decimal
	/// Value and Maximum to int.
	/// </summary>
	public enum EditButtonStyle { Delete, Ellipsis }

	public class EditBox : Control
	{
		readonly Button mButton = new Button { Dock = DockStyle.Right, Width = 22, Visible = false, TabStop = false };
		EditButtonStyle mButtonStyle;

		public EditBox()
		{
			TextBox = new TextBox { Dock = DockStyle.Fill };
			TextBox.TextChanged += (s, e) => OnTextChanged(e);
			mButton.Click += (s, e) => ButtonClick?.Invoke(this, EventArgs.Empty);
			Controls.Add(TextBox);
			Controls.Add(mButton);
		}

		public event EventHandler ButtonClick;
		public TextBox TextBox { get; private set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public override string Text { get { return TextBox.Text; } set { TextBox.Text = value; } }
		public bool AcceptsReturn { get { return TextBox.AcceptsReturn; } set { TextBox.AcceptsReturn = value; } }
		public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
		public Font ButtonFont { get { return mButton.Font; } set { mButton.Font = value; } }
		public string ButtonText { get { return mButton.Text; } set { mButton.Text = value; } }

		public EditButtonStyle ButtonStyle
		{
			get { return mButtonStyle; }
			set
			{
				mButtonStyle = value;
				mButton.Visible = true;
				if (string.IsNullOrEmpty(mButton.Text)) mButton.Text = value == EditButtonStyle.Delete ? "x" : "...";
			}
		}

		protected override Size DefaultSize { get { return new Size(100, 20); } }

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); TextBox.Focus(); }
	}

	public class IntegerUpDown : NumericUpDown
	{
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
		public new int Maximum { get { return (int)base.Maximum; } set { base.Maximum = value; } }
	}
}
