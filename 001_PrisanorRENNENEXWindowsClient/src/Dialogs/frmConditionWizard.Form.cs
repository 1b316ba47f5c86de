/*
 * Builds the condition wizard in code: a list of the formula's steps on the left and, on the
 * right, the selected step's prompt and an editable action. Each edit to the action box is written
 * straight back into the selected row. LoadSteps splits the write-up's stored Steps text into one
 * action per step, and StepsText joins the actions back into that text on Finish, so both must use
 * the same "n. step" heading lines. Spell check swaps the list for the checker and walks the name
 * and then every row. It selects each row so that txtAction holds the text being checked, and
 * corrections flow back through the same boxes. Finish saves the write-up and closes with OK only
 * when Save does not throw.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Fills the steps of a condition write-up's formula one by one, spell checks name and steps, and saves it.
	/// </summary>
	public partial class frmConditionWizard
	{
		private TextBox txtName = new TextBox { Name = "txtName" }, txtAction = new TextBox { Name = "txtAction" };
		private Label lblInformation = new Label(), lblStep = new Label(), lblMessage = new Label();
		private ListBox listSteps = new ListBox { Name = "listSteps" };
		private SpellChecking spellChecking1 = new SpellChecking();
		/// <summary>
		/// Holds the write-up and the rows, and is the list's data source; LoadSteps must fill it
		/// before the binding at the end of the constructor.
		/// </summary>
		private UIConditionSteps muiSteps = new UIConditionSteps();
		/// <summary>
		/// The spell check's position: mSpellCheckMode tells whether the name or the steps are
		/// under check, and mSpellStep is the index of the last row checked, or -1 before the
		/// first.
		/// </summary>
		private SpellCheckMode mSpellCheckMode;
		private int mSpellStep;
		private User mUser;
		private long langID;

		public frmConditionWizard(User user, ConditionWriteup writeup)
		{
			mUser = user;
			langID = user.Language;
			this.Name = "frmConditionWizard";
			this.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MinimizeBox = false;
			this.ClientSize = new Size(720, 470);
			// Taken after ClientSize is set, so the window cannot be made smaller than its
			// starting layout.
			this.MinimumSize = this.Size;
			muiSteps.User = user;
			muiSteps.Writeup = writeup;
			LoadSteps(muiSteps, langID);
			lblInformation.SetBounds(12, 10, 696, 20);
			lblInformation.Font = lblStep.Font = new Font(this.Font, FontStyle.Bold);
			lblInformation.Text = string.Format(LocalizationFunctions.GetLocalizedText(langID, this.Name, "Information"), writeup.ParentPost.Title,
				LocalizationFunctions.GetLocalizedText(langID, "ConditionFormulas", writeup.Formula.ToString()), writeup.WriteupDate.ToShortDateString());
			Label lblName = new Label { Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "lblName") };
			lblName.SetBounds(12, 43, 80, 20);
			txtName.SetBounds(98, 40, 610, 22);
			txtName.Text = writeup.Name;
			listSteps.SetBounds(12, 72, 320, 330);
			// Has the same bounds as listSteps; uiSpellCheck_Click keeps exactly one of the two
			// visible.
			spellChecking1.SetBounds(12, 72, 320, 330);
			spellChecking1.User = user;
			spellChecking1.Visible = false;
			lblStep.SetBounds(340, 72, 368, 60);
			txtAction.SetBounds(340, 136, 368, 266);
			txtAction.Multiline = true;
			txtAction.ScrollBars = ScrollBars.Vertical;
			txtAction.AcceptsReturn = true;
			lblMessage.SetBounds(12, 408, 696, 18);
			lblMessage.ForeColor = Color.Firebrick;
			listSteps.Anchor = spellChecking1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			txtAction.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtName.Anchor = lblStep.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.Controls.AddRange(new Control[] { lblInformation, lblName, txtName, listSteps, spellChecking1, lblStep, txtAction, lblMessage });
			Button uiHelp = AddButton("uiHelp", 12, AnchorStyles.Left), uiSpellCheck = AddButton("uiSpellCheck", 93, AnchorStyles.Left);
			Button uiBack = AddButton("uiBack", 390, AnchorStyles.Right), uiNext = AddButton("uiNext", 471, AnchorStyles.Right);
			Button uiFinish = AddButton("uiFinish", 552, AnchorStyles.Right), uiCancel = AddButton("uiCancel", 633, AnchorStyles.Right);
			uiSpellCheck.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "uiSpellCheck");
			uiSpellCheck.Width = 110;
			uiHelp.Click += delegate { Program.HelpDisplay.ShowHelp("ConditionWizard.htm"); };
			uiSpellCheck.Click += new EventHandler(uiSpellCheck_Click);
			// Back and Next only move the selection, stopping at the first and last row;
			// listSteps_SelectedIndexChanged then shows that step.
			uiBack.Click += delegate { if (listSteps.SelectedIndex > 0) listSteps.SelectedIndex--; };
			uiNext.Click += delegate { if (listSteps.SelectedIndex < muiSteps.Count - 1) listSteps.SelectedIndex++; };
			uiFinish.Click += new EventHandler(uiFinish_Click);
			// Cancel closes through DialogResult without touching the write-up.
			uiCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = uiCancel;
			spellChecking1.TextCorrected += new EventHandler(spellChecking1_TextCorrected);
			// When the checker is done with one text, the next text that needs checking is loaded.
			spellChecking1.CheckFinished += delegate { SpellCheckNext(); };
			listSteps.DisplayMember = "LocalizedName";
			listSteps.SelectedIndexChanged += new EventHandler(listSteps_SelectedIndexChanged);
			txtAction.TextChanged += new EventHandler(txtAction_TextChanged);
			// The list is bound last, after all handlers are wired, so the selection made by the
			// binding is shown through listSteps_SelectedIndexChanged.
			listSteps.DataSource = muiSteps;
		}

		private Button AddButton(string key, int left, AnchorStyles anchor)
		{
			// The caption comes from the "Common" section under the button's own name, and the
			// button is anchored to the bottom plus the given side.
			Button button = new Button { Name = key, Text = LocalizationFunctions.GetLocalizedText(langID, "Common", key), Anchor = AnchorStyles.Bottom | anchor };
			button.SetBounds(left, 432, 75, 26);
			this.Controls.Add(button);
			return button;
		}

		private UIConditionStep CurrentStep
		{
			// The row is read through IList at the selected index; the result is null while
			// nothing is selected (index -1), for example when the formula has no steps.
			get { return listSteps.SelectedIndex < 0 ? null : (UIConditionStep)((IList)muiSteps)[listSteps.SelectedIndex]; }
		}

		private void listSteps_SelectedIndexChanged(object sender, EventArgs e)
		{
			UIConditionStep step = CurrentStep;
			lblStep.Text = step == null ? "" : step.Step;
			// Setting txtAction.Text raises txtAction_TextChanged, which stores the same text back
			// and recomputes Completed.
			txtAction.Text = step == null ? "" : step.Action;
		}

		private void txtAction_TextChanged(object sender, EventArgs e)
		{
			UIConditionStep step = CurrentStep;
			if (step == null) return;
			step.Action = txtAction.Text;
			// A step counts as completed only when its action holds some non-blank text; an action
			// of only spaces leaves it false.
			step.Completed = txtAction.Text.Trim().Length > 0;
		}

		private void uiSpellCheck_Click(object sender, EventArgs e)
		{
			// This toggles the two controls: if the checker was showing, the list comes back and
			// nothing more happens; otherwise a new check starts from the name.
			listSteps.Visible = spellChecking1.Visible;
			spellChecking1.Visible = !listSteps.Visible;
			if (!spellChecking1.Visible) return;
			mSpellCheckMode = SpellCheckMode.Name;
			// Starts at -1 so that the first ++ in SpellCheckNext lands on row 0.
			mSpellStep = -1;
			SpellCheckNext();
		}

		/// <summary>Moves the check on to the next text (the name, then each step's action) that holds an unknown word.</summary>
		private void SpellCheckNext()
		{
			if (mSpellCheckMode == SpellCheckMode.Name)
			{
				// A true result means the checker stopped in this text; CheckFinished calls back
				// into this method later.
				if (spellChecking1.Check(txtName.Text)) return;
				mSpellCheckMode = SpellCheckMode.Steps;
			}
			while (++mSpellStep < muiSteps.Count)
			{
				// Selecting the row makes listSteps_SelectedIndexChanged load its action into
				// txtAction, which is then checked.
				listSteps.SelectedIndex = mSpellStep;
				if (spellChecking1.Check(txtAction.Text)) return;
			}
			// Once every row is checked, mSpellStep equals Count, so any later call goes straight
			// to ShowDone.
			spellChecking1.ShowDone();
		}

		private void spellChecking1_TextCorrected(object sender, EventArgs e)
		{
			// The corrected text goes back into the box under check; for a step, txtAction's
			// TextChanged then stores it in the current row.
			if (mSpellCheckMode == SpellCheckMode.Name)
				txtName.Text = spellChecking1.CheckedText;
			else
				txtAction.Text = spellChecking1.CheckedText;
		}

		private void uiFinish_Click(object sender, EventArgs e)
		{
			// A blank name is reported in lblMessage, and the dialog stays open.
			if (txtName.Text.Trim().Length == 0)
			{
				lblMessage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "NameEmpty");
				return;
			}
			ConditionWriteup writeup = muiSteps.Writeup;
			writeup.Name = txtName.Text.Trim();
			// Name and Steps are set on the write-up before Save; if Save throws, its message is
			// shown and the dialog stays open.
			writeup.Steps = StepsText(muiSteps);
			try
			{
				writeup.Save(mUser);
			}
			catch (Exception ex)
			{
				lblMessage.Text = ex.Message;
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Fills the rows with the steps of the write-up's formula (language section ConditionFormulas, keys
		/// Formula.1, Formula.2, ...) and the actions its Steps text holds under each "n. step" line.
		/// </summary>
		internal static void LoadSteps(UIConditionSteps steps, long langID)
		{
			ConditionWriteup writeup = steps.Writeup;
			steps.Clear();
			string formula = writeup.Formula.ToString();
			// Numbers run from 1 and stop at the first n whose lookup returns the key itself; with
			// texts only for Formula.1 to Formula.3, three rows are made and the loop ends at
			// Formula.4.
			for (int n = 1; ; n++)
			{
				string key = formula + "." + n, text = LocalizationFunctions.GetLocalizedText(langID, "ConditionFormulas", key);
				if (text == key) break;
				((IList)steps).Add(new UIConditionStep { Steps = steps, ConditionType = writeup.Formula, ConditionName = formula, UniqueName = key,
					LocalizedName = n + ". " + text, Step = text });
			}
			UIConditionStep current = null;
			StringBuilder action = new StringBuilder();
			// A null Steps text is read as empty, and CRLF is turned into LF so that one split
			// handles both line endings.
			foreach (string line in (writeup.Steps ?? "").Replace("\r\n", "\n").Split('\n'))
			{
				UIConditionStep next = null;
				// A line is a heading only when it equals a row's LocalizedName exactly, such as
				// "2. " followed by the step's text.
				foreach (UIConditionStep step in steps)
					if (line == step.LocalizedName) next = step;
				if (next == null)
				{
					// Non-heading lines collect into the pending action, including any lines
					// before the first heading.
					action.Append(line).Append("\r\n");
					continue;
				}
				// A heading closes the previous step's action; when current is still null,
				// SetAction just discards the collected lines.
				SetAction(current, action);
				current = next;
			}
			// Stores the action of the last step, which no later heading closes.
			SetAction(current, action);
		}

		private static void SetAction(UIConditionStep step, StringBuilder action)
		{
			if (step != null)
			{
				// Trim removes the blank separator lines that StepsText puts between steps.
				step.Action = action.ToString().Trim();
				step.Completed = step.Action.Length > 0;
			}
			action.Length = 0;
		}

		/// <summary>The rows as a write-up's Steps text: each step's "n. step" line followed by its action.</summary>
		internal static string StepsText(UIConditionSteps steps)
		{
			StringBuilder text = new StringBuilder();
			foreach (UIConditionStep step in steps)
				text.Append(step.LocalizedName).Append("\r\n").Append(step.Action.Trim()).Append("\r\n\r\n");
			return text.ToString();
		}
	}
}
