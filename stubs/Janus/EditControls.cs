// Stand-in for the Janus Windows Forms control suite (Janus.Windows.EditControls): buttons, check and radio
// boxes, combo box, group box and progress bar on their Windows Forms counterparts.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
	public enum ComboStyle { DropDownList }
	public enum HoverMode { Highlight }
	public enum BackgroundStyle { ControlContainer, Border }
	public enum FrameStyle { None }

	public class UIFormatStyle
	{
		public int Alpha { get; set; }
		public Color BackColor { get; set; }
		public UI.AlphaMode BackColorAlphaMode { get; set; }
	}

	static class Tips
	{
		// Mono shows a tip only over Form.ActiveForm, which stays null where no window manager runs.
		internal static readonly ToolTip Tip = new ToolTip { ShowAlways = true };
	}

	public class UIButton : Button
	{
		string mTip;
		public Icon Icon { set { Image = value?.ToBitmap(); ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; } }
		public string ToolTipText { get { return mTip; } set { mTip = value; Tips.Tip.SetToolTip(this, value); } }
		/// <summary>
		/// Stored only, as are the other scheme and style properties of these controls: they keep
		/// the plain Windows Forms look, while Janus paints them with the chosen scheme and style.
		/// </summary>
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public bool ShowFocusRectangle { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
	}

	public class UICheckBox : CheckBox
	{
		string mTip;
		public string ToolTipText { get { return mTip; } set { mTip = value; Tips.Tip.SetToolTip(this, value); } }
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public bool ShowFocusRectangle { get; set; }
		public UI.VisualStyle VisualStyle { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
	}

	public class UIRadioButton : RadioButton
	{
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
	}

	public class UIGroupBox : GroupBox, ISupportInitialize
	{
		public BackgroundStyle BackgroundStyle { get; set; }
		public FrameStyle FrameStyle { get; set; }
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public UI.Dock.PanelVisualStyle VisualStyle { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class UIProgressBar : ProgressBar
	{
		public UIProgressBar() { BackgroundFormatStyle = new UIFormatStyle(); }
		public UIFormatStyle BackgroundFormatStyle { get; private set; }
		/// <summary>
		/// Stored only: the bar here never draws a percentage, while the Janus progress bar shows
		/// its value as a percentage when this is true.
		/// </summary>
		public bool ShowPercentage { get; set; }
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public UI.VisualStyle VisualStyle { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
	}

	public class UIComboBoxItem
	{
		string mText;
		internal UIComboBox mOwner;
		public UIComboBoxItem() { FormatStyle = new UIFormatStyle(); }
		public UIFormatStyle FormatStyle { get; private set; }
		public bool IsSeparator { get; set; }
		public object Value { get; set; }
		public string Text { get { return mText; } set { mText = value; mOwner?.Refresh(this); } }
		public override string ToString() { return mText ?? ""; }
	}

	public class UIComboBoxItemCollection : Collection<UIComboBoxItem>
	{
		readonly UIComboBox mOwner;
		internal UIComboBoxItemCollection(UIComboBox owner) { mOwner = owner; }
		public UIComboBoxItem Add(string text, object value) { UIComboBoxItem item = new UIComboBoxItem { Text = text, Value = value }; Add(item); return item; }
		public void AddRange(UIComboBoxItem[] items) { foreach (UIComboBoxItem item in items) Add(item); }
		protected override void InsertItem(int index, UIComboBoxItem item) { base.InsertItem(index, item); item.mOwner = mOwner; mOwner.Inner.Insert(index, item); }
		protected override void RemoveItem(int index) { this[index].mOwner = null; base.RemoveItem(index); mOwner.Inner.RemoveAt(index); }
		protected override void ClearItems() { bool selected = mOwner.SelectedIndex >= 0; foreach (UIComboBoxItem item in this) item.mOwner = null; base.ClearItems(); mOwner.Inner.Clear(); if (selected) mOwner.SelectionCleared(); }
	}

	public class UIComboBox : ComboBox
	{
		ComboStyle mComboStyle;
		public UIComboBox() { Items = new UIComboBoxItemCollection(this); }
		public new UIComboBoxItemCollection Items { get; private set; }
		internal ObjectCollection Inner { get { return base.Items; } }
		public UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public UI.VisualStyle VisualStyle { get; set; }
		public HoverMode HoverMode { get; set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public ComboStyle ComboStyle { get { return mComboStyle; } set { mComboStyle = value; DropDownStyle = ComboBoxStyle.DropDownList; } }
		public new UIComboBoxItem SelectedItem { get { return base.SelectedItem as UIComboBoxItem; } set { base.SelectedItem = value; } }
		public new object SelectedValue
		{
			get { return SelectedItem?.Value; }
			set { SelectedIndex = Items.IndexOf(Items.FirstOrDefault(i => Equals(i.Value, value))); }
		}
		internal void SelectionCleared() { Text = ""; OnSelectedIndexChanged(EventArgs.Empty); }
		// Mono's editable combo box passes every key press on to its text box, which drops the selection as if a character
		// were typed, while the text still shows the item; keys that type nothing, as Return and Escape, keep it.
		protected override void OnKeyPress(KeyPressEventArgs e) { if (char.IsControl(e.KeyChar) && e.KeyChar != '\b') e.Handled = true; base.OnKeyPress(e); }
		internal void Refresh(UIComboBoxItem item) { int i = Items.IndexOf(item); if (i >= 0) RefreshItem(i); }
	}
}
