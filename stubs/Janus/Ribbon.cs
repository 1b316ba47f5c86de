// Stand-in for the Janus Windows Forms control suite (Janus.Windows.Ribbon): ribbon, commands, status bar, form adorner.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.Ribbon
{
	/// <summary>
	/// Builds plain Windows Forms controls from ribbon model objects. The ribbon builds its
	/// quick-access row and tab pages when its control is created, and rebuilds them when ItemRows
	/// changes or ribbons are merged or unmerged. Each tab lays its groups out left to right, and
	/// each group stacks its command views into columns no taller than its height. Every item keeps
	/// a list of the controls showing it and updates their text, visibility and enabled state when
	/// those properties change. A click runs PerformClick, which raises the command's Click and
	/// then the owning ribbon's CommandClick, and a drop-down shows its sub-commands as a context
	/// menu.
	/// </summary>
	public enum Office2007ColorScheme { Black, Blue, Silver, Custom }
	public enum CommandSizeStyle { Small, Mini, Large }
	public enum CommandStyle { ImageAndText, ImageOnly }

	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(CommandBase command) { Command = command; }
		public CommandBase Command { get; private set; }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);

	public class CommandCollection : List<CommandBase>
	{
		public CommandBase this[string key] { get { return Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }
	}

	/// <summary>Common part of tabs, groups, commands and gallery items: the controls showing it follow its state.</summary>
	public abstract class RibbonItem
	{
		string mText;
		internal readonly List<Control> Views = new List<Control>();
		protected RibbonItem() { SuperTipSettings = new SuperTipSettings(); }
		public string Key { get; set; }
		public string Name { get; set; }
		public SuperTipSettings SuperTipSettings { get; private set; }
		public string Text { get { return mText; } set { mText = value; Sync(); } }

		internal T View<T>(T view) where T : Control
		{
			Views.Add(view);
			view.Disposed += (s, e) => Views.Remove(view);
			view.MouseEnter += (s, e) =>
			{
				for (Control p = view; p != null; p = p.Parent)
				{
					JanusSuperTip tip = (p as Ribbon)?.SuperTipComponent ?? ((p as RibbonStatusBar)?.ShowToolTips == true ? ((RibbonStatusBar)p).SuperTipComponent : null);
					if (tip != null) { tip.SetTip(view, SuperTipSettings.Text ?? Text ?? Key); return; }
				}
			};
			Sync();
			return view;
		}

		internal virtual void Sync()
		{
			foreach (Control v in Views) v.Text = ShownText?.Replace("&", "&&");
		}

		internal virtual string ShownText { get { return Text; } }
	}

	public abstract class CommandBase : RibbonItem
	{
		bool mVisible = true, mEnabled = true;
		public bool Visible { get { return mVisible; } set { mVisible = value; Sync(); } }
		public bool Enabled { get { return mEnabled; } set { mEnabled = value; Sync(); } }
		public event CommandEventHandler Click;

		internal override void Sync()
		{
			base.Sync();
			foreach (Control v in Views) { v.Visible = mVisible; v.Enabled = mEnabled; }
		}

		internal void PerformClick(Ribbon owner)
		{
			if (!mEnabled) return;
			CommandEventArgs e = new CommandEventArgs(this);
			Click?.Invoke(this, e);
			owner?.OnCommandClick(e);
		}

		internal abstract Control CreateView(Ribbon owner, int height, bool large);

		internal ToolStripItem CreateMenuItem(Ribbon owner)
		{
			if (this is SeparatorCommand) return new ToolStripSeparator();
			ToolStripMenuItem item = new ToolStripMenuItem(ShownText, (this as ButtonCommand)?.SmallImage, (s, e) => PerformClick(owner)) { Enabled = mEnabled, Visible = mVisible };
			if (this is DropDownCommand d && !(this is GalleryCommand)) item.DropDownItems.AddRange(d.Commands.Select(c => c.CreateMenuItem(owner)).ToArray());
			return item;
		}
	}

	public class SeparatorCommand : CommandBase
	{
		internal override string ShownText { get { return ""; } }
		internal override Control CreateView(Ribbon owner, int height, bool large) { return View(new Label { Width = 2, Height = height, BorderStyle = BorderStyle.Fixed3D }); }
	}

	public class LabelCommand : CommandBase
	{
		internal override Control CreateView(Ribbon owner, int height, bool large) { return View(new Label { AutoSize = true, Padding = new Padding(2, 4, 2, 0), MinimumSize = new Size(0, height) }); }
	}

	public class ButtonCommand : CommandBase
	{
		bool mChecked;
		public Icon Icon { get; set; }
		public Image Image { get; set; }
		public Image LargeImage { get; set; }
		public string KeyTip { get; set; }
		public CommandSizeStyle SizeStyle { get; set; }
		public CommandStyle Style { get; set; }
		public event CommandEventHandler CheckedChanged;

		public bool Checked
		{
			get { return mChecked; }
			set
			{
				if (mChecked == value) return;
				mChecked = value;
				Sync();
				CheckedChanged?.Invoke(this, new CommandEventArgs(this));
			}
		}

		internal Image SmallImage { get { return Image ?? (Icon == null ? null : new Icon(Icon, 16, 16).ToBitmap()); } }
		Image BigImage { get { return LargeImage ?? (Icon == null ? Image : new Icon(Icon, 32, 32).ToBitmap()); } }
		internal override string ShownText { get { return string.IsNullOrEmpty(Text) && Blank(SmallImage) ? SuperTipSettings.Text ?? Key : Style == CommandStyle.ImageOnly && (Image ?? (object)Icon) != null ? "" : Text; } }

		// A missing image, or a placeholder whose every pixel is transparent.
		static bool Blank(Image image) { Bitmap b = image as Bitmap; return image == null || b != null && Enumerable.Range(0, b.Width * b.Height).All(i => b.GetPixel(i % b.Width, i / b.Width).A == 0); }

		internal override Control CreateView(Ribbon owner, int height, bool large)
		{
			large = large && SizeStyle == CommandSizeStyle.Large;
			Button b = new CommandButton
			{
				Image = large ? BigImage : SmallImage, FlatStyle = FlatStyle.Flat, Height = height, MinimumSize = new Size(large ? 56 : 0, 0),
				TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText
			};
			b.FlatAppearance.BorderSize = 0;
			b.Click += (s, e) => Clicked(owner, b);
			return View(b);
		}

		internal override void Sync()
		{
			base.Sync();
			foreach (Button b in Views.OfType<Button>())
			{
				int text = TextRenderer.MeasureText(b.Text, b.Font).Width, image = b.Image?.Width ?? 0;
				b.Width = Math.Max(b.MinimumSize.Width, (b.TextImageRelation == TextImageRelation.ImageAboveText ? Math.Max(text, image) : text + image) + 14);
			}
		}

		internal virtual void Clicked(Ribbon owner, Control view) { PerformClick(owner); }
	}

	public class DropDownCommand : ButtonCommand
	{
		public DropDownCommand() { Commands = new CommandCollection(); }
		public CommandCollection Commands { get; private set; }
		public string Description { get; set; }

		internal override void Clicked(Ribbon owner, Control view)
		{
			PerformClick(owner);
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Items.AddRange(Commands.Select(c => c.CreateMenuItem(owner)).ToArray());
			if (menu.Items.Count > 0) menu.Show(view, 0, view.Height);
		}
	}

	public class GalleryItem : RibbonItem
	{
		public Color BackColor { get; set; }
		internal override string ShownText { get { return ""; } }
	}

	public class GalleryCommand : DropDownCommand
	{
		public GalleryCommand() { GalleryItems = new List<GalleryItem>(); MaxGalleryColumns = 8; ItemsWidth = ItemsHeight = 32; }
		public List<GalleryItem> GalleryItems { get; private set; }
		public GalleryItem SelectedItem { get; private set; }
		public Size ImageSize { get; set; }
		public Color ItemsBackColor { get; set; }
		public int ItemsHeight { get; set; }
		public CommandStyle ItemsStyle { get; set; }
		public int ItemsWidth { get; set; }
		public int MaxDropDownItems { get; set; }
		public int MaxGalleryColumns { get; set; }
		internal override string ShownText { get { return ""; } }

		internal override Control CreateView(Ribbon owner, int height, bool large)
		{
			FlowLayoutPanel view = new FlowLayoutPanel { AutoScroll = true, Height = height, Width = MaxGalleryColumns * (ItemsWidth + 2) + SystemInformation.VerticalScrollBarWidth + 4, Padding = new Padding(0), BackColor = ItemsBackColor.IsEmpty ? SystemColors.Window : ItemsBackColor };
			foreach (GalleryItem item in GalleryItems)
			{
				Button b = item.View(new CommandButton { Size = new Size(ItemsWidth, ItemsHeight), Margin = new Padding(1), FlatStyle = FlatStyle.Flat, BackColor = item.BackColor, UseVisualStyleBackColor = false });
				b.Click += (s, e) => { SelectedItem = item; PerformClick(owner); };
				view.Controls.Add(b);
			}
			return View(view);
		}
	}

	/// <summary>A command's button: a click leaves the keyboard where it was.</summary>
	class CommandButton : Button
	{
		public CommandButton() { SetStyle(ControlStyles.Selectable, false); }
	}

	/// <summary>The ribbon's tabs: a click or a change of tab leaves the keyboard where it was (Mono's tab control takes it on a change of tab,
	/// including the first tab's selection when the ribbon is built).</summary>
	class RibbonTabs : TabControl
	{
		Control mKeyboard;

		public RibbonTabs() { SetStyle(ControlStyles.Selectable, false); }

		protected override void OnDeselecting(TabControlCancelEventArgs e)
		{
			mKeyboard = FindForm();
			while (mKeyboard is ContainerControl c && c.ActiveControl != null) mKeyboard = c.ActiveControl;
			base.OnDeselecting(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			Form form = FindForm();
			// A form not shown yet keeps the control as its active one, which it selects when shown.
			if (mKeyboard != null && mKeyboard != this && form != null && form.Contains(mKeyboard) && !mKeyboard.Focus()) form.ActiveControl = mKeyboard;
			mKeyboard = null;
		}
	}

	/// <summary>Hosts an outside control (check box, progress bar...) in a command slot; the control itself is not disposed with the slot.</summary>
	class CommandHost : Panel
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing) Controls.Clear();
			base.Dispose(disposing);
		}
	}

	public class RibbonCheckBox : CheckBox
	{
		public Janus.Windows.UI.Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public bool ShowFocusRectangle { get; set; }
		public string ToolTipText { get; set; }
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	public class CheckBoxCommand : ButtonCommand
	{
		public CheckBoxCommand()
		{
			CheckBox = new RibbonCheckBox();
			CheckBox.CheckedChanged += (s, e) => Checked = CheckBox.Checked;
			CheckBox.MouseEnter += (s, e) => mOwner?.SuperTipComponent.SetTip(CheckBox, CheckBox.ToolTipText);
			CheckedChanged += (s, e) => CheckBox.Checked = Checked;
		}
		Ribbon mOwner;
		public RibbonCheckBox CheckBox { get; private set; }
		public int ControlWidth { get; set; }

		internal override Control CreateView(Ribbon owner, int height, bool large)
		{
			CommandHost host = new CommandHost { Size = new Size(ControlWidth > 0 ? ControlWidth : CheckBox.Width, height) };
			CheckBox.Dock = DockStyle.Fill;
			host.Controls.Add(CheckBox);
			mOwner = owner;
			return View(host);
		}
	}

	public class ContainerControlCommand : CommandBase
	{
		public Control Control { get; set; }
		public int ControlWidth { get; set; }

		internal override Control CreateView(Ribbon owner, int height, bool large)
		{
			CommandHost host = new CommandHost { Size = new Size(ControlWidth > 0 ? ControlWidth : (Control?.Width ?? 100), height) };
			if (Control != null) { Control.Dock = DockStyle.Fill; host.Controls.Add(Control); }
			return View(host);
		}
	}

	public class RibbonGroup : RibbonItem
	{
		public RibbonGroup() { Commands = new CommandCollection(); DialogButtonSuperTipSettings = new SuperTipSettings(); }
		public CommandCollection Commands { get; private set; }
		public SuperTipSettings DialogButtonSuperTipSettings { get; private set; }
		public Icon Icon { get; set; }
		public string ImageKey { get; set; }

		internal Control CreateView(Ribbon owner, int height)
		{
			GroupBox box = View(new GroupBox { Height = height + 20 });
			List<Control> views = Commands.Select(c => c.CreateView(owner, c is ButtonCommand b && b.SizeStyle == CommandSizeStyle.Large ? height : height / owner.ItemRows, true)).ToList();
			box.Layout += (s, e) =>
			{
				int x = 6, y = 0, colWidth = 0;
				for (int i = 0; i < views.Count; i++)
				{
					Control v = views[i];
					if (!Commands[i].Visible) continue;
					if (y > 0 && y + v.Height > height) { x += colWidth + 2; y = 0; colWidth = 0; }
					v.Location = new Point(x, 16 + y);
					y += v.Height;
					colWidth = Math.Max(colWidth, v.Width);
				}
				box.Width = Math.Max(x + colWidth + 6, TextRenderer.MeasureText(Text ?? "", box.Font).Width + 16);
			};
			box.Controls.AddRange(views.ToArray());
			box.PerformLayout();
			return box;
		}
	}

	public class RibbonTab : RibbonItem
	{
		public RibbonTab() { Groups = new List<RibbonGroup>(); }
		public List<RibbonGroup> Groups { get; private set; }

		internal TabPage CreateView(Ribbon owner)
		{
			TabPage page = View(new TabPage());
			List<Control> boxes = Groups.Select(g => g.CreateView(owner, 66)).ToList();
			page.Layout += (s, e) =>
			{
				int x = 2;
				foreach (Control b in boxes) { b.Location = new Point(x, 0); x += b.Width + 2; }
			};
			page.Controls.AddRange(boxes.ToArray());
			page.PerformLayout();
			return page;
		}
	}

	public class ControlBoxMenu
	{
		public ControlBoxMenu() { LeftCommands = new CommandCollection(); BottomCommands = new CommandCollection(); SuperTipSettings = new SuperTipSettings(); }
		public CommandCollection LeftCommands { get; private set; }
		public CommandCollection BottomCommands { get; private set; }
		public SuperTipSettings SuperTipSettings { get; private set; }
	}

	public class Ribbon : Control, ISupportInitialize
	{
		readonly FlowLayoutPanel mQuick = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false };
		readonly TabControl mTabs = new RibbonTabs { Dock = DockStyle.Fill };
		readonly List<Ribbon> mMerged = new List<Ribbon>();
		int mItemRows = 3;
		bool mBuilt;
		Office2007ColorScheme mScheme = Office2007ColorScheme.Custom;
		Color mCustomColor;

		public Ribbon()
		{
			ControlBoxMenu = new ControlBoxMenu();
			QuickAccessCommands = new CommandCollection();
			Tabs = new List<RibbonTab>();
			SuperTipComponent = new JanusSuperTip();
			Dock = DockStyle.Top;
			Height = 142;
			Controls.Add(mTabs);
			Controls.Add(mQuick);
		}

		public ControlBoxMenu ControlBoxMenu { get; private set; }
		public CommandCollection QuickAccessCommands { get; private set; }
		public List<RibbonTab> Tabs { get; private set; }
		public JanusSuperTip SuperTipComponent { get; private set; }
		public bool HandlesTitleBar { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get { return mScheme; } set { mScheme = value; PaintScheme(mQuick, value, mCustomColor); } }
		public Color Office2007CustomColor { get { return mCustomColor; } set { mCustomColor = value; PaintScheme(mQuick, mScheme, value); } }
		public string SettingsKey { get; set; }
		public Font TitleBarFont { get; set; }
		public int ItemRows { get { return mItemRows; } set { mItemRows = Math.Max(1, value); if (mBuilt) Build(); } }
		public event CommandEventHandler CommandClick;

		internal void OnCommandClick(CommandEventArgs e) { CommandClick?.Invoke(this, e); }

		/// <summary>The colour a scheme paints the ribbon and the status bar: a named scheme its own, Custom the custom colour.</summary>
		internal static Color SchemeColor(Office2007ColorScheme scheme, Color custom)
		{
			switch (scheme)
			{
				case Office2007ColorScheme.Blue: return Color.FromArgb(191, 219, 255);
				case Office2007ColorScheme.Silver: return Color.FromArgb(208, 212, 221);
				case Office2007ColorScheme.Black: return Color.FromArgb(83, 83, 83);
				default: return custom.IsEmpty ? SystemColors.Control : custom;
			}
		}

		/// <summary>Paints the control the scheme's colour, its text light on a dark colour.</summary>
		internal static void PaintScheme(Control control, Office2007ColorScheme scheme, Color custom)
		{
			Color back = control.BackColor = SchemeColor(scheme, custom);
			control.ForeColor = back.R * 299 + back.G * 587 + back.B * 114 < 128000 ? Color.White : SystemColors.ControlText;
		}

		public void MergeRibbon(Ribbon ribbon)
		{
			mMerged.AddRange(new[] { ribbon }.Except(mMerged));
			if (mBuilt) Build();
		}

		public void UnmergeRibbon()
		{
			mMerged.Clear();
			if (mBuilt) Build();
		}

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (!mBuilt) Build();
		}

		/// <summary>A part of this ribbon followed by the same part of each merged ribbon.</summary>
		IEnumerable<T> WithMerged<T>(Func<Ribbon, IEnumerable<T>> part) { return new[] { this }.Concat(mMerged).SelectMany(part); }

		void Build()
		{
			mBuilt = true;
			int selected = mTabs.SelectedIndex;
			foreach (Control c in mQuick.Controls.Cast<Control>().Concat(mTabs.TabPages.Cast<Control>()).ToList()) c.Dispose();
			Button menuButton = new CommandButton { Text = "\u2261", Size = new Size(30, 22), FlatStyle = FlatStyle.Flat };
			menuButton.Click += (s, e) =>
			{
				ContextMenuStrip menu = new ContextMenuStrip();
				menu.Items.AddRange(WithMerged(r => r.ControlBoxMenu.LeftCommands).Select(c => c.CreateMenuItem(this)).ToArray());
				if (WithMerged(r => r.ControlBoxMenu.BottomCommands).Any()) menu.Items.Add(new ToolStripSeparator());
				menu.Items.AddRange(WithMerged(r => r.ControlBoxMenu.BottomCommands).Select(c => c.CreateMenuItem(this)).ToArray());
				menu.Show(menuButton, 0, menuButton.Height);
			};
			mQuick.Controls.Add(menuButton);
			foreach (CommandBase c in WithMerged(r => r.QuickAccessCommands)) mQuick.Controls.Add(c.CreateView(this, 22, false));
			foreach (RibbonTab t in WithMerged(r => r.Tabs)) mTabs.TabPages.Add(t.CreateView(this));
			if (selected >= 0 && selected < mTabs.TabCount) mTabs.SelectedIndex = selected;
		}
	}

	public class RibbonStatusBar : Control
	{
		readonly FlowLayoutPanel mLeft = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
		readonly FlowLayoutPanel mRight = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
		bool mBuilt;
		Office2007ColorScheme mScheme = Office2007ColorScheme.Custom;
		Color mCustomColor;

		public RibbonStatusBar()
		{
			LeftPanelCommands = new CommandCollection();
			RightPanelCommands = new CommandCollection();
			SuperTipComponent = new JanusSuperTip();
			ShowToolTips = true;
			Dock = DockStyle.Bottom;
			Height = 23;
			Controls.Add(mLeft);
			Controls.Add(mRight);
		}

		public CommandCollection LeftPanelCommands { get; private set; }
		public CommandCollection RightPanelCommands { get; private set; }
		public JanusSuperTip SuperTipComponent { get; private set; }
		public Size ImageSize { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get { return mScheme; } set { mScheme = value; Ribbon.PaintScheme(this, value, mCustomColor); } }
		public Color Office2007CustomColor { get { return mCustomColor; } set { mCustomColor = value; Ribbon.PaintScheme(this, mScheme, value); } }
		public bool ShowToolTips { get; set; }
		public bool UseCompatibleTextRendering { get; set; }

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (mBuilt) return;
			mBuilt = true;
			foreach (CommandBase c in LeftPanelCommands) mLeft.Controls.Add(c.CreateView(null, 20, false));
			foreach (CommandBase c in RightPanelCommands) mRight.Controls.Add(c.CreateView(null, 20, false));
		}
	}

	public class OfficeFormAdorner : Component, ISupportInitialize
	{
		Form mForm;
		string mDocumentName;
		public Form Form { get { return mForm; } set { mForm = value; ShowName(); } }
		public string DocumentName { get { return mDocumentName; } set { mDocumentName = value; ShowName(); } }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public void BeginInit() { }
		public void EndInit() { }

		void ShowName()
		{
			if (mForm != null && !string.IsNullOrEmpty(mDocumentName)) mForm.Text = mDocumentName;
		}
	}

	public class RibbonContextMenu : Component
	{
		public string Name { get; set; }
	}
}
