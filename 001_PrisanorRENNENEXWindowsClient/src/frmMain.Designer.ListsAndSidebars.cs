/*
 * Sets up the main form's sidebar lists, filter strips, administration options and the tabbed main
 * panel group, and connects their events to the form's handlers. Grids report SelectionChanged,
 * filter boxes report TextChanged and ButtonClick, the admin options all report to one shared
 * handler, and the group tool buttons report Click, so every user action here reaches the form
 * through these subscriptions. Dashboard, entry and help views sit inside container panels that
 * docking panels host, and most views also hold a Panel reference back to their host. Every styled
 * control shares visualStyleManager1, and the three group button icons come from the form's
 * resources through one ComponentResourceManager.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient
{
	partial class frmMain
	{

		/// <summary>
		/// Every field touched here must already hold its control before this method runs, or the
		/// first property set on it throws NullReferenceException. Each block sets properties first
		/// and subscribes events last, so the layout and Checked values assigned during setup do
		/// not call any handler.
		/// </summary>
		private void InitializeListsAndSidebars()
		{
			// The resource manager is keyed to the frmMain type, so the names read at the group
			// button icons must match entries in the form's resources. A name with no entry makes
			// GetObject return null, and the cast then leaves that button with a null Icon instead
			// of throwing.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			// The company grid is only styled and wired here. It is placed into
			// uiPanelAdminCompanyListContainer further down, together with the company filter
			// strip.
			this.gridAdminCompanyList.VisualStyleManager = this.visualStyleManager1;
			// Selecting a company row is the only way this grid reaches the form, through this
			// handler.
			this.gridAdminCompanyList.SelectionChanged += new System.EventHandler(this.gridAdminCompanyList_SelectionChanged);
			// 
			// gridAllEmployeesList
			// 
			this.gridAllEmployeesList.AcceptsEscape = false;
			// The five sidebar grids share almost the same settings: read-only cells, no column
			// header row, no group-by box and horizontal lines only, so each one reads as a plain
			// list. A change meant for all of them has to be repeated in every block.
			this.gridAllEmployeesList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridAllEmployeesList.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			this.gridAllEmployeesList.ColumnAutoResize = true;
			// With the header row hidden, auto-sizing by displayed cells and header in practice
			// sizes columns by cell content. ColumnAutoResize then stretches the columns to the
			// grid's width.
			this.gridAllEmployeesList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridAllEmployeesList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			// The filter strips and grids are all docked to the top of one container, so they
			// stack in a single column. Each strip is 27 high and each grid 15, which gives tops
			// of 0, 27, 54, 81, 108 for the strips and 135, 150, 165, 180, 195 for the grids. The
			// Location values below record that stack, and docking recomputes them at run time.
			this.gridAllEmployeesList.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridAllEmployeesList.FocusStyle = Janus.Windows.GridEX.FocusStyle.SolidSurround;
			this.gridAllEmployeesList.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.gridAllEmployeesList.GroupByBoxVisible = false;
			this.gridAllEmployeesList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			// With Highlight, a selected row keeps its highlight after focus moves to another
			// control, so the current choice in each list stays visible.
			this.gridAllEmployeesList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridAllEmployeesList.KeepRowSettings = true;
			// 195 is 180, the groups grid's top, plus its height of 15. This is the last and
			// lowest entry in the docked stack.
			this.gridAllEmployeesList.Location = new System.Drawing.Point(0, 195);
			this.gridAllEmployeesList.Name = "gridAllEmployeesList";
			this.gridAllEmployeesList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridAllEmployeesList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridAllEmployeesList.Size = new System.Drawing.Size(228, 15);
			this.gridAllEmployeesList.TabIndex = 122;
			// With ControlNavigation, Tab is meant to move focus out of the grid to the next
			// control rather than from cell to cell. That matches the read-only cells.
			this.gridAllEmployeesList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridAllEmployeesList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridAllEmployeesList.VisualStyleManager = this.visualStyleManager1;
			// Each sidebar grid has its own SelectionChanged handler, so a row change in one list
			// never calls another list's handler.
			this.gridAllEmployeesList.SelectionChanged += new System.EventHandler(this.gridAllEmployeesList_SelectionChanged);
			// 
			// gridGroupsList
			// 
			this.gridGroupsList.AcceptsEscape = false;
			this.gridGroupsList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			// Unlike the employee grid, whose BorderStyle is None, this grid and the three post
			// grids draw a single fixed border.
			this.gridGroupsList.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.gridGroupsList.ColumnAutoResize = true;
			this.gridGroupsList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridGroupsList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridGroupsList.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridGroupsList.FocusStyle = Janus.Windows.GridEX.FocusStyle.SolidSurround;
			this.gridGroupsList.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.gridGroupsList.GroupByBoxVisible = false;
			this.gridGroupsList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridGroupsList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridGroupsList.KeepRowSettings = true;
			// Top 180 follows the all-posts grid, which starts at 165 and is 15 high.
			this.gridGroupsList.Location = new System.Drawing.Point(0, 180);
			this.gridGroupsList.Name = "gridGroupsList";
			this.gridGroupsList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridGroupsList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridGroupsList.Size = new System.Drawing.Size(228, 15);
			// TabIndex only orders controls that share a parent. The gap between 142 here and 140
			// on the group filter box therefore does not link the two, because the filter box sits
			// inside panelDashboardGroupControls.
			this.gridGroupsList.TabIndex = 142;
			this.gridGroupsList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridGroupsList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridGroupsList.VisualStyleManager = this.visualStyleManager1;
			// The group grid's selection handler is the form's entry point when the user picks a
			// statistic group.
			this.gridGroupsList.SelectionChanged += new System.EventHandler(this.gridGroupsList_SelectionChanged);
			// 
			// gridAllPostList
			// 
			this.gridAllPostList.AcceptsEscape = false;
			this.gridAllPostList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridAllPostList.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.gridAllPostList.ColumnAutoResize = true;
			this.gridAllPostList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridAllPostList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridAllPostList.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridAllPostList.FocusStyle = Janus.Windows.GridEX.FocusStyle.SolidSurround;
			this.gridAllPostList.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.gridAllPostList.GroupByBoxVisible = false;
			this.gridAllPostList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridAllPostList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridAllPostList.KeepRowSettings = true;
			// Top 165 follows the juniors grid, which starts at 150 and is 15 high.
			this.gridAllPostList.Location = new System.Drawing.Point(0, 165);
			this.gridAllPostList.Name = "gridAllPostList";
			this.gridAllPostList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridAllPostList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridAllPostList.Size = new System.Drawing.Size(228, 15);
			this.gridAllPostList.TabIndex = 112;
			this.gridAllPostList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridAllPostList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridAllPostList.VisualStyleManager = this.visualStyleManager1;
			// Row changes in the all-posts list go to their own handler, kept apart from the
			// my-posts and juniors lists.
			this.gridAllPostList.SelectionChanged += new System.EventHandler(this.gridAllPostList_SelectionChanged);
			// 
			// gridMyJuniorsPostList
			// 
			this.gridMyJuniorsPostList.AcceptsEscape = false;
			this.gridMyJuniorsPostList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridMyJuniorsPostList.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.gridMyJuniorsPostList.ColumnAutoResize = true;
			this.gridMyJuniorsPostList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridMyJuniorsPostList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridMyJuniorsPostList.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridMyJuniorsPostList.FocusStyle = Janus.Windows.GridEX.FocusStyle.SolidSurround;
			this.gridMyJuniorsPostList.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.gridMyJuniorsPostList.GroupByBoxVisible = false;
			this.gridMyJuniorsPostList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridMyJuniorsPostList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			// Among the grids set up here, only the juniors post list is hierarchical, so it is
			// the only one that can show child rows under a parent row.
			this.gridMyJuniorsPostList.Hierarchical = true;
			this.gridMyJuniorsPostList.KeepRowSettings = true;
			// Top 150 follows the my-posts grid, which starts at 135 and is 15 high.
			this.gridMyJuniorsPostList.Location = new System.Drawing.Point(0, 150);
			this.gridMyJuniorsPostList.Name = "gridMyJuniorsPostList";
			this.gridMyJuniorsPostList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridMyJuniorsPostList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridMyJuniorsPostList.Size = new System.Drawing.Size(228, 15);
			// Tab order within the shared container puts this grid at 102, between the my-posts
			// grid at 5 and the all-posts grid at 112.
			this.gridMyJuniorsPostList.TabIndex = 102;
			this.gridMyJuniorsPostList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridMyJuniorsPostList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridMyJuniorsPostList.VisualStyleManager = this.visualStyleManager1;
			// Selection in the juniors tree, at any level of the hierarchy, is reported through
			// this single handler.
			this.gridMyJuniorsPostList.SelectionChanged += new System.EventHandler(this.gridMyJuniorsPostList_SelectionChanged);
			// 
			// gridMyPostsList
			// 
			this.gridMyPostsList.AcceptsEscape = false;
			this.gridMyPostsList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridMyPostsList.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
			this.gridMyPostsList.ColumnAutoResize = true;
			this.gridMyPostsList.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
			this.gridMyPostsList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridMyPostsList.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridMyPostsList.FocusStyle = Janus.Windows.GridEX.FocusStyle.SolidSurround;
			this.gridMyPostsList.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.gridMyPostsList.GroupByBoxVisible = false;
			this.gridMyPostsList.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridMyPostsList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridMyPostsList.KeepRowSettings = true;
			// 135 is where the five 27-high filter strips end, since 5 × 27 = 135. The grids begin
			// directly below the strips.
			this.gridMyPostsList.Location = new System.Drawing.Point(0, 135);
			this.gridMyPostsList.Name = "gridMyPostsList";
			this.gridMyPostsList.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridMyPostsList.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridMyPostsList.Size = new System.Drawing.Size(228, 15);
			// TabIndex 5 is far lower than the other grids' values, so among siblings this grid
			// comes first in tab order.
			this.gridMyPostsList.TabIndex = 5;
			this.gridMyPostsList.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.gridMyPostsList.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridMyPostsList.VisualStyleManager = this.visualStyleManager1;
			// The my-posts grid reports its row changes through its own handler.
			this.gridMyPostsList.SelectionChanged += new System.EventHandler(this.gridMyPostsList_SelectionChanged);
			// 
			// panelDashboardGroupControls
			// 
			this.panelDashboardGroupControls.BackColor = System.Drawing.Color.Transparent;
			// None of these four children sets Dock, so their fixed Location values place them
			// inside the strip. The order of Add calls only sets their z-order.
			this.panelDashboardGroupControls.Controls.Add(this.editBoxGroupListFilter);
			this.panelDashboardGroupControls.Controls.Add(this.uiDashboardDeleteGroup);
			this.panelDashboardGroupControls.Controls.Add(this.uiDashboardEditGroup);
			this.panelDashboardGroupControls.Controls.Add(this.uiDashboardNewGroup);
			this.panelDashboardGroupControls.Dock = System.Windows.Forms.DockStyle.Top;
			// Top 108 follows the statistic strip at 81, plus 27.
			this.panelDashboardGroupControls.Location = new System.Drawing.Point(0, 108);
			this.panelDashboardGroupControls.Name = "panelDashboardGroupControls";
			// Height 27 fits the children. The 23-high buttons at top 2 end at 25, and the 20-high
			// filter box at top 4 ends at 24.
			this.panelDashboardGroupControls.Size = new System.Drawing.Size(228, 27);
			this.panelDashboardGroupControls.TabIndex = 9;
			// 
			// editBoxGroupListFilter
			// 
			this.editBoxGroupListFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			// The Delete button style draws a small "x" button in the box. Clicking it raises
			// ButtonClick, which is separate from TextChanged.
			this.editBoxGroupListFilter.ButtonText = "x";
			// The filter starts at 81, which is 3 pixels past the delete button's right edge at 78
			// (55 + 23). Its width of 140 ends it at 221, the same right edge every sidebar filter
			// box uses.
			this.editBoxGroupListFilter.Location = new System.Drawing.Point(81, 4);
			this.editBoxGroupListFilter.Name = "editBoxGroupListFilter";
			this.editBoxGroupListFilter.Size = new System.Drawing.Size(140, 20);
			// Inside the strip, tab order runs from the filter box (140) to new (143), edit (144)
			// and delete (145). This is the reverse of the left-to-right button layout, where new
			// is leftmost.
			this.editBoxGroupListFilter.TabIndex = 140;
			this.editBoxGroupListFilter.VisualStyleManager = this.visualStyleManager1;
			// Both handlers are needed: typing goes through TextChanged, and the "x" button goes
			// only through ButtonClick.
			this.editBoxGroupListFilter.TextChanged += new System.EventHandler(this.editBoxGroupListFilter_TextChanged);
			this.editBoxGroupListFilter.ButtonClick += new System.EventHandler(this.editBoxGroupListFilter_ButtonClick);
			// 
			// uiDashboardDeleteGroup
			// 
			this.uiDashboardDeleteGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("uiDashboardDeleteGroup.Icon")));
			// The three buttons are 23 wide and sit 26 apart (3, 29, 55), which leaves a 3-pixel
			// gap between neighbours.
			this.uiDashboardDeleteGroup.Location = new System.Drawing.Point(55, 2);
			this.uiDashboardDeleteGroup.Name = "uiDashboardDeleteGroup";
			this.uiDashboardDeleteGroup.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiDashboardDeleteGroup.ShowFocusRectangle = false;
			this.uiDashboardDeleteGroup.Size = new System.Drawing.Size(23, 23);
			this.uiDashboardDeleteGroup.TabIndex = 145;
			this.uiDashboardDeleteGroup.VisualStyleManager = this.visualStyleManager1;
			// Delete, edit and new each have their own Click handler. No button shares a handler
			// with another.
			this.uiDashboardDeleteGroup.Click += new System.EventHandler(this.uiDashboardDeleteGroup_Click);
			// 
			// uiDashboardEditGroup
			// 
			this.uiDashboardEditGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("uiDashboardEditGroup.Icon")));
			// 29 is the new button's left edge at 3, plus 23 width and 3 gap.
			this.uiDashboardEditGroup.Location = new System.Drawing.Point(29, 2);
			this.uiDashboardEditGroup.Name = "uiDashboardEditGroup";
			this.uiDashboardEditGroup.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiDashboardEditGroup.ShowFocusRectangle = false;
			this.uiDashboardEditGroup.Size = new System.Drawing.Size(23, 23);
			this.uiDashboardEditGroup.TabIndex = 144;
			this.uiDashboardEditGroup.VisualStyleManager = this.visualStyleManager1;
			this.uiDashboardEditGroup.Click += new System.EventHandler(this.uiDashboardEditGroup_Click);
			// 
			// uiDashboardNewGroup
			// 
			this.uiDashboardNewGroup.Icon = ((System.Drawing.Icon)(resources.GetObject("uiDashboardNewGroup.Icon")));
			// The new button is leftmost at x 3. The edit and delete buttons follow at 26-pixel
			// steps.
			this.uiDashboardNewGroup.Location = new System.Drawing.Point(3, 2);
			this.uiDashboardNewGroup.Name = "uiDashboardNewGroup";
			this.uiDashboardNewGroup.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiDashboardNewGroup.ShowFocusRectangle = false;
			this.uiDashboardNewGroup.Size = new System.Drawing.Size(23, 23);
			this.uiDashboardNewGroup.TabIndex = 143;
			this.uiDashboardNewGroup.VisualStyleManager = this.visualStyleManager1;
			// Like the other two group buttons, this one takes its icon from resources and its
			// colours from the shared style manager.
			this.uiDashboardNewGroup.Click += new System.EventHandler(this.uiDashboardNewGroup_Click);
			// 
			// panelDashboardStatisticControls
			// 
			this.panelDashboardStatisticControls.BackColor = System.Drawing.Color.Transparent;
			// This strip holds only the filter box and has no buttons, so the box can use the full
			// 216-pixel width.
			this.panelDashboardStatisticControls.Controls.Add(this.editBoxStatisticListFilter);
			this.panelDashboardStatisticControls.Dock = System.Windows.Forms.DockStyle.Top;
			// Top 81 follows the employee strip at 54, plus 27.
			this.panelDashboardStatisticControls.Location = new System.Drawing.Point(0, 81);
			this.panelDashboardStatisticControls.Name = "panelDashboardStatisticControls";
			this.panelDashboardStatisticControls.Size = new System.Drawing.Size(228, 27);
			this.panelDashboardStatisticControls.TabIndex = 8;
			// 
			// editBoxStatisticListFilter
			// 
			this.editBoxStatisticListFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			this.editBoxStatisticListFilter.ButtonText = "x";
			// A left edge of 5 and width of 216 end at 221, the same right edge as the group
			// filter box, so all filter boxes line up.
			this.editBoxStatisticListFilter.Location = new System.Drawing.Point(5, 4);
			this.editBoxStatisticListFilter.Name = "editBoxStatisticListFilter";
			this.editBoxStatisticListFilter.Size = new System.Drawing.Size(216, 20);
			this.editBoxStatisticListFilter.TabIndex = 130;
			this.editBoxStatisticListFilter.VisualStyleManager = this.visualStyleManager1;
			// The statistic filter, like every other filter box, pairs a TextChanged handler with
			// a ButtonClick handler.
			this.editBoxStatisticListFilter.TextChanged += new System.EventHandler(this.editBoxStatisticListFilter_TextChanged);
			this.editBoxStatisticListFilter.ButtonClick += new System.EventHandler(this.editBoxStatisticListFilter_ButtonClick);
			// 
			// panelDashboardEmployeeControls
			// 
			this.panelDashboardEmployeeControls.BackColor = System.Drawing.Color.Transparent;
			this.panelDashboardEmployeeControls.Controls.Add(this.editBoxEmployeeListFilter);
			this.panelDashboardEmployeeControls.Dock = System.Windows.Forms.DockStyle.Top;
			// Top 54 follows the post strip at 27, plus 27.
			this.panelDashboardEmployeeControls.Location = new System.Drawing.Point(0, 54);
			this.panelDashboardEmployeeControls.Name = "panelDashboardEmployeeControls";
			this.panelDashboardEmployeeControls.Size = new System.Drawing.Size(228, 27);
			this.panelDashboardEmployeeControls.TabIndex = 8;
			// 
			// editBoxEmployeeListFilter
			// 
			this.editBoxEmployeeListFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			this.editBoxEmployeeListFilter.ButtonText = "x";
			this.editBoxEmployeeListFilter.Location = new System.Drawing.Point(5, 4);
			this.editBoxEmployeeListFilter.Name = "editBoxEmployeeListFilter";
			this.editBoxEmployeeListFilter.Size = new System.Drawing.Size(216, 20);
			this.editBoxEmployeeListFilter.TabIndex = 120;
			this.editBoxEmployeeListFilter.VisualStyleManager = this.visualStyleManager1;
			// Employee filter edits and clears are reported to the form separately, through these
			// two handlers.
			this.editBoxEmployeeListFilter.TextChanged += new System.EventHandler(this.editBoxEmployeeListFilter_TextChanged);
			this.editBoxEmployeeListFilter.ButtonClick += new System.EventHandler(this.editBoxEmployeeListFilter_ButtonClick);
			// 
			// panelDashboardPostControls
			// 
			this.panelDashboardPostControls.BackColor = System.Drawing.Color.Transparent;
			this.panelDashboardPostControls.Controls.Add(this.editBoxPostListFilter);
			this.panelDashboardPostControls.Dock = System.Windows.Forms.DockStyle.Top;
			// Top 27 is the second slot in the docked stack, directly under the juniors strip.
			this.panelDashboardPostControls.Location = new System.Drawing.Point(0, 27);
			this.panelDashboardPostControls.Name = "panelDashboardPostControls";
			this.panelDashboardPostControls.Size = new System.Drawing.Size(228, 27);
			this.panelDashboardPostControls.TabIndex = 8;
			// 
			// editBoxPostListFilter
			// 
			this.editBoxPostListFilter.AcceptsReturn = true;
			// This box, the juniors filter and the company filter set AcceptsReturn. The
			// statistic, employee and group filter boxes leave it at its default.
			this.editBoxPostListFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			this.editBoxPostListFilter.ButtonText = "x";
			this.editBoxPostListFilter.Location = new System.Drawing.Point(5, 4);
			this.editBoxPostListFilter.Name = "editBoxPostListFilter";
			this.editBoxPostListFilter.Size = new System.Drawing.Size(216, 20);
			this.editBoxPostListFilter.TabIndex = 110;
			this.editBoxPostListFilter.VisualStyleManager = this.visualStyleManager1;
			// Post filter text changes and "x" clicks each go to their own handler.
			this.editBoxPostListFilter.TextChanged += new System.EventHandler(this.editBoxPostListFilter_TextChanged);
			this.editBoxPostListFilter.ButtonClick += new System.EventHandler(this.editBoxPostListFilter_ButtonClick);
			// 
			// panelDashboardMyJuniorsControls
			// 
			this.panelDashboardMyJuniorsControls.BackColor = System.Drawing.Color.Transparent;
			this.panelDashboardMyJuniorsControls.Controls.Add(this.editBoxMyJuniorsListFilter);
			this.panelDashboardMyJuniorsControls.Dock = System.Windows.Forms.DockStyle.Top;
			// The juniors strip is the first entry in the docked stack, at top 0.
			this.panelDashboardMyJuniorsControls.Location = new System.Drawing.Point(0, 0);
			this.panelDashboardMyJuniorsControls.Name = "panelDashboardMyJuniorsControls";
			this.panelDashboardMyJuniorsControls.Size = new System.Drawing.Size(228, 27);
			this.panelDashboardMyJuniorsControls.TabIndex = 8;
			// 
			// editBoxMyJuniorsListFilter
			// 
			this.editBoxMyJuniorsListFilter.AcceptsReturn = true;
			// The juniors filter uses the same 5, 216 geometry as the other single-box strips.
			this.editBoxMyJuniorsListFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			this.editBoxMyJuniorsListFilter.ButtonText = "x";
			this.editBoxMyJuniorsListFilter.Location = new System.Drawing.Point(5, 4);
			this.editBoxMyJuniorsListFilter.Name = "editBoxMyJuniorsListFilter";
			this.editBoxMyJuniorsListFilter.Size = new System.Drawing.Size(216, 20);
			this.editBoxMyJuniorsListFilter.TabIndex = 100;
			this.editBoxMyJuniorsListFilter.VisualStyleManager = this.visualStyleManager1;
			this.editBoxMyJuniorsListFilter.TextChanged += new System.EventHandler(this.editBoxMyJuniorsListFilter_TextChanged);
			// The juniors filter's two handlers complete the set of five filter-box pairs in the
			// sidebar.
			this.editBoxMyJuniorsListFilter.ButtonClick += new System.EventHandler(this.editBoxMyJuniorsListFilter_ButtonClick);
			// 
			// uipHelpAndSupport
			// 
			this.uipHelpAndSupport.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
			// The panel shows its content through this inner container. The help contents grid is
			// placed there below, not on the panel itself.
			this.uipHelpAndSupport.InnerContainer = this.uipHelpAndSupportContainer;
			this.uipHelpAndSupport.Location = new System.Drawing.Point(0, 0);
			this.uipHelpAndSupport.Name = "uipHelpAndSupport";
			// The container starts at top 24 and is 483 high, and 24 + 483 = 507, which fills this
			// 507-high panel under its caption.
			this.uipHelpAndSupport.Size = new System.Drawing.Size(230, 507);
			this.uipHelpAndSupport.TabIndex = 4;
			// This Tag is one of the string tags on these sidebar panels, alongside the one on the
			// administration panel below. Any code that reads Tag can use it to tell the panels
			// apart.
			this.uipHelpAndSupport.Tag = "tagHelpSupport";
			this.uipHelpAndSupport.Text = "Help & Support";
			// 
			// uipHelpAndSupportContainer
			// 
			this.uipHelpAndSupportContainer.Controls.Add(this.gridHelpContents);
			this.uipHelpAndSupportContainer.Location = new System.Drawing.Point(1, 24);
			this.uipHelpAndSupportContainer.Name = "uipHelpAndSupportContainer";
			this.uipHelpAndSupportContainer.Size = new System.Drawing.Size(228, 483);
			this.uipHelpAndSupportContainer.TabIndex = 0;
			// 
			// gridHelpContents
			// 
			this.gridHelpContents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridHelpContents.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridHelpContents.Location = new System.Drawing.Point(0, 0);
			this.gridHelpContents.Name = "gridHelpContents";
			this.gridHelpContents.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
			this.gridHelpContents.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			this.gridHelpContents.Size = new System.Drawing.Size(228, 483);
			this.gridHelpContents.TabIndex = 2;
			this.gridHelpContents.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridHelpContents.VisualStyleManager = this.visualStyleManager1;
			// Picking an entry in the help contents grid reaches the form only through this
			// handler.
			this.gridHelpContents.SelectionChanged += new System.EventHandler(this.gridHelpContents_SelectionChanged);
			// 
			// uipAdministration
			// 
			this.uipAdministration.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			// The administration panel hides its close button.
			this.uipAdministration.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipAdministration.ContainerCaption = true;
			// The caption container and the panel reference each other: here the panel names its
			// caption control, and further down the caption container's Panel points back. Both
			// links have to stay consistent.
			this.uipAdministration.ContainerCaptionControl = this.uipAdministrationCaptionContainer;
			// The administration panel starts disabled and hidden, and stays that way unless both
			// properties are changed after this method.
			this.uipAdministration.Enabled = false;
			this.uipAdministration.Location = new System.Drawing.Point(0, 0);
			this.uipAdministration.Name = "uipAdministration";
			this.uipAdministration.Size = new System.Drawing.Size(230, 507);
			this.uipAdministration.TabIndex = 4;
			// This tag identifies the administration panel.
			this.uipAdministration.Tag = "tagAdministration";
			this.uipAdministration.Text = "Administration";
			this.uipAdministration.Visible = false;
			// 
			// uipAdminOptions
			// 
			this.uipAdminOptions.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			// The options sub-panel hides its own caption, so only the parent administration
			// caption shows above the radio list.
			this.uipAdminOptions.CaptionVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipAdminOptions.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlRenderWhite;
			this.uipAdminOptions.InnerContainer = this.uipAdminOptionsContainer;
			// The options area runs from 23 to 199 (23 + 176). The company list starts at 203 and
			// ends at 507 (203 + 304), which matches the administration panel's 507 height.
			this.uipAdminOptions.Location = new System.Drawing.Point(0, 23);
			this.uipAdminOptions.Name = "uipAdminOptions";
			this.uipAdminOptions.Size = new System.Drawing.Size(230, 176);
			this.uipAdminOptions.TabIndex = 4;
			this.uipAdminOptions.Text = "Options";
			// 
			// uipAdminOptionsContainer
			// 
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminViewLogs);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminGroups);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminStatistics);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminPosts);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminEmployees);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminCompanies);
			this.uipAdminOptionsContainer.Controls.Add(this.uiRadioAdminUsers);
			this.uipAdminOptionsContainer.Location = new System.Drawing.Point(1, 1);
			this.uipAdminOptionsContainer.Name = "uipAdminOptionsContainer";
			this.uipAdminOptionsContainer.Size = new System.Drawing.Size(228, 174);
			this.uipAdminOptionsContainer.TabIndex = 0;
			// 
			// uiRadioAdminViewLogs
			// 
			this.uiRadioAdminViewLogs.BackColor = System.Drawing.SystemColors.Window;
			// The options are spaced 23 apart, the same as their height: 2, 25, 48, 71, 94, 117,
			// 140. The last one ends at 163, inside the 174-high container.
			this.uiRadioAdminViewLogs.Location = new System.Drawing.Point(12, 140);
			this.uiRadioAdminViewLogs.Name = "uiRadioAdminViewLogs";
			this.uiRadioAdminViewLogs.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminViewLogs.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminViewLogs.TabIndex = 13;
			this.uiRadioAdminViewLogs.Text = "View Logs";
			this.uiRadioAdminViewLogs.VisualStyleManager = this.visualStyleManager1;
			// All seven options share uiAdminOption_CheckChanged, so that handler must tell them
			// apart by sender and by Checked state.
			this.uiRadioAdminViewLogs.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminGroups
			// 
			this.uiRadioAdminGroups.BackColor = System.Drawing.SystemColors.Window;
			this.uiRadioAdminGroups.Location = new System.Drawing.Point(12, 117);
			this.uiRadioAdminGroups.Name = "uiRadioAdminGroups";
			this.uiRadioAdminGroups.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminGroups.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminGroups.TabIndex = 11;
			this.uiRadioAdminGroups.Text = "Maintain Statistic Groups";
			this.uiRadioAdminGroups.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminGroups.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminStatistics
			// 
			this.uiRadioAdminStatistics.BackColor = System.Drawing.SystemColors.Window;
			this.uiRadioAdminStatistics.Location = new System.Drawing.Point(12, 94);
			this.uiRadioAdminStatistics.Name = "uiRadioAdminStatistics";
			this.uiRadioAdminStatistics.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminStatistics.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminStatistics.TabIndex = 10;
			this.uiRadioAdminStatistics.Text = "Maintain Statistics";
			this.uiRadioAdminStatistics.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminStatistics.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminPosts
			// 
			this.uiRadioAdminPosts.BackColor = System.Drawing.SystemColors.Window;
			this.uiRadioAdminPosts.Location = new System.Drawing.Point(12, 71);
			this.uiRadioAdminPosts.Name = "uiRadioAdminPosts";
			this.uiRadioAdminPosts.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminPosts.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminPosts.TabIndex = 9;
			this.uiRadioAdminPosts.Text = "Maintain Post/Positions";
			this.uiRadioAdminPosts.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminPosts.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminEmployees
			// 
			this.uiRadioAdminEmployees.BackColor = System.Drawing.SystemColors.Window;
			this.uiRadioAdminEmployees.Location = new System.Drawing.Point(12, 48);
			this.uiRadioAdminEmployees.Name = "uiRadioAdminEmployees";
			this.uiRadioAdminEmployees.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminEmployees.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminEmployees.TabIndex = 8;
			this.uiRadioAdminEmployees.Text = "Maintain Employees";
			this.uiRadioAdminEmployees.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminEmployees.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminCompanies
			// 
			this.uiRadioAdminCompanies.BackColor = System.Drawing.SystemColors.Window;
			// Companies is the option checked at start. Because its CheckedChanged subscription
			// comes after this line, setting the default does not call the shared handler.
			this.uiRadioAdminCompanies.Checked = true;
			this.uiRadioAdminCompanies.Location = new System.Drawing.Point(12, 25);
			this.uiRadioAdminCompanies.Name = "uiRadioAdminCompanies";
			this.uiRadioAdminCompanies.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminCompanies.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminCompanies.TabIndex = 7;
			// TabStop is set only on the checked option, so this is where Tab enters the group.
			this.uiRadioAdminCompanies.TabStop = true;
			this.uiRadioAdminCompanies.Text = "Maintain Companies";
			this.uiRadioAdminCompanies.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminCompanies.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiRadioAdminUsers
			// 
			this.uiRadioAdminUsers.BackColor = System.Drawing.SystemColors.Window;
			this.uiRadioAdminUsers.Location = new System.Drawing.Point(12, 2);
			this.uiRadioAdminUsers.Name = "uiRadioAdminUsers";
			this.uiRadioAdminUsers.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
			this.uiRadioAdminUsers.Size = new System.Drawing.Size(200, 23);
			this.uiRadioAdminUsers.TabIndex = 6;
			this.uiRadioAdminUsers.Text = "Maintain Users";
			this.uiRadioAdminUsers.VisualStyleManager = this.visualStyleManager1;
			this.uiRadioAdminUsers.CheckedChanged += new System.EventHandler(this.uiAdminOption_CheckChanged);
			// 
			// uiPanelAdminCompanyList
			// 
			this.uiPanelAdminCompanyList.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			// The company list panel's content also sits in an inner container, which holds the
			// grid and the filter strip.
			this.uiPanelAdminCompanyList.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ControlRenderWhite;
			this.uiPanelAdminCompanyList.InnerContainer = this.uiPanelAdminCompanyListContainer;
			// Top 203 is the lower of the two administration sub-panel positions, 4 pixels below
			// the options area's end at 199.
			this.uiPanelAdminCompanyList.Location = new System.Drawing.Point(0, 203);
			this.uiPanelAdminCompanyList.Name = "uiPanelAdminCompanyList";
			this.uiPanelAdminCompanyList.Size = new System.Drawing.Size(230, 304);
			this.uiPanelAdminCompanyList.TabIndex = 4;
			this.uiPanelAdminCompanyList.Text = "Companies";
			// 
			// uiPanelAdminCompanyListContainer
			// 
			this.uiPanelAdminCompanyListContainer.BackColor = System.Drawing.SystemColors.AppWorkspace;
			// The filter strip is added after the grid. In WinForms the later-added docked control
			// claims its edge first, so the top-docked filter strip takes the top edge ahead of
			// the grid.
			this.uiPanelAdminCompanyListContainer.Controls.Add(this.gridAdminCompanyList);
			this.uiPanelAdminCompanyListContainer.Controls.Add(this.panelCompanyFilter);
			this.uiPanelAdminCompanyListContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelAdminCompanyListContainer.Name = "uiPanelAdminCompanyListContainer";
			this.uiPanelAdminCompanyListContainer.Size = new System.Drawing.Size(228, 280);
			this.uiPanelAdminCompanyListContainer.TabIndex = 0;
			// 
			// panelCompanyFilter
			// 
			this.panelCompanyFilter.BackColor = System.Drawing.Color.Transparent;
			this.panelCompanyFilter.Controls.Add(this.editBoxAdminCompanyFilter);
			this.panelCompanyFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCompanyFilter.Location = new System.Drawing.Point(0, 0);
			this.panelCompanyFilter.Name = "panelCompanyFilter";
			// This strip is 28 high, one more than the 27-high dashboard strips.
			this.panelCompanyFilter.Size = new System.Drawing.Size(228, 28);
			this.panelCompanyFilter.TabIndex = 12;
			// 
			// editBoxAdminCompanyFilter
			// 
			this.editBoxAdminCompanyFilter.AcceptsReturn = true;
			this.editBoxAdminCompanyFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Delete;
			this.editBoxAdminCompanyFilter.ButtonText = "x";
			// A left edge of 8 and width of 213 still end at 221, lining up with the other filter
			// boxes.
			this.editBoxAdminCompanyFilter.Location = new System.Drawing.Point(8, 4);
			this.editBoxAdminCompanyFilter.Name = "editBoxAdminCompanyFilter";
			this.editBoxAdminCompanyFilter.Size = new System.Drawing.Size(213, 20);
			this.editBoxAdminCompanyFilter.TabIndex = 8;
			this.editBoxAdminCompanyFilter.VisualStyleManager = this.visualStyleManager1;
			// The company filter follows the same pattern as the dashboard filters, with separate
			// handlers for typing and for the "x" button.
			this.editBoxAdminCompanyFilter.TextChanged += new System.EventHandler(this.editBoxAdminCompanyFilter_TextChanged);
			this.editBoxAdminCompanyFilter.ButtonClick += new System.EventHandler(this.editBoxAdminCompanyFilter_ButtonClick);
			// 
			// uipAdministrationCaptionContainer
			// 
			this.uipAdministrationCaptionContainer.Location = new System.Drawing.Point(0, 0);
			this.uipAdministrationCaptionContainer.Name = "uipAdministrationCaptionContainer";
			// This back reference completes the two-way link with the administration panel's
			// ContainerCaptionControl.
			this.uipAdministrationCaptionContainer.Panel = this.uipAdministration;
			this.uipAdministrationCaptionContainer.Size = new System.Drawing.Size(230, 24);
			this.uipAdministrationCaptionContainer.TabIndex = 5;
			// 
			// uiPanelEntryPanel2
			// 
			this.uiPanelEntryPanel2.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uiPanelEntryPanel2.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelEntryPanel2.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
			this.uiPanelEntryPanel2.InnerContainer = this.uiPanelEntryPanel2Container;
			// The entry panel starts at x 946, where the main panel group ends (237 + 709). Both
			// share top 145 and height 643, so they sit side by side.
			this.uiPanelEntryPanel2.Location = new System.Drawing.Point(946, 145);
			this.uiPanelEntryPanel2.Name = "uiPanelEntryPanel2";
			this.uiPanelEntryPanel2.Size = new System.Drawing.Size(319, 643);
			this.uiPanelEntryPanel2.TabIndex = 4;
			this.uiPanelEntryPanel2.Text = "Statistic Entry";
			// 
			// uiPanelEntryPanel2Container
			// 
			this.uiPanelEntryPanel2Container.Controls.Add(this.statisticEntryView1);
			this.uiPanelEntryPanel2Container.Location = new System.Drawing.Point(5, 23);
			this.uiPanelEntryPanel2Container.Name = "uiPanelEntryPanel2Container";
			this.uiPanelEntryPanel2Container.Size = new System.Drawing.Size(313, 619);
			this.uiPanelEntryPanel2Container.TabIndex = 0;
			// 
			// statisticEntryView1
			// 
			this.statisticEntryView1.BackColor = System.Drawing.Color.Transparent;
			// Company, user and data handler are written as null here, so anything the entry view
			// needs from them has to be assigned after this method runs.
			this.statisticEntryView1.Company = null;
			this.statisticEntryView1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.statisticEntryView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statisticEntryView1.DontRefresh = false;
			this.statisticEntryView1.IsActive = false;
			this.statisticEntryView1.Location = new System.Drawing.Point(0, 0);
			this.statisticEntryView1.Name = "statisticEntryView1";
			this.statisticEntryView1.Office2007ColorScheme = "Custom";
			this.statisticEntryView1.Office2007CustomColor = System.Drawing.Color.Empty;
			// Unlike the dashboard and help views below, the entry view gets no Panel reference to
			// its host panel.
			this.statisticEntryView1.Panel = null;
			this.statisticEntryView1.Size = new System.Drawing.Size(313, 619);
			this.statisticEntryView1.TabIndex = 0;
			this.statisticEntryView1.User = null;
			this.statisticEntryView1.ViewDataHandler = null;
			this.statisticEntryView1.ViewDataType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.None;
			this.statisticEntryView1.ViewName = null;
			// The entry view's type is Entries, while its data type stays None.
			this.statisticEntryView1.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.Entries;
			// 
			// uiPanelGroupMain
			// 
			this.uiPanelGroupMain.ActiveCaptionMode = Janus.Windows.UI.Dock.ActiveCaptionMode.SelectedPanel;
			// Drag and drop are off for the group, and also for the child panels set up below, so
			// users cannot rearrange the tabs.
			this.uiPanelGroupMain.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelGroupMain.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelGroupMain.AutoHideTabDisplay = Janus.Windows.UI.Dock.TabDisplayMode.Text;
			this.uiPanelGroupMain.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.Minimize;
			this.uiPanelGroupMain.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uiPanelGroupMain.ContainerCaption = true;
			// Like the administration panel, the main group draws its caption through a separate
			// caption container control.
			this.uiPanelGroupMain.ContainerCaptionControl = this.uiPanelGroupMainCaptionContainer;
			// The floating location and size apply only when the group is floated out of its dock
			// position.
			this.uiPanelGroupMain.FloatingLocation = new System.Drawing.Point(445, 569);
			this.uiPanelGroupMain.FloatingSize = new System.Drawing.Size(800, 600);
			// The Tab group style, combined with top tab alignment and text-only tabs, shows each
			// child panel as a captioned tab above a shared content area.
			this.uiPanelGroupMain.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
			this.uiPanelGroupMain.Location = new System.Drawing.Point(237, 145);
			this.uiPanelGroupMain.Name = "uiPanelGroupMain";
			// The group opens with the admin companies panel selected.
			this.uiPanelGroupMain.SelectedPanel = this.uipanelAdminCompanies;
			this.uiPanelGroupMain.Size = new System.Drawing.Size(709, 643);
			this.uiPanelGroupMain.TabAlignment = Janus.Windows.UI.Dock.TabAlignment.Top;
			this.uiPanelGroupMain.TabDisplay = Janus.Windows.UI.Dock.TabDisplayMode.Text;
			this.uiPanelGroupMain.TabIndex = 24;
			// Clicks on the group itself are reported to the form through uiPanelGroupMain_Click.
			this.uiPanelGroupMain.Click += new System.EventHandler(this.uiPanelGroupMain_Click);
			// 
			// uipanelDashboardStatistics
			// 
			this.uipanelDashboardStatistics.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardStatistics.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardStatistics.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardStatistics.BackColor = System.Drawing.SystemColors.Control;
			this.uipanelDashboardStatistics.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.Minimize;
			this.uipanelDashboardStatistics.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uipanelDashboardStatistics.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardStatistics.FloatingSize = new System.Drawing.Size(800, 600);
			this.uipanelDashboardStatistics.InnerContainer = this.uipanelDashboardStatisticsContainer;
			// Child tabs start at 19 and are 624 high, which fills the group's 643 height (19 +
			// 624).
			this.uipanelDashboardStatistics.Location = new System.Drawing.Point(0, 19);
			this.uipanelDashboardStatistics.Name = "uipanelDashboardStatistics";
			this.uipanelDashboardStatistics.Size = new System.Drawing.Size(709, 624);
			this.uipanelDashboardStatistics.TabIndex = 4;
			this.uipanelDashboardStatistics.Tag = "";
			this.uipanelDashboardStatistics.Text = "My Statistics";
			// The statistics tab starts hidden, and its Tag is blank while the sidebar panels
			// carry tag strings.
			this.uipanelDashboardStatistics.Visible = false;
			// 
			// uipanelDashboardStatisticsContainer
			// 
			this.uipanelDashboardStatisticsContainer.Controls.Add(this.graphsViewDashboard);
			// The view container at (1, 23), sized 707 × 600, sits inside the 709 × 624 tab,
			// ending at 708 and 623.
			this.uipanelDashboardStatisticsContainer.Location = new System.Drawing.Point(1, 23);
			this.uipanelDashboardStatisticsContainer.Name = "uipanelDashboardStatisticsContainer";
			this.uipanelDashboardStatisticsContainer.Size = new System.Drawing.Size(707, 600);
			this.uipanelDashboardStatisticsContainer.TabIndex = 0;
			// 
			// graphsViewDashboard
			// 
			this.graphsViewDashboard.BackColor = System.Drawing.SystemColors.Window;
			// The graphs view has a default file name set, unlike the help views, which do not set
			// one here.
			this.graphsViewDashboard.DefaultFileName = ".pdf";
			this.graphsViewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphsViewDashboard.DontRefresh = false;
			this.graphsViewDashboard.IsActive = false;
			this.graphsViewDashboard.Location = new System.Drawing.Point(0, 0);
			this.graphsViewDashboard.Name = "graphsViewDashboard";
			// The graphs view starts configured for 13 periods with a monthly period type.
			this.graphsViewDashboard.NumPeriods = 13;
			this.graphsViewDashboard.Office2007ColorScheme = null;
			this.graphsViewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
			// The graphs view holds a back reference to the tab that hosts it, the same tab whose
			// InnerContainer holds the view's container.
			this.graphsViewDashboard.Panel = this.uipanelDashboardStatistics;
			this.graphsViewDashboard.Period = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType.Monthly;
			this.graphsViewDashboard.Size = new System.Drawing.Size(707, 600);
			// Statistics and user start null, so the graphs view has no data until they are
			// assigned after this method.
			this.graphsViewDashboard.Statistics = null;
			this.graphsViewDashboard.TabIndex = 0;
			this.graphsViewDashboard.User = null;
			this.graphsViewDashboard.ViewDataHandler = null;
			this.graphsViewDashboard.ViewDataType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.None;
			this.graphsViewDashboard.ViewName = null;
			// The graphs view is the only one set up here with ViewType Statistics.
			this.graphsViewDashboard.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.Statistics;
			// 
			// uipanelDashboardReports
			// 
			this.uipanelDashboardReports.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardReports.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardReports.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelDashboardReports.BackColor = System.Drawing.SystemColors.Control;
			this.uipanelDashboardReports.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.Minimize;
			this.uipanelDashboardReports.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uipanelDashboardReports.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			// The floating location for this tab differs from the statistics tab's, but its
			// floating size of 800 × 600 is the same.
			this.uipanelDashboardReports.FloatingLocation = new System.Drawing.Point(591, 566);
			this.uipanelDashboardReports.FloatingSize = new System.Drawing.Size(800, 600);
			this.uipanelDashboardReports.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
			this.uipanelDashboardReports.InnerContainer = this.uipanelDashboardReportsContainer;
			this.uipanelDashboardReports.Location = new System.Drawing.Point(0, 19);
			this.uipanelDashboardReports.Name = "uipanelDashboardReports";
			this.uipanelDashboardReports.Size = new System.Drawing.Size(709, 624);
			this.uipanelDashboardReports.TabIndex = 4;
			this.uipanelDashboardReports.Text = "Reports";
			// 
			// uipanelDashboardReportsContainer
			// 
			this.uipanelDashboardReportsContainer.Controls.Add(this.reportsViewDashboard);
			this.uipanelDashboardReportsContainer.Location = new System.Drawing.Point(1, 23);
			this.uipanelDashboardReportsContainer.Name = "uipanelDashboardReportsContainer";
			this.uipanelDashboardReportsContainer.Size = new System.Drawing.Size(707, 600);
			this.uipanelDashboardReportsContainer.TabIndex = 0;
			// 
			// reportsViewDashboard
			// 
			this.reportsViewDashboard.BackColor = System.Drawing.SystemColors.Window;
			this.reportsViewDashboard.DefaultFileName = "";
			this.reportsViewDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportsViewDashboard.DontRefresh = false;
			this.reportsViewDashboard.IsActive = false;
			this.reportsViewDashboard.Location = new System.Drawing.Point(0, 0);
			this.reportsViewDashboard.Name = "reportsViewDashboard";
			this.reportsViewDashboard.Office2007ColorScheme = null;
			this.reportsViewDashboard.Office2007CustomColor = System.Drawing.Color.Empty;
			// The reports view, like the other dashboard views, points back to its hosting tab.
			this.reportsViewDashboard.Panel = this.uipanelDashboardReports;
			this.reportsViewDashboard.Size = new System.Drawing.Size(707, 600);
			this.reportsViewDashboard.TabIndex = 0;
			this.reportsViewDashboard.User = null;
			this.reportsViewDashboard.ViewDataHandler = null;
			// Among the views here, only the reports view sets both a non-None data type (Report)
			// and a ViewName.
			this.reportsViewDashboard.ViewDataType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Report;
			this.reportsViewDashboard.ViewName = "ReportsView";
			// Its ViewType is Reports, which pairs with the Report data type set above.
			this.reportsViewDashboard.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.Reports;
			// 
			// uiPanelHelpAndSupport
			// 
			this.uiPanelHelpAndSupport.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelHelpAndSupport.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelHelpAndSupport.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelHelpAndSupport.BackColor = System.Drawing.SystemColors.Control;
			this.uiPanelHelpAndSupport.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uiPanelHelpAndSupport.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelHelpAndSupport.FloatingLocation = new System.Drawing.Point(277, 435);
			this.uiPanelHelpAndSupport.FloatingSize = new System.Drawing.Size(800, 600);
			this.uiPanelHelpAndSupport.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
			this.uiPanelHelpAndSupport.InnerContainer = this.uiPanelHelpAndSupportContainer;
			this.uiPanelHelpAndSupport.Location = new System.Drawing.Point(0, 19);
			this.uiPanelHelpAndSupport.Name = "uiPanelHelpAndSupport";
			this.uiPanelHelpAndSupport.Size = new System.Drawing.Size(709, 624);
			this.uiPanelHelpAndSupport.TabIndex = 4;
			this.uiPanelHelpAndSupport.Text = "Help & Support";
			// 
			// uiPanelHelpAndSupportContainer
			// 
			this.uiPanelHelpAndSupportContainer.Controls.Add(this.helpAndSupportView1);
			this.uiPanelHelpAndSupportContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelHelpAndSupportContainer.Name = "uiPanelHelpAndSupportContainer";
			this.uiPanelHelpAndSupportContainer.Size = new System.Drawing.Size(707, 600);
			this.uiPanelHelpAndSupportContainer.TabIndex = 0;
			// 
			// helpAndSupportView1
			// 
			this.helpAndSupportView1.BackColor = System.Drawing.SystemColors.Window;
			this.helpAndSupportView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpAndSupportView1.DontRefresh = false;
			this.helpAndSupportView1.IsActive = false;
			this.helpAndSupportView1.Location = new System.Drawing.Point(0, 0);
			this.helpAndSupportView1.Name = "helpAndSupportView1";
			this.helpAndSupportView1.Office2007ColorScheme = null;
			this.helpAndSupportView1.Office2007CustomColor = System.Drawing.Color.Empty;
			// The help view keeps a reference to the tab that hosts it.
			this.helpAndSupportView1.Panel = this.uiPanelHelpAndSupport;
			this.helpAndSupportView1.Size = new System.Drawing.Size(707, 600);
			this.helpAndSupportView1.TabIndex = 0;
			this.helpAndSupportView1.User = null;
			this.helpAndSupportView1.ViewDataHandler = null;
			this.helpAndSupportView1.ViewDataType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.None;
			this.helpAndSupportView1.ViewName = null;
			// The help view and the help search view share the HelpAndSupport view type, and each
			// is placed in its own tab.
			this.helpAndSupportView1.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.HelpAndSupport;
			// Page changes inside the help view reach the form only through this subscription.
			this.helpAndSupportView1.onPageChangeEvent += new Prisanor.RENNENEX.WindowsClient.Views.HelpAndSupportView.PageChangeEvent(this.helpAndSupportView1_onPageChangeEvent);
			// 
			// uipanelHelpSearchView
			// 
			this.uipanelHelpSearchView.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpSearchView.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpSearchView.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpSearchView.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
			this.uipanelHelpSearchView.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpSearchView.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.UseFormatStyle;
			this.uipanelHelpSearchView.InnerContainer = this.uipanelHelpSearchViewContainer;
			this.uipanelHelpSearchView.Location = new System.Drawing.Point(0, 19);
			this.uipanelHelpSearchView.Name = "uipanelHelpSearchView";
			this.uipanelHelpSearchView.Size = new System.Drawing.Size(709, 624);
			this.uipanelHelpSearchView.TabIndex = 4;
			this.uipanelHelpSearchView.Text = "Help Search";
			// 
			// uipanelHelpSearchViewContainer
			// 
			this.uipanelHelpSearchViewContainer.Controls.Add(this.helpSearchView1);
			this.uipanelHelpSearchViewContainer.Location = new System.Drawing.Point(1, 23);
			this.uipanelHelpSearchViewContainer.Name = "uipanelHelpSearchViewContainer";
			this.uipanelHelpSearchViewContainer.Size = new System.Drawing.Size(707, 600);
			this.uipanelHelpSearchViewContainer.TabIndex = 0;
			// 
			// helpSearchView1
			// 
			this.helpSearchView1.BackColor = System.Drawing.SystemColors.Window;
			this.helpSearchView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpSearchView1.DontRefresh = false;
			this.helpSearchView1.IsActive = false;
			this.helpSearchView1.Location = new System.Drawing.Point(0, 0);
			this.helpSearchView1.Name = "helpSearchView1";
			this.helpSearchView1.Office2007ColorScheme = null;
			this.helpSearchView1.Office2007CustomColor = System.Drawing.Color.Empty;
			// The search view's Panel reference points to the search tab, not to the help tab.
			this.helpSearchView1.Panel = this.uipanelHelpSearchView;
			this.helpSearchView1.Size = new System.Drawing.Size(707, 600);
			this.helpSearchView1.TabIndex = 0;
			this.helpSearchView1.User = null;
			this.helpSearchView1.ViewDataHandler = null;
			this.helpSearchView1.ViewDataType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.None;
			this.helpSearchView1.ViewName = null;
			// The search view shares the HelpAndSupport view type with the help view.
			this.helpSearchView1.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.HelpAndSupport;
			// Selecting a page in the search view raises a separate event from the help view's
			// page change, and it has its own handler on the form.
			this.helpSearchView1.onPageSelectEvent += new Prisanor.RENNENEX.WindowsClient.Views.HelpSearchView.PageSelectEvent(this.helpSearchView1_onPageSelectEvent);
			// 
			// uipanelHelpGlossary
			// 
			this.uipanelHelpGlossary.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpGlossary.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpGlossary.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uipanelHelpGlossary.BackColor = System.Drawing.SystemColors.Control;
			this.uipanelHelpGlossary.CaptionStyle = Janus.Windows.UI.Dock.PanelCaptionStyle.Light;
		}
	}
}
