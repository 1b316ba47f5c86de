// Stand-in for the Janus Windows Forms control suite (Janus.Windows.Common): colour schemes, style manager, super tips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
	public enum Office2007ColorScheme { Black, Blue, Silver, Custom }
	public enum VisualStyle { Office2007 }
	public enum ToolTipStyle { Standard, Windows, Office2007, KeyboardTip, CustomSuperTip }

	public class JanusColorScheme
	{
		public string Name { get; set; }
		public Color ActiveCaptionColor { get; set; }
		public Color ActiveCaptionTextColor { get; set; }
		public Color ControlColor { get; set; }
		public Color ControlDarkColor { get; set; }
		public Color ControlTextColor { get; set; }
		public Color DisabledColor { get; set; }
		public Color GrayTextColor { get; set; }
		public Color HighlightColor { get; set; }
		public Color HighlightTextColor { get; set; }
		public Color InfoColor { get; set; }
		public Color InfoTextColor { get; set; }
		public Color MenuColor { get; set; }
		public Color MenuTextColor { get; set; }
		public Color WindowColor { get; set; }
		public Color WindowTextColor { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public bool UseThemes { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	public class JanusColorSchemeCollection : List<JanusColorScheme>
	{
		public JanusColorScheme this[string name] { get { return Find(s => s.Name == name); } }
	}

	public class ColorSchemeChangedEventArgs : EventArgs
	{
		public ColorSchemeChangedEventArgs(JanusColorScheme scheme) { ColorScheme = scheme; }
		public JanusColorScheme ColorScheme { get; private set; }
	}

	public delegate void ColorSchemeChangedEventHandler(object sender, ColorSchemeChangedEventArgs e);

	public class VisualStyleManager : Component
	{
		string mDefault;
		public VisualStyleManager() { ColorSchemes = new JanusColorSchemeCollection(); }
		public VisualStyleManager(IContainer container) : this() { container?.Add(this); }
		public JanusColorSchemeCollection ColorSchemes { get; private set; }
		public event ColorSchemeChangedEventHandler ColorSchemeChanged;
		public string DefaultColorScheme
		{
			get { return mDefault; }
			set
			{
				if (mDefault == value) return;
				mDefault = value;
				ColorSchemeChanged?.Invoke(this, new ColorSchemeChangedEventArgs(ColorSchemes[value]));
			}
		}
	}

	public class SuperTipSettings
	{
		public object ImageListProvider { get; set; }
		public ToolTipStyle ToolTipStyle { get; set; }
		public string Text { get; set; }
		public bool WordWrap { get; set; }
	}

	public class JanusSuperTip : Component
	{
		readonly ToolTip mTip = new ToolTip();
		Control mShownOn;
		public JanusSuperTip() { AutoPopDelay = 5000; }
		public JanusSuperTip(IContainer container) : this() { container?.Add(this); }
		public int AutoPopDelay { get; set; }
		public ImageList ImageList { get; set; }
		public Font Font { get; set; }

		public void Show(SuperTipSettings settings, Control control)
		{
			HideActiveToolTip();
			if (settings == null || control == null || string.IsNullOrEmpty(settings.Text)) return;
			mShownOn = control;
			mTip.Show(settings.Text, control, 0, control.Height + 2, AutoPopDelay);
		}

		internal void SetTip(Control control, string text)
		{
			mTip.AutoPopDelay = AutoPopDelay;
			mTip.SetToolTip(control, text);
		}

		public void HideActiveToolTip()
		{
			if (mShownOn != null) mTip.Hide(mShownOn);
			mShownOn = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) mTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
