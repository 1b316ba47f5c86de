/*
 * Runs the battle plan wizard's two pages and its side panel. On page 0 the user picks a post from
 * gridPostList. Next finds the matching Post, loads past conditions, past plans and junior plans
 * into the copy-source lists, and shows page 1, where the new plan's targets are edited in
 * gridNewBattleplan. Every target edit, including copies from a selected source, goes through
 * EditTargets, which refreshes the grid and selects a row. Spell checking walks the name and then
 * each target through spellChecking1, tracking its place in mSpellCheckMode and
 * mLastBPTargetSpellCheck. Finish closes with OK only after the plan is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmBattleplanWizard
	{
		/// <summary>
		/// Which text the spell check is on: the plan's name, or a target.
		/// </summary>
		private enum SpellCheckMode { Name = 0, Targets }

		#region pages
		/// <summary>
		/// Shows page 0 or page 1 by closing the other page's panels; the copy-source group shows
		/// only with page 1.
		/// </summary>
		private void DisplayPage(int page)
		{
			mCurrentPage = page;
			uiPanelPage1.Closed = page != 0;
			uiPanelPage2.Closed = page != 1;
			uiPanelPastGroup.Closed = page != 1;
			// An auto-hidden panel keeps its width; otherwise the width is reset to PastGroupWidth
			// on every call.
			if (!uiPanelPastGroup.AutoHide) uiPanelPastGroup.Width = PastGroupWidth;
			// With a preselected plan, Back stays disabled, so the post cannot be chosen again.
			uiBack.Enabled = page == 1 && !mboolPreselectedBP;
			uiNext.Enabled = page == 0;
			uiFinish.Enabled = page == 1;
			myCalendarPeriod.Language = langID;
			lblBPDate.Text = LocalizationFunctions.GetLocalizedText(langID, "BattleplanWizard", "lblBPDate");
			// The instruction key carries the page number: "Instructions0" or "Instructions1".
			lblInstructions.Text = LocalizationFunctions.GetLocalizedText(langID, "BattleplanWizard", "Instructions" + page);
			PerformLayout();
		}

		/// <summary>
		/// A preselected plan's period and ending date fill the controls before base.OnLoad raises
		/// Load.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			BattlePlan plan = muiNewBattleplan.BattlePlan;
			if (mboolPreselectedBP && plan != null)
			{
				uiRadioDailyBP.Checked = plan.Period == StatPeriodType.Daily;
				uiRadioWeeklyBP.Checked = !uiRadioDailyBP.Checked;
				myCalendarPeriod.Value = plan.EndingDate;
			}
			base.OnLoad(e);
		}

		private void uiNext_Click(object sender, EventArgs e)
		{
			object row = gridPostList.CurrentRow == null ? null : gridPostList.CurrentRow.DataRow;
			// Next acts only on page 0 and only with a post row selected.
			if (mCurrentPage != 0 || row == null) return;
			// The title is read by property name, so any bound row type with a Title property
			// works.
			string title = Convert.ToString(TypeDescriptor.GetProperties(row)["Title"].GetValue(row));
			Posts posts = new Posts();
			posts.myDataProvider = mUser.myDataProvider;
			posts.GetByCompanyEmployee(mUser, mCompany, mEmployee);
			mPost = null;
			// The first post whose title matches is taken; mPost stays null if none matches.
			foreach (Post post in posts)
				if (mPost == null && post.Title == title) mPost = post;
			// The lists are filled before page 1 appears, so the copy sources belong to the chosen
			// post.
			FillPastLists();
			DisplayPage(1);
		}

		private void uiBack_Click(object sender, EventArgs e)
		{
			DisplayPage(0);
		}

		private void uiCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void uiFinish_Click(object sender, EventArgs e)
		{
			// The dialog stays open when the name is empty or saving fails.
			if (!SaveBattleplan()) return;
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>Saves the plan being written; false when it has no name.</summary>
		private bool SaveBattleplan()
		{
			// A blank or whitespace-only name is refused.
			if (editUsersNameForBattleplan.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, LocalizationFunctions.GetLocalizedText(langID, "BattleplanWizard", "NameRequired"), this.Text);
				editUsersNameForBattleplan.Focus();
				return false;
			}
			try
			{
				muiNewBattleplan.BuildBattlePlanXML();
				BattlePlan plan = muiNewBattleplan.BattlePlan;
				plan.Name = editUsersNameForBattleplan.Text.Trim();
				plan.Period = uiRadioDailyBP.Checked ? StatPeriodType.Daily : StatPeriodType.Weekly;
				plan.EndingDate = myCalendarPeriod.Value;
				plan.ParentPost = mPost;
				// A parent employee already on the plan is kept; otherwise the wizard's employee
				// is used.
				if (plan.ParentEmployee == null) plan.ParentEmployee = mEmployee;
				plan.Save(mUser);
				return true;
			}
			catch (Exception ex)
			{
				// Any failure while building or saving is shown to the user and reported as false.
				ExceptionDialog(ex);
				return false;
			}
		}

		private void FillPastLists()
		{
			// Each past list covers from 365 days before today to 30 days after it.
			mPastConditions.Load(mUser, mPost, DateTime.Today.AddDays(-365), DateTime.Today.AddDays(30));
			muiPastConditionsList.ClearList();
			foreach (ConditionWriteup cond in mPastConditions)
				muiPastConditionsList.Add(new UIListBoxItem(muiPastConditionsList, mUser, cond.Name, cond, false));
			mPastBattleplans.Load(mUser, mPost, DateTime.Today.AddDays(-365), DateTime.Today.AddDays(30));
			muiPastBattleplansList.ClearList();
			foreach (BattlePlan bp in mPastBattleplans)
				muiPastBattleplansList.Add(new UIListBoxItem(muiPastBattleplansList, mUser, bp.Name, "", PeriodText(bp), bp, false));
			mJuniorBPs.LoadMostRecentJuniorBPs(mUser, mCompany, mPost);
			muiJuniorBPList.ClearList();
			foreach (BattlePlan bp in mJuniorBPs)
				muiJuniorBPList.Add(new UIListBoxItem(muiJuniorBPList, mUser, bp.Name, bp.ParentPost.Title, PeriodText(bp), bp, false));
		}

		private string PeriodText(BattlePlan bp)
		{
			// The localized text for a key such as "Period.Weekly", followed by the ending date in
			// short form.
			return LocalizationFunctions.GetLocalizedText(langID, "Common", "Period." + bp.Period.ToString()) + " " + bp.EndingDate.ToShortDateString();
		}

		private void uiRadioBP_CheckedChanged(object sender, EventArgs e)
		{
			myCalendarPeriod.Period = uiRadioDailyBP.Checked ? StatPeriodType.Daily : StatPeriodType.Weekly;
		}

		private void uiHelp_Click(object sender, EventArgs e)
		{
			Program.HelpDisplay.ShowHelp("BattlePlanWizard.htm");
		}

		private void linkWritingBattleplans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Program.HelpDisplay.ShowHelp("BattlePlansHelp.htm");
		}

		private void uiBattleplanSettings_Click(object sender, EventArgs e)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripMenuItem item = new ToolStripMenuItem(LocalizationFunctions.GetLocalizedText(langID, "BattleplanWizard", "AutoHidePanels"));
			item.Checked = uiPanelPastGroup.AutoHide;
			// DisplayPage runs again so the panel width rule is reapplied after the toggle.
			item.Click += (s, a) => { uiPanelPastGroup.AutoHide = !item.Checked; DisplayPage(mCurrentPage); };
			menu.Items.Add(item);
			menu.Show(uiBattleplanSettings, 0, uiBattleplanSettings.Height);
		}
		#endregion

		#region targets grid
		private void SetupNewBattleplanGrid()
		{
			SetupTargetsGrid(gridNewBattleplan, mNewBattleplanTable);
		}

		private void SetupJuniorBattleplanGrid()
		{
			SetupTargetsGrid(gridJuniorBP, mSelectedJuniorBPTable);
			// The same columns as the new plan's grid, but read-only.
			gridJuniorBP.AllowEdit = InheritableBoolean.False;
		}

		/// <summary>Section, number, target and status columns, as the past plan's grid has them.</summary>
		private void SetupTargetsGrid(GridEX grid, GridEXTable table)
		{
			grid.DataSource = null;
			grid.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			grid.AllowEdit = InheritableBoolean.True;
			grid.ColumnAutoResize = false;
			grid.GroupByBoxVisible = false;
			grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
			table.Columns.Clear();
			string[] members = { "Section", "TargetNumber", "Target", "Status" };
			// Section, number and status take 225 pixels; Target gets the width minus 265, for
			// example 535 on an 800-pixel grid.
			int[] widths = { 140, 35, grid.Width - 265, 50 };
			for (int i = 0; i < members.Length; i++)
			{
				// Status is a check box, Target is multi-line editable text, and Section and the
				// number are read-only.
				GridEXColumn col = new GridEXColumn(members[i], i == 3 ? ColumnType.Bool : ColumnType.Text, i == 3 ? EditType.CheckBox : i == 2 ? EditType.MultiLine : EditType.NoEdit);
				col.Caption = LocalizationFunctions.GetLocalizedText(langID, "BattlePlans", "col" + members[i]);
				col.Width = widths[i];
				col.WordWrap = i == 2;
				table.Columns.Add(col);
			}
			grid.RootTable = table;
			grid.RowHeaders = InheritableBoolean.False;
		}

		private static UIBPTarget SelectedTarget(GridEX grid)
		{
			return grid.CurrentRow == null ? null : grid.CurrentRow.DataRow as UIBPTarget;
		}

		private void gridNewBattleplan_SelectionChanged(object sender, EventArgs e)
		{
			UIBPTarget target = SelectedTarget(gridNewBattleplan);
			uiRemoveTarget.Enabled = uiInsertTargetAbove.Enabled = uiInsertTargetBelow.Enabled = target != null;
			uiMoveTargetUp.Enabled = uiMoveTargetDown.Enabled = lblSectionName.Enabled = editBoxSectionName.Enabled = target != null;
			// The shown name drops the first three characters of Section. The value is kept so the
			// Leave handler can tell whether the user changed it.
			mLastSectionText = target == null ? "" : target.Section.Substring(3);
			editBoxSectionName.Text = mLastSectionText;
		}

		private void editBoxSectionName_Leave(object sender, EventArgs e)
		{
			// Nothing is renamed when the box is disabled or its text is unchanged.
			if (!editBoxSectionName.Enabled || editBoxSectionName.Text == mLastSectionText) return;
			int row = gridNewBattleplan.Row;
			EditTargets(() => muiNewBattleplan.ChangeSectionName(mLastSectionText, editBoxSectionName.Text));
			// The row is restored after the rename refreshes the grid.
			gridNewBattleplan.Row = row;
		}

		/// <summary>Runs an edit of the new plan, refreshes the grid and selects the row the edit returns.</summary>
		private void EditTargets(Func<int> edit)
		{
			try
			{
				int row = edit();
				muiNewBattleplan.RefreshListInGrid();
				if (row >= 0) gridNewBattleplan.Row = row;
			}
			catch (Exception ex)
			{
				ExceptionDialog(ex);
			}
		}

		private void EditTargets(Action edit)
		{
			EditTargets(() => { edit(); return -1; });
		}

		private void uiInsertSection_Click(object sender, EventArgs e)
		{
			UIBPTarget target = SelectedTarget(gridNewBattleplan);
			// With no target selected, an empty section name is passed.
			EditTargets(() => muiNewBattleplan.InsertSection(target == null ? "" : target.Section));
		}

		private void uiInsertTargetAbove_Click(object sender, EventArgs e)
		{
			EditTargets(() => muiNewBattleplan.InsertTargetAbove(SelectedTarget(gridNewBattleplan)));
		}

		private void uiInsertTargetBelow_Click(object sender, EventArgs e)
		{
			EditTargets(() => muiNewBattleplan.InsertTargetBelow(SelectedTarget(gridNewBattleplan)));
		}

		private void uiRemoveTarget_Click(object sender, EventArgs e)
		{
			int row = gridNewBattleplan.Row;
			// After a delete the same row stays selected unless it was the last one: deleting row
			// 4 of 5 selects row 3. An emptied plan gives -1, so no row is selected.
			EditTargets(() => { muiNewBattleplan.DeleteTarget(SelectedTarget(gridNewBattleplan)); return Math.Min(row, muiNewBattleplan.Count - 1); });
		}

		private void uiMoveTargetUp_Click(object sender, EventArgs e)
		{
			int row = gridNewBattleplan.Row;
			// The selection follows the moved target and never goes above row 0.
			EditTargets(() => { muiNewBattleplan.MoveTargetUp(SelectedTarget(gridNewBattleplan)); return Math.Max(row - 1, 0); });
		}

		private void uiMoveTargetDown_Click(object sender, EventArgs e)
		{
			int row = gridNewBattleplan.Row;
			// The selection follows the moved target and never goes past the last row.
			EditTargets(() => { muiNewBattleplan.MoveTargetDown(SelectedTarget(gridNewBattleplan)); return Math.Min(row + 1, muiNewBattleplan.Count - 1); });
		}
		#endregion

		#region copy sources
		private static object SelectedObject(GridEX list)
		{
			UIListBoxItem item = list.CurrentRow == null ? null : list.CurrentRow.DataRow as UIListBoxItem;
			return item == null ? null : item.Object;
		}

		/// <summary>Adds a section of the targets after the last one of the new plan.</summary>
		private void CopySection(string sectionName, List<string> targets)
		{
			// An empty list adds nothing, not even a section.
			if (targets.Count == 0) return;
			EditTargets(() =>
			{
				// The new section goes after the last target's section, or uses "" when the plan
				// is empty; the index of its first target comes back.
				int index = muiNewBattleplan.InsertSection(muiNewBattleplan.Count > 0 ? muiNewBattleplan[muiNewBattleplan.Count - 1].Section : "", sectionName);
				for (int i = 0; i < targets.Count; i++)
				{
					// Each further target goes below the previous one, keeping the source order.
					if (i > 0) index = muiNewBattleplan.InsertTargetBelow(muiNewBattleplan[index]);
					muiNewBattleplan[index].Target = targets[i];
				}
				muiNewBattleplan.BuildBattlePlanXML();
				// The last copied target ends up selected.
				return index;
			});
		}

		/// <summary>Puts the text in the selected target when that is empty, else in a new target below it.</summary>
		private void CopyTarget(UIBPTarget source)
		{
			UIBPTarget target = SelectedTarget(gridNewBattleplan);
			if (source == null) return;
			// With nothing selected in the new plan, the text goes into a new section named after
			// the source's section.
			if (target == null) { CopySection(source.Section.Substring(3), new List<string> { source.Target }); return; }
			EditTargets(() =>
			{
				int index = target.Target.Length == 0 ? ((IList)muiNewBattleplan).IndexOf(target) : muiNewBattleplan.InsertTargetBelow(target);
				muiNewBattleplan[index].Target = source.Target;
				muiNewBattleplan.BuildBattlePlanXML();
				return index;
			});
		}

		private void CopySectionOf(GridEX grid, UIBPTargets targets)
		{
			UIBPTarget selected = SelectedTarget(grid);
			if (selected == null) return;
			List<string> texts = new List<string>();
			foreach (UIBPTarget t in targets)
				if (t.Section == selected.Section) texts.Add(t.Target);
			CopySection(selected.Section.Substring(3), texts);
		}

		private void gridPastConditionsList_SelectionChanged(object sender, EventArgs e)
		{
			ConditionWriteup cond = SelectedObject(gridPastConditionsList) as ConditionWriteup;
			// The previous writeup's steps are cleared even when no writeup is selected, which
			// leaves the grid empty.
			muiSelectedPastCondition.Clear();
			muiSelectedPastCondition.Writeup = cond;
			if (cond != null)
				frmConditionWizard.LoadSteps(muiSelectedPastCondition, langID);
			FillPastCondition();
		}

		private void uiCopyCondition_Click(object sender, EventArgs e)
		{
			if (muiSelectedPastCondition.Writeup == null) return;
			List<string> texts = new List<string>();
			foreach (UIConditionStep step in muiSelectedPastCondition)
				texts.Add(step.Action.Length > 0 ? step.Action : step.Step);
			CopySection(muiSelectedPastCondition.Writeup.Name, texts);
		}

		private void gridPastBattleplansList_SelectionChanged(object sender, EventArgs e)
		{
			muiSelectedPastBattleplan.BattlePlan = SelectedObject(gridPastBattleplansList) as BattlePlan;
			FillPastBattleplan();
		}

		private void uiCopyBPSection_Click(object sender, EventArgs e)
		{
			CopySectionOf(gridPastBattleplan, muiSelectedPastBattleplan);
		}

		private void uiCopyBPTarget_Click(object sender, EventArgs e)
		{
			CopyTarget(SelectedTarget(gridPastBattleplan));
		}

		private void uiSavePastBPChanges_Click(object sender, EventArgs e)
		{
			if (muiSelectedPastBattleplan.BattlePlan == null) return;
			try
			{
				muiSelectedPastBattleplan.BuildBattlePlanXML();
				muiSelectedPastBattleplan.BattlePlan.Save(mUser);
				// The change flag is cleared only when the save succeeds.
				mPastBPChanged = false;
			}
			catch (Exception ex)
			{
				ExceptionDialog(ex);
			}
		}

		private void gridJuniorBPList_SelectionChanged(object sender, EventArgs e)
		{
			muiSelectedJuniorBP.BattlePlan = SelectedObject(gridJuniorBPList) as BattlePlan;
			gridJuniorBP.DataSource = muiSelectedJuniorBP;
			muiSelectedJuniorBP.RefreshListInGrid();
		}

		private void uiCopyJuniorBPSection_Click(object sender, EventArgs e)
		{
			CopySectionOf(gridJuniorBP, muiSelectedJuniorBP);
		}

		private void uiCopyJuniorBPTarget_Click(object sender, EventArgs e)
		{
			CopyTarget(SelectedTarget(gridJuniorBP));
		}
		#endregion

		#region spell check, print
		private void uiSpellCheck_Click(object sender, EventArgs e)
		{
			uiPanelPastGroup.SelectedPanel = uiPanelSpellCheck;
			mSpellCheckMode = SpellCheckMode.Name;
			// Starts with the name, then target 0.
			mLastBPTargetSpellCheck = 0;
			SpellCheckNext(false);
		}

		/// <summary>Checks the name, then each target, until one has an unknown word.</summary>
		private void SpellCheckNext(bool advance)
		{
			// The first pass checks the current text, and each later pass moves on: from the name
			// to target 0, then to the next target. For example, a clean name, a clean target 0
			// and a misspelled target 1 stop on target 1 with its row selected.
			for (; ; advance = true)
			{
				if (advance && mSpellCheckMode == SpellCheckMode.Name) mSpellCheckMode = SpellCheckMode.Targets;
				else if (advance) mLastBPTargetSpellCheck++;
				bool name = mSpellCheckMode == SpellCheckMode.Name;
				if (!name && mLastBPTargetSpellCheck >= muiNewBattleplan.Count)
				{
					// Every text has been checked.
					spellChecking1.ShowDone();
					return;
				}
				if (spellChecking1.Check(name ? editUsersNameForBattleplan.Text : muiNewBattleplan[mLastBPTargetSpellCheck].Target))
				{
					if (!name) gridNewBattleplan.Row = mLastBPTargetSpellCheck;
					return;
				}
			}
		}

		private void spellChecking1_TextCorrected(object sender, EventArgs e)
		{
			// The corrected text goes back to its source; a target's row is refreshed so the grid
			// shows the change.
			if (mSpellCheckMode == SpellCheckMode.Name)
				editUsersNameForBattleplan.Text = spellChecking1.CheckedText;
			else
			{
				muiNewBattleplan[mLastBPTargetSpellCheck].Target = spellChecking1.CheckedText;
				muiNewBattleplan.RefreshAt(mLastBPTargetSpellCheck);
			}
		}

		private void spellChecking1_CheckFinished(object sender, EventArgs e)
		{
			// Moves on to the next text once the current one has no unknown word left.
			SpellCheckNext(true);
		}

		private string BattleplanHeading()
		{
			// The name, then a new line, then the post title and " - " when a post is set, then
			// the localized period and the ending date.
			return editUsersNameForBattleplan.Text + "\n" + (mPost == null ? "" : mPost.Title + " - ")
				+ LocalizationFunctions.GetLocalizedText(langID, "Common", "Period." + (uiRadioDailyBP.Checked ? "Daily" : "Weekly"))
				+ " " + myCalendarPeriod.Value.ToShortDateString();
		}

		private void uiPrintBattleplan_Click(object sender, EventArgs e)
		{
			// The plan is built before printing, just as it is before saving.
			muiNewBattleplan.BuildBattlePlanXML();
			battleplanPrinting1.Print(BattleplanHeading(), muiNewBattleplan);
		}

		private void uiPrintToPDF_Click(object sender, EventArgs e)
		{
			// The plan's name is offered as the file name.
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF (*.pdf)|*.pdf", DefaultExt = "pdf", FileName = editUsersNameForBattleplan.Text })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK) return;
				try
				{
					battleplanPrinting1.PrintToPDF(dialog.FileName, BattleplanHeading(), muiNewBattleplan);
				}
				catch (Exception ex)
				{
					ExceptionDialog(ex);
				}
			}
		}
		#endregion
	}
}
