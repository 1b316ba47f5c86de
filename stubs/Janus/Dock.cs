// Stand-in for the Janus Windows Forms control suite (Janus.Windows.UI.Dock): dockable panels, panel groups and the panel manager.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{
	public enum PanelCaptionStyle { Custom, Light, Office2010, VisualStudio }
	public enum PanelInnerAreaStyle { Control, ControlRenderWhite, UseFormStyle, UseFormatStyle, UseTextBoxColor }
	public enum PanelGroupStyle { None, Tab, HorizontalTiles, ExplorerBarVertical, OutlookBar, OutlookNavigator }
	public enum PanelDockStyle { None, Left, Right }
	public enum PanelDockState { Docked, Floating }
	public enum ActiveCaptionMode { Image, SelectedPanel }
	public enum CaptionDoubleClickAction { HideActivePanel, MaximizeGroup, Minimize }
	public enum TabAlignment { Top, Bottom }
	public enum TabDisplayMode { Text, ImageAndText, ExpandedPage }
	public enum PanelTextAlignment { Near }
	public enum PanelVisualStyle { Office2007, Office2010 }

	public class PanelActionEventArgs : EventArgs
	{
		public PanelActionEventArgs(UIPanelBase panel) { Panel = panel; }
		public UIPanelBase Panel { get; private set; }
	}

	public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);

	public class GroupSelectedPanelChangingEventArgs : CancelEventArgs
	{
		public GroupSelectedPanelChangingEventArgs(UIPanelGroup group, UIPanelBase panel) { Group = group; Panel = panel; }
		public UIPanelGroup Group { get; private set; }
		public UIPanelBase Panel { get; private set; }
	}

	public delegate void GroupSelectedPanelChangingEventHandler(object sender, GroupSelectedPanelChangingEventArgs e);

	public class UIPanelCollection : Collection<UIPanelBase>
	{
		readonly Action<UIPanelBase> mAdded;
		internal UIPanelCollection(Action<UIPanelBase> added) { mAdded = added; }
		protected override void InsertItem(int index, UIPanelBase item) { base.InsertItem(index, item); mAdded(item); }
	}

	/// <summary>The caption of a panel; while an auto-hide panel is collapsed it covers the panel as a narrow strip.</summary>
	class CaptionBar : Control
	{
		readonly UIPanelBase mOwner;
		public CaptionBar(UIPanelBase owner) { mOwner = owner; Height = 22; SetStyle(ControlStyles.ResizeRedraw, true); }

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, ClientRectangle);
			if (Dock != DockStyle.Top) { e.Graphics.TranslateTransform(Width - 4, 4); e.Graphics.RotateTransform(90); }
			e.Graphics.DrawString(mOwner.CaptionText, Font, SystemBrushes.ActiveCaptionText, 3, 3);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			mOwner.ToggleAutoHide();
		}
	}

	public abstract class UIPanelBase : Control, ISupportInitialize, IMessageFilter
	{
		const int StripWidth = 24;
		readonly CaptionBar mBar;
		CaptionBar mStrip;
		bool mClosed, mShown = true, mAutoHide, mPopped;
		InheritableBoolean mCaptionVisible;
		internal UIPanelManager mManager;
		internal int TileLength = -1;
		internal bool mInit;

		protected UIPanelBase()
		{
			mBar = new CaptionBar(this);
			Controls.Add(mBar);
		}

		public Guid Id { get; set; }
		/// <summary>
		/// Stored only: panels here cannot be dragged or dropped, whatever these say, while Janus
		/// lets the user drag a panel and dock it elsewhere when these allow it.
		/// </summary>
		public InheritableBoolean AllowPanelDrag { get; set; }
		public InheritableBoolean AllowPanelDrop { get; set; }
		/// <summary>
		/// Stored only: the caption here draws just the text and no auto-hide or close button,
		/// while Janus panels show these buttons in the caption when they are set visible.
		/// </summary>
		public InheritableBoolean AutoHideButtonVisible { get; set; }
		public InheritableBoolean CaptionVisible { get { return mCaptionVisible; } set { mCaptionVisible = value; UpdateBar(); } }
		public InheritableBoolean CloseButtonVisible { get; set; }
		public PanelCaptionStyle CaptionStyle { get; set; }
		/// <summary>
		/// Stored only: this stub takes no action on a double click of the caption, while Janus
		/// hides the panel, maximizes the group or minimizes as this value chooses.
		/// </summary>
		public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public bool AutoHide { get { return mAutoHide; } set { mAutoHide = value; mPopped = false; Collapse(); } }
		public bool Closed { get { return mClosed; } set { mClosed = value; SetVisibleCore(mShown); } }

		internal bool IsOpen { get { return mShown && !mClosed; } }
		internal UIPanelGroup Group { get { return Parent as UIPanelGroup; } }
		internal UIPanelManager Manager { get { return mManager ?? Group?.Manager; } }
		internal virtual string CaptionText { get { return Text; } }
		internal virtual bool ShowsCaption { get { return mCaptionVisible != InheritableBoolean.False && !(Group?.Paged ?? false); } }
		bool Collapsed { get { return mAutoHide && !mPopped && Group == null && (Dock == DockStyle.Left || Dock == DockStyle.Right); } }

		protected override void SetVisibleCore(bool value)
		{
			mShown = value;
			base.SetVisibleCore(value && !mClosed);
			Group?.Arrange();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			mBar.Invalidate();
			Group?.Arrange();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			UpdateBar();
		}

		internal void UpdateBar()
		{
			bool collapsed = Collapsed;
			mBar.Visible = collapsed || ShowsCaption;
			mBar.Dock = collapsed ? DockStyle.None : DockStyle.Top;
			SetStyle(ControlStyles.FixedWidth, collapsed);
			if (collapsed) { mBar.Bounds = ClientRectangle; mBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; mBar.BringToFront(); }
			else { mBar.Height = 22; mBar.SendToBack(); }
			mBar.Invalidate();
			mStrip?.Invalidate();
		}

		/// <summary>Opens a collapsed auto-hide panel over the content beside it, a strip keeping its docked place, or closes it back into its place.</summary>
		internal void ToggleAutoHide()
		{
			if (!mAutoHide || Group != null) return;
			mPopped = !mPopped;
			Control parent = Parent;
			if (mPopped)
			{
				mStrip = new CaptionBar(this) { Dock = Dock, Width = StripWidth };
				parent.Controls.Add(mStrip);
				parent.Controls.SetChildIndex(mStrip, parent.Controls.GetChildIndex(this));
				Rectangle strip = Bounds;
				int width = TileLength > 0 ? TileLength : 200;
				bool right = Dock == DockStyle.Right;
				Dock = DockStyle.None;
				Bounds = new Rectangle(right ? strip.Left - width : strip.Right, strip.Top, width, strip.Height);
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | (right ? AnchorStyles.Right : AnchorStyles.Left);
				BringToFront();
				Application.AddMessageFilter(this);
			}
			else
			{
				Application.RemoveMessageFilter(this);
				parent.Controls.SetChildIndex(this, parent.Controls.GetChildIndex(mStrip));
				Dock = mStrip.Dock;
				mStrip.Dispose();
				mStrip = null;
				Width = StripWidth;
			}
			UpdateBar();
		}

		// A mouse button pressed elsewhere in the form closes an opened auto-hide panel.
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;
			Control c = m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN ? FromChildHandle(m.HWnd) : null;
			if (c != null && c != this && c != mStrip && !Contains(c) && c.FindForm() == FindForm()) ToggleAutoHide();
			return false;
		}

		void Collapse()
		{
			if (Collapsed && Width != StripWidth) { TileLength = Width; Width = StripWidth; }
			UpdateBar();
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (Collapsed && width != StripWidth) { TileLength = width; width = StripWidth; }
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Application.RemoveMessageFilter(this);
			base.Dispose(disposing);
		}

		public void BeginInit() { mInit = true; }
		public virtual void EndInit() { mInit = false; }

		internal void Place(DockStyle dock, Size size)
		{
			Dock = dock;
			if (size.Width > 0 && size.Height > 0) Size = size;
			Collapse();
		}
	}

	public class UIPanel : UIPanelBase
	{
		UIPanelInnerContainer mInner;
		Form mFloat;
		Control mHome;

		public UIPanelInnerContainer InnerContainer
		{
			get { return mInner; }
			set
			{
				if (mInner != null) Controls.Remove(mInner);
				mInner = value;
				if (value != null) { value.Dock = DockStyle.Fill; Controls.Add(value); }
				UpdateBar();
			}
		}

		public PanelInnerAreaStyle InnerAreaStyle { get; set; }
		public PanelDockState DockState { get { return mFloat == null ? PanelDockState.Docked : PanelDockState.Floating; } }

		public void UndockPanel()
		{
			if (mFloat != null) return;
			mHome = Parent;
			Form owner = FindForm();
			mFloat = new Form { Text = Text, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
			mFloat.Size = FloatingSize.Width > 0 ? FloatingSize : Size;
			mFloat.Location = FloatingLocation.X >= 0 ? FloatingLocation : Cursor.Position;
			mFloat.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Closed = true; mFloat.Hide(); } };
			mHome?.Controls.Remove(this);
			(mHome as UIPanelGroup)?.Arrange();
			mFloat.Controls.Add(this);
			Dock = DockStyle.Fill;
			mFloat.Show(owner);
			OnDockChanged(EventArgs.Empty);
		}

		public void DockPanel()
		{
			if (mFloat == null) return;
			Form f = mFloat;
			mFloat = null;
			FloatingLocation = f.Location;
			FloatingSize = f.Size;
			f.Controls.Remove(this);
			f.Dispose();
			mHome?.Controls.Add(this);
			(mHome as UIPanelGroup)?.Arrange();
			Closed = false;
			OnDockChanged(EventArgs.Empty);
		}
	}

	public class UIPanelGroup : UIPanelBase
	{
		readonly Panel mStrip = new Panel();
		UIPanelBase mSelected;
		UIPanelCaptionContainer mCaption;
		PanelGroupStyle mStyle;
		TabAlignment mTabAlignment;

		public UIPanelGroup()
		{
			Panels = new UIPanelCollection(p => { Controls.Add(p); Arrange(); });
			Controls.Add(mStrip);
			mStrip.Layout += (s, e) => { if (mStyle == PanelGroupStyle.Tab) foreach (Control b in mStrip.Controls) b.Width = Math.Min(TextRenderer.MeasureText(b.Text, Font).Width + 20, mStrip.Width / mStrip.Controls.Count); };
		}

		public UIPanelCollection Panels { get; private set; }
		public PanelGroupStyle GroupStyle { get { return mStyle; } set { mStyle = value; Arrange(); } }
		public TabAlignment TabAlignment { get { return mTabAlignment; } set { mTabAlignment = value; Arrange(); } }
		public TabDisplayMode TabDisplay { get; set; }
		public TabDisplayMode AutoHideTabDisplay { get; set; }
		public PanelTextAlignment TextAlignment { get; set; }
		public ActiveCaptionMode ActiveCaptionMode { get; set; }
		public Color BorderPanelColor { get; set; }
		public bool StaticGroup { get; set; }
		public bool ContainerCaption { get; set; }
		public event PanelActionEventHandler SelectedPanelChanged;

		public UIPanelCaptionContainer ContainerCaptionControl
		{
			get { return mCaption; }
			set
			{
				if (mCaption != null) Controls.Remove(mCaption);
				mCaption = value;
				if (value != null) { value.Dock = DockStyle.Top; value.Height = 24; Controls.Add(value); Arrange(); }
			}
		}

		public UIPanelBase SelectedPanel { get { return mSelected; } set { Select(value, false); } }

		internal bool Paged { get { return mStyle == PanelGroupStyle.Tab || mStyle == PanelGroupStyle.OutlookBar || mStyle == PanelGroupStyle.OutlookNavigator; } }
		internal override string CaptionText { get { return Paged && mSelected != null ? mSelected.Text : Text; } }
		internal override bool ShowsCaption { get { return base.ShowsCaption && !(ContainerCaption && mCaption != null); } }

		public override void EndInit()
		{
			base.EndInit();
			Arrange();
		}

		void Select(UIPanelBase panel, bool byUser)
		{
			if (panel == mSelected) return;
			if (!mInit && panel != null && Manager != null && !Manager.OnGroupSelectedPanelChanging(new GroupSelectedPanelChangingEventArgs(this, panel))) return;
			mSelected = panel;
			Arrange();
			if (mInit || panel == null) return;
			SelectedPanelChanged?.Invoke(this, new PanelActionEventArgs(panel));
			if (byUser) Manager?.OnPanelActivated(new PanelActionEventArgs(panel));
		}

		internal void Arrange()
		{
			List<UIPanelBase> open = Panels.Where(p => p.IsOpen && p.Parent == this).ToList();
			if (Paged && (mSelected == null || !open.Contains(mSelected)) && open.Count > 0) { mSelected = open[0]; if (!mInit) SelectedPanelChanged?.Invoke(this, new PanelActionEventArgs(mSelected)); }
			bool tabs = mStyle == PanelGroupStyle.Tab;
			SuspendLayout();
			foreach (Control c in mStrip.Controls.Cast<Control>().ToList()) c.Dispose();
			foreach (UIPanelBase p in Enumerable.Reverse(open))
			{
				RadioButton b = new RadioButton { Appearance = Appearance.Button, AutoCheck = false, Checked = p == mSelected, Text = p.Text?.Replace("&", "&&"), Enabled = p.Enabled, TextAlign = ContentAlignment.MiddleCenter, Dock = tabs ? DockStyle.Left : DockStyle.Top, Height = 28 };
				b.Click += (s, e) => Select(p, true);
				mStrip.Controls.Add(b);
			}
			mStrip.Visible = Paged;
			mStrip.Dock = tabs && mTabAlignment == TabAlignment.Top ? DockStyle.Top : DockStyle.Bottom;
			mStrip.Height = tabs ? 26 : 28 * open.Count;
			for (int i = 0; i < open.Count; i++)
			{
				UIPanelBase p = open[i];
				p.Dock = Paged || i == open.Count - 1 ? DockStyle.Fill : DockStyle.Top;
				if (!Paged && p.Dock == DockStyle.Top && p.TileLength > 0) p.Height = p.TileLength;
				p.BringToFront();
				p.UpdateBar();
			}
			mSelected?.BringToFront();
			mStrip.SendToBack();
			mCaption?.SendToBack();
			UpdateBar();
			ResumeLayout();
			mCaption?.Invalidate();
		}
	}

	public class UIPanelInnerContainer : Panel
	{
	}

	public class UIPanelCaptionContainer : Panel
	{
		public UIPanelGroup Panel { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, ClientRectangle);
			TextRenderer.DrawText(e.Graphics, Panel?.CaptionText, Font, ClientRectangle, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
		}
	}

	public class PanelFormatStyle
	{
		public int Alpha { get; set; }
		public Color BackColor { get; set; }
		public AlphaMode BackColorAlphaMode { get; set; }
		public Color BackColorGradient { get; set; }
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
	}

	public class PanelSettings
	{
		public PanelSettings() { InnerContainerFormatStyle = new PanelFormatStyle(); }
		public ActiveCaptionMode ActiveCaptionMode { get; set; }
		public TabDisplayMode AutoHideTabDisplay { get; set; }
		public CaptionDoubleClickAction CaptionDoubleClickAction { get; set; }
		public PanelCaptionStyle CaptionStyle { get; set; }
		public bool CloseButtonVisible { get; set; }
		public PanelInnerAreaStyle InnerAreaStyle { get; set; }
		public TabAlignment TabAlignment { get; set; }
		public PanelFormatStyle InnerContainerFormatStyle { get; private set; }
	}

	public class TabbedMdiSettings
	{
		public bool ShowCloseButton { get; set; }
	}

	public class UIPanelManager : Component, ISupportInitialize
	{
		class PanelInfo
		{
			public Guid Parent;
			public PanelGroupStyle? Style;
			public PanelDockStyle Dock;
			public Size Size = new Size(-1, -1);
			public int Length = -1;
			public Point FloatLocation = new Point(-1, -1);
			public Size FloatSize = new Size(-1, -1);
		}

		readonly Dictionary<Guid, PanelInfo> mInfo = new Dictionary<Guid, PanelInfo>();
		readonly List<Guid> mDockOrder = new List<Guid>();

		public UIPanelManager() : this(null) { }

		public UIPanelManager(IContainer container)
		{
			container?.Add(this);
			Panels = new UIPanelCollection(p => p.mManager = this);
			DefaultPanelSettings = new PanelSettings();
			TabbedMdiSettings = new TabbedMdiSettings();
		}

		public UIPanelCollection Panels { get; private set; }
		public ContainerControl ContainerControl { get; set; }
		public bool AllowPanelDrag { get; set; }
		public bool AllowPanelDrop { get; set; }
		public PanelSettings DefaultPanelSettings { get; private set; }
		public TabbedMdiSettings TabbedMdiSettings { get; private set; }
		public Stream LayoutStream { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public string SettingsKey { get; set; }
		public PanelVisualStyle VisualStyle { get; set; }
		public VisualStyleManager VisualStyleManager { get; set; }
		public event GroupSelectedPanelChangingEventHandler GroupSelectedPanelChanging;
		public event PanelActionEventHandler PanelActivated;

		internal bool OnGroupSelectedPanelChanging(GroupSelectedPanelChangingEventArgs e)
		{
			GroupSelectedPanelChanging?.Invoke(this, e);
			return !e.Cancel;
		}

		internal void OnPanelActivated(PanelActionEventArgs e) { PanelActivated?.Invoke(this, e); }

		public void BeginInit() { }
		public void EndInit() { }

		public void BeginPanelInfo()
		{
			mInfo.Clear();
			mDockOrder.Clear();
		}

		PanelInfo Info(Guid id)
		{
			PanelInfo info;
			if (!mInfo.TryGetValue(id, out info)) mInfo[id] = info = new PanelInfo();
			return info;
		}

		PanelInfo Docked(Guid id)
		{
			mDockOrder.Add(id);
			return Info(id);
		}

		public void AddDockPanelInfo(Guid id, PanelGroupStyle style, PanelDockStyle dock, bool staticGroup, Size size, bool visible)
		{
			PanelInfo i = Docked(id); i.Style = style; i.Dock = dock; i.Size = size;
		}

		public void AddDockPanelInfo(Guid id, PanelDockStyle dock, Size size, bool visible)
		{
			PanelInfo i = Docked(id); i.Dock = dock; i.Size = size;
		}

		public void AddDockPanelInfo(Guid id, Guid parent, int length, bool visible)
		{
			PanelInfo i = Docked(id); i.Parent = parent; i.Length = length;
		}

		public void AddDockPanelInfo(Guid id, Guid parent, PanelGroupStyle style, bool staticGroup, int length, bool visible)
		{
			PanelInfo i = Docked(id); i.Parent = parent; i.Style = style; i.Length = length;
		}

		public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible)
		{
			PanelInfo i = Info(id); i.FloatLocation = location; i.FloatSize = size;
		}

		public void AddFloatingPanelInfo(Guid id, PanelGroupStyle style, bool staticGroup, Point location, Size size, bool visible)
		{
			AddFloatingPanelInfo(id, location, size, visible);
		}

		public void AddFloatingPanelInfo(Guid id, Guid parent, int length, bool visible) { }

		public void AddFloatingPanelInfo(Guid id, Guid parent, PanelGroupStyle style, bool staticGroup, int length, bool visible) { }

		static IEnumerable<UIPanelBase> All(IEnumerable<UIPanelBase> panels)
		{
			return panels.SelectMany(p => new[] { p }.Concat(p is UIPanelGroup g ? All(g.Panels) : Enumerable.Empty<UIPanelBase>()));
		}

		public void EndPanelInfo()
		{
			Dictionary<Guid, UIPanelBase> byId = All(Panels).GroupBy(p => p.Id).ToDictionary(g => g.Key, g => g.First());
			foreach (KeyValuePair<Guid, PanelInfo> kv in mInfo)
			{
				UIPanelBase p;
				if (!byId.TryGetValue(kv.Key, out p)) continue;
				PanelInfo i = kv.Value;
				if (i.FloatLocation.X >= 0) p.FloatingLocation = i.FloatLocation;
				if (i.FloatSize.Width > 0) p.FloatingSize = i.FloatSize;
				if (!mDockOrder.Contains(kv.Key)) continue;
				if (i.Style.HasValue && p is UIPanelGroup g) g.GroupStyle = i.Style.Value;
				if (i.Parent == Guid.Empty) p.Place(i.Dock == PanelDockStyle.Left ? DockStyle.Left : i.Dock == PanelDockStyle.Right ? DockStyle.Right : DockStyle.None, i.Size);
				else p.TileLength = i.Length;
			}
			foreach (UIPanelBase p in mDockOrder.Where(byId.ContainsKey).Select(id => byId[id]).Where(Panels.Contains))
			{
				if (p.Parent == null) ContainerControl?.Controls.Add(p);
				p.BringToFront();
				p.UpdateBar();
			}
			foreach (UIPanelGroup g in All(Panels).OfType<UIPanelGroup>()) g.Arrange();
		}
	}
}
