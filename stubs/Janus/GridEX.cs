// Stand-in for the Janus Windows Forms control suite (Janus.Windows.GridEX): a grid on DataGridView that shows
// the rows of its DataSource with the RootTable's columns, filters, finds and prints them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { True, False }
	public enum BorderStyle { FixedSingle, Flat, None }
	public enum ColumnAutoSizeMode { DisplayedCellsAndHeader, DisplayedCellsExceptHeader, DataWidth, AllCellsAndHeader, DisplayHeader }
	public enum FocusStyle { Solid, SolidSurround, AlwaysDashed, None, Dotted }
	public enum GridLines { Horizontal, Vertical, Both }
	public enum HideSelection { Highlight }
	public enum Office2007ColorScheme { Custom }
	public enum VisualStyle { Office2007 }
	public enum TabKeyBehavior { ControlNavigation, NextControl }
	public enum EnterKeyBehavior { None, TabToNextCell }
	public enum CellSelectionMode { NoSelection }
	public enum SelectionMode { SingleSelection }
	public enum ColumnType { Text, Bool }
	public enum EditType { Highlight, NoEdit, MultiLine, CheckBox }
	public enum ColumnBoundMode { Bound }
	public enum TextAlignment { Near, Center }
	public enum CellLayoutMode { UseColumnSets, AutoSizeHeights }
	public enum ConditionOperator { Equal, Contains }
	public enum FitColumnsMode { SizingColumns, NoColumnAdjust }
	public enum TriState { True }
	public enum CellButtonDisplayMode { FocusButtonOnly }
	public enum EditTarget { Editor }
	public enum HierarchicalMode { SingleLevel }
	public enum GroupMode { Collapsed }
	public enum GroupInterval { Value }
	public enum CheckBoxAlignment { MiddleCenter }
	public enum GridEXBuiltInText { CalendarNoneButton, CalendarTodayButton, DropDownCancelButton, DropDownOkButton, GridGroupText, GroupByBoxInfo, EmptyGridInfo }

	public class RowActionEventArgs : EventArgs { }
	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

	public class GridEXRow
	{
		internal GridEXRow(object dataRow) { DataRow = dataRow; }
		public object DataRow { get; private set; }
	}

	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public TextAlignment LineAlignment { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public TriState? FontBold { get; set; }
	}

	public class GridEXColumn
	{
		public GridEXColumn(string dataMember, ColumnType columnType, EditType editType)
		{
			DataMember = dataMember; ColumnType = columnType; EditType = editType; Visible = true; Width = 100;
			CellStyle = new GridEXFormatStyle(); GroupRowStyle = new GridEXFormatStyle();
		}
		public string DataMember { get; private set; }
		public string Caption { get; set; }
		public bool Visible { get; set; }
		public int Width { get; set; }
		public ColumnType ColumnType { get; set; }
		public EditType EditType { get; set; }
		public bool WordWrap { get; set; }
		public TextAlignment LineAlignment { get; set; }
		public GridEXFormatStyle CellStyle { get; private set; }
		public GridEXFormatStyle GroupRowStyle { get; private set; }
		public bool AllowDrag { get; set; }
		public bool AllowSize { get; set; }
		public bool AllowSort { get; set; }
		public bool Selectable { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		public ColumnBoundMode BoundMode { get; set; }
		public string CellToolTipText { get; set; }
		public string GroupEmptyString { get; set; }
		public CheckBoxAlignment CheckBoxAlignment { get; set; }
		public CellButtonDisplayMode EditButtonDisplayMode { get; set; }
		public EditTarget EditTarget { get; set; }
		public InheritableBoolean HideWhenGrouped { get; set; }
		public int MinLines { get; set; }
		public int MaxLines { get; set; }
	}

	public class GridEXColumnCollection : Collection<GridEXColumn>
	{
		internal GridEXTable mTable;
		public GridEXColumn this[string dataMember] { get { return this.FirstOrDefault(c => c.DataMember == dataMember); } }
		protected override void InsertItem(int index, GridEXColumn item) { base.InsertItem(index, item); mTable?.Changed(); }
		protected override void ClearItems() { base.ClearItems(); mTable?.Changed(); }
	}

	public class GridEXGroup
	{
		internal GridEXGroup(GridEXColumn column) { Column = column; }
		internal GridEXColumn Column;
		public string GroupPrefix { get; set; }
		public string HeaderCaption { get; set; }
		public GroupInterval GroupInterval { get; set; }
	}

	public class GridEXGroupCollection : Collection<GridEXGroup>
	{
		internal GridEXTable mTable;
		public GridEXGroup Add(GridEXColumn column) { GridEXGroup g = new GridEXGroup(column); Add(g); mTable.Changed(); return g; }
	}

	public class GridEXColumnSet
	{
		readonly List<Tuple<GridEXColumn, int>> mCells = new List<Tuple<GridEXColumn, int>>();
		public GridEXTable Table { get; internal set; }
		public int ColumnCount { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
		public string Caption { get; set; }
		public void Add(GridEXColumn column, int row) { Add(column, row, 0, 1, 1); }
		/// <summary>
		/// The row, the row span and the column span are ignored here, and Refetch never reads
		/// column sets, so the columns always show in one row in the order of Columns. In GridEX, a
		/// column set places each column at its row and column within the set.
		/// </summary>
		public void Add(GridEXColumn column, int row, int col, int rowSpan, int colSpan) { mCells.Add(Tuple.Create(column, col)); }
		public void SetColumnWidth(int col, int width) { foreach (var c in mCells) if (c.Item2 == col) c.Item1.Width = width; Table?.Changed(); }
	}

	public class GridEXColumnSetCollection : Collection<GridEXColumnSet>
	{
		internal GridEXTable mTable;
		protected override void InsertItem(int index, GridEXColumnSet item) { item.Table = mTable; base.InsertItem(index, item); }
	}

	public class GridEXSelfReferencingSettings { public bool AutoSizeColumnOnExpand { get; set; } }

	public class GridEXTable
	{
		internal GridEX mGrid;
		internal GridEXFilterCondition mFilter;
		public GridEXTable()
		{
			Columns = new GridEXColumnCollection { mTable = this };
			Groups = new GridEXGroupCollection { mTable = this };
			ColumnSets = new GridEXColumnSetCollection { mTable = this };
			SelfReferencingSettings = new GridEXSelfReferencingSettings();
		}
		public GridEXColumnCollection Columns { get; private set; }
		public GridEXGroupCollection Groups { get; private set; }
		public GridEXColumnSetCollection ColumnSets { get; private set; }
		public GridEXSelfReferencingSettings SelfReferencingSettings { get; private set; }
		public string Caption { get; set; }
		public InheritableBoolean TableHeader { get; set; }
		public InheritableBoolean ColumnHeaders { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		public int ColumnSetRowCount { get; set; }
		public CellLayoutMode CellLayoutMode { get; set; }
		public HierarchicalMode HierarchicalMode { get; set; }
		public GroupMode GroupMode { get; set; }
		public void ApplyFilter(GridEXFilterCondition condition) { mFilter = condition; Changed(); }
		internal void Changed() { mGrid?.Refetch(); }
	}

	public class GridEXFilterCondition
	{
		readonly GridEXColumn mColumn;
		readonly ConditionOperator mOperator;
		readonly object mValue;
		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value) { mColumn = column; mOperator = conditionOperator; mValue = value; }
		internal bool Matches(object row) { return GridEX.Test(GridEX.ValueOf(row, mColumn), mOperator, mValue); }
	}

	public class GridEX : Control, ISupportInitialize
	{
		readonly DataGridView mView = new DataGridView();
		GridEXTable mRootTable;
		object mDataSource;
		bool mFilling;
		object mLastDataRow;

		public GridEX()
		{
			mView.Dock = DockStyle.Fill;
			mView.AllowUserToAddRows = mView.AllowUserToDeleteRows = mView.RowHeadersVisible = false;
			mView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			mView.MultiSelect = false;
			mView.BackgroundColor = SystemColors.Window;
			mView.SelectionChanged += (s, e) => RaiseSelection();
			mView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RowDoubleClick?.Invoke(this, new RowActionEventArgs()); };
			mView.CellValueChanged += View_CellValueChanged;
			mView.Paint += View_Paint;
			BuiltInTexts = new Dictionary<GridEXBuiltInText, string>();
			Layouts = new ArrayList();
			Controls.Add(mView);
		}

		public event EventHandler SelectionChanged;
		public event RowActionEventHandler RowDoubleClick;

		public Dictionary<GridEXBuiltInText, string> BuiltInTexts { get; private set; }
		public IList Layouts { get; private set; }
		public Common.VisualStyleManager VisualStyleManager { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }
		public string SettingsKey { get; set; }
		public bool AcceptsEscape { get; set; }
		/// <summary>
		/// Stored only, like GroupByBoxVisible and Hierarchical below: rows here are never drawn in
		/// alternating colors, while GridEX alternates the row background when this is true.
		/// </summary>
		public bool AlternatingColors { get; set; }
		/// <summary>
		/// Stored only: Refetch makes every column NotSortable, so a header click never sorts here,
		/// while GridEX sorts by the clicked column when this is true.
		/// </summary>
		public bool AutomaticSort { get; set; }
		public bool KeepRowSettings { get; set; }
		/// <summary>
		/// Stored only: this grid shows no group-by box, while GridEX shows one above the rows,
		/// where the user can drag columns to group by them.
		/// </summary>
		public bool GroupByBoxVisible { get; set; }
		public bool HasEditorsControlStyle { get; set; }
		/// <summary>
		/// Stored only: this grid shows rows in a single flat level, while GridEX shows child rows
		/// under their parents when this is true.
		/// </summary>
		public bool Hierarchical { get; set; }
		public bool SelectOnExpand { get; set; }
		public bool TreeLines { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public FocusStyle FocusStyle { get; set; }
		public GridLines GridLines { get; set; }
		public HideSelection HideSelection { get; set; }
		public TabKeyBehavior TabKeyBehavior { get; set; }
		public EnterKeyBehavior EnterKeyBehavior { get; set; }
		public CellSelectionMode CellSelectionMode { get; set; }
		public SelectionMode SelectionMode { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		public InheritableBoolean TableHeaders { get; set; }
		public InheritableBoolean ExpandableGroups { get; set; }
		public InheritableBoolean HideColumnsWhenGrouped { get; set; }

		public InheritableBoolean AllowEdit { get { return mView.ReadOnly ? InheritableBoolean.False : InheritableBoolean.True; } set { mView.ReadOnly = value == InheritableBoolean.False; } }
		public InheritableBoolean ColumnHeaders { get { return mView.ColumnHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; } set { mView.ColumnHeadersVisible = value != InheritableBoolean.False; } }
		public InheritableBoolean RowHeaders { get { return mView.RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; } set { mView.RowHeadersVisible = value == InheritableBoolean.True; } }
		public bool ColumnAutoResize { get { return mView.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; } set { mView.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; } }
		public BorderStyle BorderStyle { get { return mView.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyle.None : BorderStyle.FixedSingle; } set { mView.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }

		public GridEXTable RootTable
		{
			get { return mRootTable; }
			set { if (mRootTable != null) mRootTable.mGrid = null; mRootTable = value; if (value != null) value.mGrid = this; Refetch(); }
		}

		public object DataSource
		{
			get { return mDataSource; }
			set
			{
				if (mDataSource is IBindingList old) old.ListChanged -= List_ListChanged;
				mDataSource = value;
				if (List() is IBindingList list) list.ListChanged += List_ListChanged;
				Refetch();
			}
		}

		public int RowCount { get { return mView.Rows.Count; } }

		public int Row
		{
			get { return mView.CurrentCell == null ? -1 : mView.CurrentCell.RowIndex; }
			set
			{
				DataGridViewColumn col = VisibleColumns.FirstOrDefault();
				if (col == null || value < 0 || value >= RowCount) return;
				// Mono's grid that shows no row (hidden or too small) scrolls to a middle row from row -1 and fails; from the last row it scrolls back.
				if (mView.DisplayedRowCount(false) == 0) { mFilling = true; mView.CurrentCell = mView.Rows[RowCount - 1].Cells[col.Index]; mFilling = false; }
				mView.CurrentCell = mView.Rows[value].Cells[col.Index];
			}
		}

		public GridEXRow CurrentRow { get { return Row < 0 ? null : new GridEXRow(mView.Rows[Row].Tag); } }

		public int FirstRow
		{
			get { return mView.FirstDisplayedScrollingRowIndex; }
			set { if (value >= 0 && value < RowCount) mView.FirstDisplayedScrollingRowIndex = value; }
		}

		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value, int startRow, int direction)
		{
			for (int i = startRow; i >= 0 && i < RowCount; i += direction < 0 ? -1 : 1)
				if (Test(ValueOf(mView.Rows[i].Tag, column), conditionOperator, value)) { Row = i; return Row == i; }
			return false;
		}

		public void Refetch()
		{
			int row = Row;
			mFilling = true;
			mView.Rows.Clear();
			mView.Columns.Clear();
			IList list = List();
			if (mRootTable != null && mRootTable.Columns.Count > 0)
			{
				foreach (GridEXColumn c in mRootTable.Columns)
				{
					DataGridViewColumn dc = c.ColumnType == ColumnType.Bool || c.EditType == EditType.CheckBox ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
					dc.HeaderText = c.Caption; dc.Width = c.Width; dc.Visible = c.Visible; dc.SortMode = DataGridViewColumnSortMode.NotSortable;
					dc.ReadOnly = c.EditType == EditType.NoEdit || c.EditType == EditType.Highlight;
					dc.DefaultCellStyle.WrapMode = c.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.False;
					dc.DefaultCellStyle.Alignment = c.CellStyle.LineAlignment == TextAlignment.Center ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.TopLeft;
					if (!c.CellStyle.BackColor.IsEmpty) dc.DefaultCellStyle.BackColor = c.CellStyle.BackColor;
					if (c.CellStyle.FontBold == TriState.True) dc.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
					mView.Columns.Add(dc);
				}
				IEnumerable<object> rows = list == null ? Enumerable.Empty<object>() : list.Cast<object>().Where(o => mRootTable.mFilter == null || mRootTable.mFilter.Matches(o));
				foreach (GridEXGroup g in mRootTable.Groups)
					rows = rows.OrderBy(o => Convert.ToString(ValueOf(o, g.Column)));
				foreach (object o in rows)
				{
					int i = mView.Rows.Add(mRootTable.Columns.Select(c => ValueOf(o, c)).ToArray());
					mView.Rows[i].Tag = o;
				}
			}
			mView.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
			mFilling = false;
			Row = Math.Min(Math.Max(row, 0), RowCount - 1);
			RaiseSelection();
			mView.Invalidate();
		}

		// Groups are never collapsed here, so every record is already shown.
		public void ExpandRecords() { }

		public void AutoSizeColumns() { mView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); mView.Focus(); }

		public void BeginInit() { }

		public void EndInit() { Refetch(); }

		internal IEnumerable<DataGridViewRow> PrintRows { get { return mView.Rows.Cast<DataGridViewRow>(); } }

		internal IEnumerable<DataGridViewColumn> VisibleColumns { get { return mView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible); } }

		internal static object ValueOf(object row, GridEXColumn column)
		{
			PropertyDescriptor p = row == null || column == null ? null : TypeDescriptor.GetProperties(row)[column.DataMember];
			return p == null ? null : p.GetValue(row);
		}

		internal static bool Test(object cell, ConditionOperator conditionOperator, object value)
		{
			string a = Convert.ToString(cell), b = Convert.ToString(value);
			return conditionOperator == ConditionOperator.Contains ? a.IndexOf(b, StringComparison.CurrentCultureIgnoreCase) >= 0 : string.Equals(a, b, StringComparison.CurrentCultureIgnoreCase);
		}

		IList List() { return mDataSource is IListSource s ? s.GetList() : mDataSource as IList; }

		void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (IsHandleCreated && InvokeRequired) BeginInvoke((Action)Refetch); else Refetch();
		}

		void RaiseSelection()
		{
			object o = Row < 0 ? null : mView.Rows[Row].Tag;
			if (mFilling || ReferenceEquals(o, mLastDataRow)) return;
			mLastDataRow = o;
			SelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (mFilling || e.RowIndex < 0) return;
			object o = mView.Rows[e.RowIndex].Tag;
			PropertyDescriptor p = o == null ? null : TypeDescriptor.GetProperties(o)[mRootTable.Columns[e.ColumnIndex].DataMember];
			if (p != null && !p.IsReadOnly) p.SetValue(o, mView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
		}

		void View_Paint(object sender, PaintEventArgs e)
		{
			if (RowCount == 0 && BuiltInTexts.TryGetValue(GridEXBuiltInText.EmptyGridInfo, out string text))
				TextRenderer.DrawText(e.Graphics, text, Font, mView.ClientRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	public class GridEXPrintDocument : PrintDocument
	{
		int mRowsPerPage = 1, mNextRow;
		PageSettings mLandscape;
		public GridEX GridEX { get; set; }
		public int HeaderDistance { get; set; }
		public int FooterDistance { get; set; }
		public string PageHeaderCenter { get; set; }
		public string PageHeaderRight { get; set; }
		public string PageFooterCenter { get; set; }
		public bool ExpandFarColumn { get; set; }
		public bool PrintCollapsedRows { get; set; }
		public bool PrintHierarchical { get; set; }
		public bool PrintCellBackground { get; set; }
		public bool PrintBackgroundImage { get; set; }
		public FitColumnsMode FitColumns { get; set; }
		public int Page { get; private set; }
		public int TotalPages { get; private set; }

		int LineHeight { get { return GridEX.Font.Height + 6; } }

		/// <summary>The grid's part of the page: within the margins, below the page header and above the page footer, each a line at its distance from the page's edge.</summary>
		Rectangle Body(Rectangle page, Rectangle margins)
		{
			return Rectangle.FromLTRB(margins.Left, Math.Max(margins.Top, page.Top + HeaderDistance + LineHeight), margins.Right, Math.Min(margins.Bottom, page.Bottom - FooterDistance - LineHeight));
		}

		public void PrepareDocument()
		{
			// The page and margin bounds that OnPrintPage is given: the whole sheet, and the margins within it.
			PaperSize paper = DefaultPageSettings.PaperSize;
			Margins m = DefaultPageSettings.Margins;
			Rectangle b = DefaultPageSettings.Landscape ? new Rectangle(0, 0, paper.Height, paper.Width) : new Rectangle(0, 0, paper.Width, paper.Height);
			mRowsPerPage = Math.Max(1, Body(b, Rectangle.FromLTRB(m.Left, m.Top, b.Right - m.Right, b.Bottom - m.Bottom)).Height / LineHeight - 1);
			TotalPages = Math.Max(1, (GridEX.RowCount + mRowsPerPage - 1) / mRowsPerPage);
			Page = 1;
			mNextRow = 0;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			// Landscape as the sheet turned, in page settings of the print's own: Mono asks CUPS for "landscape" as well, when the print
			// ends, which turns every page after the first once more.
			mLandscape = DefaultPageSettings.Landscape ? DefaultPageSettings : null;
			if (mLandscape != null)
			{
				PaperSize paper = mLandscape.PaperSize;
				DefaultPageSettings = (PageSettings)mLandscape.Clone();
				DefaultPageSettings.Landscape = false;
				DefaultPageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
			}
			PrepareDocument();
			base.OnBeginPrint(e);
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint(e);
			if (mLandscape != null) DefaultPageSettings = mLandscape;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Graphics g = e.Graphics;
			// Hundredths of an inch as points scaled by 0.72: Mono's printer graphics place text in points, whatever the page unit,
			// and keep the transform from page to page.
			g.PageUnit = GraphicsUnit.Point;
			g.ResetTransform();
			g.ScaleTransform(0.72f, 0.72f);
			Font font = GridEX.Font;
			Rectangle r = Body(e.PageBounds, e.MarginBounds);
			StringFormat left = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
			StringFormat center = new StringFormat(left) { Alignment = StringAlignment.Center }, right = new StringFormat(left) { Alignment = StringAlignment.Far };
			int top = e.PageBounds.Top + HeaderDistance, bottom = e.PageBounds.Bottom - FooterDistance - font.Height;
			g.DrawString(PageHeaderCenter ?? "", font, Brushes.Black, new RectangleF(r.Left, top, r.Width, font.Height), center);
			g.DrawString(PageHeaderRight ?? "", font, Brushes.Black, new RectangleF(r.Left, top, r.Width, font.Height), right);
			g.DrawString(PageFooterCenter ?? "", font, Brushes.Black, new RectangleF(r.Left, bottom, r.Width, font.Height), center);
			List<DataGridViewColumn> cols = GridEX.VisibleColumns.ToList();
			float total = cols.Sum(c => c.Width), scale = FitColumns == FitColumnsMode.SizingColumns && total > 0 ? r.Width / total : 1f;
			int y = r.Top;
			foreach (DataGridViewRow row in new DataGridViewRow[] { null }.Concat(GridEX.PrintRows.Skip(mNextRow).Take(mRowsPerPage)))
			{
				float x = r.Left;
				foreach (DataGridViewColumn c in cols)
				{
					RectangleF cell = new RectangleF(x, y, c.Width * scale, LineHeight);
					if (row == null) g.FillRectangle(Brushes.Gainsboro, cell);
					else if (PrintCellBackground && !c.DefaultCellStyle.BackColor.IsEmpty) using (Brush bb = new SolidBrush(c.DefaultCellStyle.BackColor)) g.FillRectangle(bb, cell);
					g.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
					g.DrawString(row == null ? c.HeaderText : Convert.ToString(row.Cells[c.Index].FormattedValue), font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 3, cell.Width - 4, cell.Height - 3), left);
					x += cell.Width;
				}
				y += LineHeight;
			}
			mNextRow += mRowsPerPage;
			e.HasMorePages = Page < TotalPages;
			if (e.HasMorePages) Page++;
		}
	}
}

namespace Janus.Windows.GridEX.Export
{
	// Imported by the client with no type used; this keeps the namespace present in the assembly.
	internal static class NamespaceAnchor { }
}

namespace Janus.Data
{
	// Imported by the client with no type used; this keeps the namespace present in the assembly.
	internal static class NamespaceAnchor { }
}
