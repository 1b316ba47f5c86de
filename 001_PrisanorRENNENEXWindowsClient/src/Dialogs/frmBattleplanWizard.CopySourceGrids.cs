/*
 * Configures the Janus GridEX grids of the wizard's copy-source panel: the lists of past condition
 * writeups, past battle plans and junior battle plans, and the grids that show the selected
 * writeup's steps and the selected past plan's targets. Each Setup method unbinds its grid, sets
 * its look and behavior, rebuilds its table's columns and makes that table the root. The list
 * grids are then bound to their item lists. The two detail grids are bound later by
 * FillPastCondition and FillPastBattleplan, when a selection in a list changes. Captions come from
 * the localization tables, looked up under the form's name or a shared section.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using Prisanor.RENNENEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmBattleplanWizard : System.Windows.Forms.Form
	{
		#region Copy-source grids
		/// <summary>
		/// Grid of the past condition writeups, with one read-only text column per item.
		/// </summary>
		private void SetupPastConditionsListGrid()
		{
			// The grid stays unbound while its table is rebuilt and is bound again at the end.
			gridPastConditionsList.DataSource = null;

			gridPastConditionsList.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			// Rows are for choosing a writeup only; the list itself cannot be edited.
			gridPastConditionsList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastConditionsList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridPastConditionsList.KeepRowSettings = true;
			gridPastConditionsList.SelectOnExpand = true;
			gridPastConditionsList.ColumnAutoResize = true;
			gridPastConditionsList.GridLines = GridLines.Both;
			gridPastConditionsList.GroupByBoxVisible = false;
			gridPastConditionsList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastConditionsList.FocusStyle = FocusStyle.None;
			gridPastConditionsList.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastConditionsList.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			gridPastConditionsList.TreeLines = true;

			// Clearing first keeps a repeated call from adding the columns twice.
			this.mPastConditionsListTable.Columns.Clear();
			this.mPastConditionsListTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
			this.mPastConditionsListTable.Caption = LocalizationFunctions.GetLocalizedText(langID, this.Name, "PastConditions");
			this.mPastConditionsListTable.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			GridEXColumn colText = new GridEXColumn("Text", ColumnType.Text, EditType.NoEdit);
			// The column caption is looked up in the program-wide language setting, while the
			// table caption above uses langID.
			colText.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, this.Name, "colCondition");
			colText.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colText.AllowSize = true;
			colText.Visible = true;
			colText.AllowSort = true;
			// Four fifths of the width left after 24 pixels; a 424-pixel grid gives (424 - 24) *
			// 0.8 = 320.
			colText.Width = (int)((gridPastConditionsList.Width - 24) * 0.8);
			colText.BoundMode = ColumnBoundMode.Bound;
			colText.CellStyle.LineAlignment = TextAlignment.Near;
			colText.Selectable = false;

			this.mPastConditionsListTable.Columns.Add(colText);

			//Final settings
			gridPastConditionsList.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
			gridPastConditionsList.EnterKeyBehavior = EnterKeyBehavior.None;
			// The table becomes root before the data source is set, so binding is the last step
			// and the columns are already in place.
			gridPastConditionsList.RootTable = mPastConditionsListTable;
			gridPastConditionsList.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastConditionsList.DataSource = muiPastConditionsList;
		}

		/// <summary>
		/// Shows the selected writeup's steps, captioned with the writeup's name, or left blank
		/// when no writeup is selected.
		/// </summary>
		private void FillPastCondition()
		{
			// The binding happens here rather than in SetupPastConditionGrid; the list's selection
			// handler calls this after loading the steps.
			gridPastCondition.DataSource = muiSelectedPastCondition;
			if (muiSelectedPastCondition.Writeup != null)
				gridPastCondition.RootTable.Caption = muiSelectedPastCondition.Writeup.Name;
			else
				gridPastCondition.RootTable.Caption = "";
		}

		/// <summary>
		/// Editable grid of the selected writeup's steps. Each record shows its step in bold above
		/// an editable multi-line action, and records are grouped by LocalizedName.
		/// </summary>
		private void SetupPastConditionGrid()
		{
			gridPastCondition.DataSource = null;

			gridPastCondition.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			// Editing is on so that actions can be changed; only the Action column has an editor.
			gridPastCondition.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastCondition.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridPastCondition.KeepRowSettings = true;
			gridPastCondition.SelectOnExpand = true;
			gridPastCondition.ColumnAutoResize = true;
			gridPastCondition.GridLines = GridLines.Both;
			gridPastCondition.GroupByBoxVisible = false;
			gridPastCondition.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastCondition.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastCondition.FocusStyle = FocusStyle.None;
			gridPastCondition.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			gridPastCondition.TreeLines = true;

			this.mSelectedPastConditionTable.Columns.Clear();
			this.mSelectedPastConditionTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.True;
			this.mSelectedPastConditionTable.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			// A hidden column that supplies the grouping value, so records sit under one group row
			// per distinct LocalizedName.
			GridEXColumn colGroup = new GridEXColumn("LocalizedName", ColumnType.Text, EditType.NoEdit);
			colGroup.Caption = "";
			colGroup.AllowSize = false;
			colGroup.Visible = false;
			colGroup.Selectable = false;
			colGroup.AllowSort = false;
			colGroup.GroupRowStyle.TextAlignment = TextAlignment.Center;
			colGroup.BoundMode = ColumnBoundMode.Bound;
			colGroup.WordWrap = true;
			colGroup.MinLines = 1;
			colGroup.MaxLines = 5;
			this.mSelectedPastConditionTable.Columns.Add(colGroup);
				
			GridEXColumn colSteps = new GridEXColumn("Step", ColumnType.Text, EditType.NoEdit);
			colSteps.Caption = LocalizationFunctions.GetLocalizedText(langID, "Condition", "colStep");
			colSteps.AllowSize = true;
			colSteps.Visible = true;
			colSteps.BoundMode = ColumnBoundMode.Bound;
			colSteps.WordWrap = true;
			colSteps.MinLines = 1;
			colSteps.MaxLines = 10;
			colSteps.CellStyle.FontBold = TriState.True;
			
			this.mSelectedPastConditionTable.Columns.Add(colSteps);

			GridEXColumn colAction = new GridEXColumn("Action", ColumnType.Text, EditType.MultiLine);
			colAction.Caption = LocalizationFunctions.GetLocalizedText(langID, "Condition", "colMyActions");
			colAction.AllowDrag = true;
			colAction.AllowSize = true;
			colAction.ColumnType = ColumnType.Text;
			// The edit button shows only on the focused cell.
			colAction.EditButtonDisplayMode = CellButtonDisplayMode.FocusButtonOnly;
			colAction.Visible = true;
			colAction.Selectable = true;
			colAction.BoundMode = ColumnBoundMode.Bound;
			colAction.AllowSort = false;
			// Leaves 65 pixels of the grid's width unused by the column.
			colAction.Width = gridPastCondition.Width - 65;
			colAction.WordWrap = true;
			// A cell shows between 3 and 50 lines of wrapped text.
			colAction.MinLines = 3;
			colAction.MaxLines = 50;
			colAction.LineAlignment = TextAlignment.Near;
			colAction.EditTarget = EditTarget.Editor;

			this.mSelectedPastConditionTable.Columns.Add(colAction);

			//Final settings
			gridPastCondition.EnterKeyBehavior = EnterKeyBehavior.TabToNextCell;
			gridPastCondition.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
			gridPastCondition.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastCondition.RootTable = mSelectedPastConditionTable;
			// One level only, so records have no child tables.
			gridPastCondition.RootTable.HierarchicalMode = HierarchicalMode.SingleLevel;
			gridPastCondition.RootTable.SelfReferencingSettings.AutoSizeColumnOnExpand = false;
			gridPastCondition.TreeLines = false;
			gridPastCondition.ExpandableGroups = Janus.Windows.GridEX.InheritableBoolean.True;
			
			// Groups start collapsed, and the user expands one to see its steps.
			gridPastCondition.RootTable.GroupMode = GroupMode.Collapsed;
			GridEXGroup group1 = gridPastCondition.RootTable.Groups.Add(colGroup);
			group1.GroupPrefix = "";
			group1.HeaderCaption = "";
			// Grouped by exact value, giving one group per distinct LocalizedName.
			group1.GroupInterval = GroupInterval.Value;

			// The column set stacks Step at row 0 and Action at row 1 in a single column, so each
			// record reads as a step with its action below it. The set is as wide as Action: the
			// grid width minus 65.
			GridEXColumnSet cellLayout = new GridEXColumnSet();
			gridPastCondition.RootTable.ColumnSets.Add(cellLayout);
			cellLayout.Add(colSteps, 0, 0, 1, 1);
			cellLayout.Add(colAction, 1, 0, 1, 1);
			cellLayout.Visible = true;
			cellLayout.Caption = "";
			cellLayout.ColumnCount = 1;
			cellLayout.SetColumnWidth(0, gridPastCondition.Width - 65);
			// Row heights follow the wrapped text of their cells, within the MinLines and MaxLines
			// set above.
			gridPastCondition.RootTable.CellLayoutMode = CellLayoutMode.AutoSizeHeights;
			gridPastCondition.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
		}

		/// <summary>
		/// Grid of the past battle plans filled by FillPastLists, one item per plan, with two
		/// read-only text columns.
		/// </summary>
		private void SetupPastBattleplansListGrid()
		{
			gridPastBattleplansList.DataSource = null;

			gridPastBattleplansList.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			// Editing is on here, unlike in the condition list, though both columns are NoEdit.
			gridPastBattleplansList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastBattleplansList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridPastBattleplansList.KeepRowSettings = true;
			gridPastBattleplansList.SelectOnExpand = true;
			gridPastBattleplansList.ColumnAutoResize = true;
			gridPastBattleplansList.GridLines = GridLines.Both;
			gridPastBattleplansList.GroupByBoxVisible = false;
			gridPastBattleplansList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastBattleplansList.FocusStyle = FocusStyle.None;
			gridPastBattleplansList.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastBattleplansList.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			gridPastBattleplansList.TreeLines = true;

			this.mPastBattleplansListTable.Columns.Clear();
			this.mPastBattleplansListTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
			this.mPastBattleplansListTable.Caption = LocalizationFunctions.GetLocalizedText(langID, this.Name, "PastBattleplans");
			this.mPastBattleplansListTable.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			GridEXColumn colText = new GridEXColumn("Text", ColumnType.Text, EditType.NoEdit);
			colText.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, Name, "colBattleplan");
			colText.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colText.AllowSize = true;
			colText.Visible = true;
			colText.AllowSort = true;
			colText.Width = (int)((gridPastBattleplansList.Width - 24) * 0.8);
			colText.BoundMode = ColumnBoundMode.Bound;
			colText.CellStyle.LineAlignment = TextAlignment.Near;
			colText.Selectable = false;

			this.mPastBattleplansListTable.Columns.Add(colText);

			GridEXColumn colColumn2 = new GridEXColumn("Column2Text", ColumnType.Text, EditType.NoEdit);
			colColumn2.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, Name, "colColumn2");
			// The column hides while the grid is grouped by it.
			colColumn2.HideWhenGrouped = InheritableBoolean.True;
			colColumn2.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colColumn2.AllowSize = true;
			colColumn2.Visible = true;
			colColumn2.AllowSort = true;
			colColumn2.BoundMode = ColumnBoundMode.Bound;
			colColumn2.CellStyle.LineAlignment = TextAlignment.Near;
			// Group rows for an empty value show no text.
			colColumn2.GroupEmptyString = "";
			colColumn2.Selectable = false;

			this.mPastBattleplansListTable.Columns.Add(colColumn2);

			//Final settings
			gridPastBattleplansList.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
			gridPastBattleplansList.EnterKeyBehavior = EnterKeyBehavior.None;
			gridPastBattleplansList.RootTable = mPastBattleplansListTable;
			gridPastBattleplansList.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastBattleplansList.DataSource = muiPastBattleplansList;
		}

		/// <summary>
		/// Editable grid of the selected past plan's targets, grouped by Section, with a number,
		/// the target text and a status check box. Edits made here are saved by
		/// uiSavePastBPChanges_Click.
		/// </summary>
		private void SetupPastBattleplanGrid()
		{
			gridPastBattleplan.DataSource = null;

			gridPastBattleplan.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			gridPastBattleplan.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastBattleplan.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridPastBattleplan.KeepRowSettings = true;
			gridPastBattleplan.SelectOnExpand = true;
			gridPastBattleplan.ColumnAutoResize = true;
			gridPastBattleplan.GridLines = GridLines.Both;
			gridPastBattleplan.GroupByBoxVisible = false;
			gridPastBattleplan.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			gridPastBattleplan.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastBattleplan.FocusStyle = FocusStyle.None;
			gridPastBattleplan.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			gridPastBattleplan.TreeLines = true;

			this.mSelectedPastBattleplanTable.Columns.Clear();
			this.mSelectedPastBattleplanTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.True;
			this.mSelectedPastBattleplanTable.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			
			GridEXColumn colGroup = new GridEXColumn("Section", ColumnType.Text, EditType.NoEdit);
			colGroup.Caption = LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "colSection");
			colGroup.AllowSize = true;
			colGroup.Visible = true;
			// Once the grid groups by Section, the column hides and the section shows only as the
			// group row.
			colGroup.HideWhenGrouped = InheritableBoolean.True;
			colGroup.BoundMode = ColumnBoundMode.Bound;
			colGroup.WordWrap = true;
			colGroup.MinLines = 1;
			colGroup.MaxLines = 10;
			colGroup.CellStyle.FontBold = TriState.True;
			
			this.mSelectedPastBattleplanTable.Columns.Add(colGroup);

			// A multi-line editable text column only 20 pixels wide.
			GridEXColumn colTargetNumber = new GridEXColumn("TargetNumber", ColumnType.Text, EditType.MultiLine);
			colTargetNumber.Caption = LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "colTargetNumber");
			colTargetNumber.AllowDrag = true;
			colTargetNumber.AllowSize = true;
			colTargetNumber.ColumnType = ColumnType.Text;
			colTargetNumber.EditButtonDisplayMode = CellButtonDisplayMode.FocusButtonOnly;
			colTargetNumber.Visible = true;
			colTargetNumber.Selectable = true;
			colTargetNumber.BoundMode = ColumnBoundMode.Bound;
			colTargetNumber.AllowSort = false;
			colTargetNumber.Width = 20;
			colTargetNumber.WordWrap = true;
			colTargetNumber.MinLines = 3;
			colTargetNumber.MaxLines = 50;
			colTargetNumber.LineAlignment = TextAlignment.Near;
			colTargetNumber.EditTarget = EditTarget.Editor;

			this.mSelectedPastBattleplanTable.Columns.Add(colTargetNumber);

			GridEXColumn colTarget = new GridEXColumn("Target", ColumnType.Text, EditType.MultiLine);
			colTarget.Caption = LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "colTarget");
			colTarget.AllowDrag = true;
			colTarget.AllowSize = true;
			colTarget.ColumnType = ColumnType.Text;
			colTarget.EditButtonDisplayMode = CellButtonDisplayMode.FocusButtonOnly;
			colTarget.Visible = true;
			colTarget.Selectable = true;
			colTarget.BoundMode = ColumnBoundMode.Bound;
			colTarget.AllowSort = false;
			// Target takes the grid width minus 40.
			colTarget.Width = gridPastBattleplan.Width - 40;
			colTarget.WordWrap = true;
			colTarget.MinLines = 3;
			colTarget.MaxLines = 50;
			colTarget.LineAlignment = TextAlignment.Near;
			colTarget.EditTarget = EditTarget.Editor;

			this.mSelectedPastBattleplanTable.Columns.Add(colTarget);

			// Bound to a bool and shown as a centered check box with a shared localized tooltip.
			GridEXColumn colStatus = new GridEXColumn("Status", ColumnType.Bool, EditType.CheckBox);
			colStatus.Caption = LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "colStatus");
			colStatus.AllowSize = true;
			colStatus.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colStatus.Selectable = true;
			colStatus.Visible = true;
			colStatus.BoundMode = ColumnBoundMode.Bound;
			colStatus.AllowSort = false;
			colStatus.Width = 20;
			colStatus.CheckBoxAlignment = CheckBoxAlignment.MiddleCenter;
			colStatus.CellToolTipText = LocalizationFunctions.GetLocalizedText(langID, "Common", "ConditionStatus.Tooltip");

			this.mSelectedPastBattleplanTable.Columns.Add(colStatus);

			//Final settings
			gridPastBattleplan.EnterKeyBehavior = EnterKeyBehavior.TabToNextCell;
			gridPastBattleplan.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
			gridPastBattleplan.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridPastBattleplan.RootTable = mSelectedPastBattleplanTable;
			gridPastBattleplan.TreeLines = false;
			gridPastBattleplan.ExpandableGroups = Janus.Windows.GridEX.InheritableBoolean.True;
			
			// Groups start collapsed, one per exact Section value, with no prefix or header text.
			gridPastBattleplan.RootTable.GroupMode = GroupMode.Collapsed;
			GridEXGroup group1 = gridPastBattleplan.RootTable.Groups.Add(colGroup);
			group1.GroupPrefix = "";
			group1.HeaderCaption = "";
			group1.GroupInterval = GroupInterval.Value;

			gridPastBattleplan.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;

		}

		/// <summary>
		/// Binds and refreshes the selected past plan's targets. The caption is the plan's BPName,
		/// or blank when no plan is selected.
		/// </summary>
		private void FillPastBattleplan()
		{
			gridPastBattleplan.DataSource = muiSelectedPastBattleplan;
			muiSelectedPastBattleplan.RefreshListInGrid();
			if (muiSelectedPastBattleplan.BattlePlan != null)
				gridPastBattleplan.RootTable.Caption = muiSelectedPastBattleplan.BPName;
			else
				gridPastBattleplan.RootTable.Caption = "";
		}

		/// <summary>
		/// Grid of the junior plans loaded by FillPastLists, with three read-only columns:
		/// Category, Text and Column2Text.
		/// </summary>
		private void SetupJuniorBattleplansListGrid()
		{
			gridJuniorBPList.DataSource = null;

			gridJuniorBPList.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			gridJuniorBPList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridJuniorBPList.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridJuniorBPList.KeepRowSettings = true;
			gridJuniorBPList.SelectOnExpand = true;
			// The grid-wide auto-size mode; colTitle overrides it with AllCellsAndHeader.
			gridJuniorBPList.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
			gridJuniorBPList.ColumnAutoResize = true;
			gridJuniorBPList.GridLines = GridLines.Both;
			gridJuniorBPList.GroupByBoxVisible = false;
			gridJuniorBPList.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			gridJuniorBPList.FocusStyle = FocusStyle.None;
			gridJuniorBPList.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridJuniorBPList.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			gridJuniorBPList.TreeLines = true;

			this.mJuniorBPListTable.Columns.Clear();
			this.mJuniorBPListTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
			this.mJuniorBPListTable.Caption = LocalizationFunctions.GetLocalizedText(langID, this.Name, "JuniorBattleplans");
			this.mJuniorBPListTable.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			GridEXColumn colTitle = new GridEXColumn("Category", ColumnType.Text, EditType.NoEdit);
			colTitle.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, this.Name, "colPostTitle");
			colTitle.AutoSizeMode = ColumnAutoSizeMode.AllCellsAndHeader;
			colTitle.AllowSize = true;
			colTitle.Visible = true;
			colTitle.AllowSort = true;
			// The three columns share the width left after 24 pixels in shares of 30, 50 and 20
			// percent; a 524-pixel grid gives 150, 250 and 100.
			colTitle.Width = (int)((gridJuniorBPList.Width - 24) * 0.3);
			colTitle.BoundMode = ColumnBoundMode.Bound;
			colTitle.CellStyle.LineAlignment = TextAlignment.Near;
			colTitle.Selectable = false;

			this.mJuniorBPListTable.Columns.Add(colTitle);

			GridEXColumn colText = new GridEXColumn("Text", ColumnType.Text, EditType.NoEdit);
			colText.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, this.Name, "colBattleplan");
			colText.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colText.AllowSize = true;
			colText.Visible = true;
			colText.AllowSort = true;
			colText.Width = (int)((gridJuniorBPList.Width - 24) * 0.5);
			colText.BoundMode = ColumnBoundMode.Bound;
			colText.CellStyle.LineAlignment = TextAlignment.Near;
			colText.Selectable = false;

			this.mJuniorBPListTable.Columns.Add(colText);

			GridEXColumn colColumn2 = new GridEXColumn("Column2Text", ColumnType.Text, EditType.NoEdit);
			colColumn2.Caption = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, this.Name, "colColumn2");
			colColumn2.HideWhenGrouped = InheritableBoolean.True;
			colColumn2.AutoSizeMode = ColumnAutoSizeMode.DataWidth;
			colColumn2.AllowSize = true;
			colColumn2.Visible = true;
			colColumn2.AllowSort = true;
			colColumn2.Width = (int)((gridJuniorBPList.Width - 24) * 0.2);
			colColumn2.BoundMode = ColumnBoundMode.Bound;
			colColumn2.CellStyle.LineAlignment = TextAlignment.Near;
			colColumn2.GroupEmptyString = "";
			colColumn2.Selectable = false;

			this.mJuniorBPListTable.Columns.Add(colColumn2);

			//Final settings
			gridJuniorBPList.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
			gridJuniorBPList.EnterKeyBehavior = EnterKeyBehavior.None;
			// Root table first and data source last, as in the other list grids.
			gridJuniorBPList.RootTable = mJuniorBPListTable;
			gridJuniorBPList.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridJuniorBPList.DataSource = muiJuniorBPList;
		}

		#endregion
	}
}
