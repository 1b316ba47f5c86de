/*
 * Collects the post, statistic and condition formula for a new condition write-up, then hands a
 * prepared write-up to the condition wizard. The constructor builds three drop-down lists and
 * fills the formulas from the enum. When a company is given, it loads the company's statistics
 * once into mStatistics and lists the posts the user gets from GetByCompanyEmployee. Choosing a
 * post refills the statistic list from that cached set. Next builds the write-up from the current
 * choices, and Writeup and an OK result are set only when the wizard itself returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// First page of writing a condition: the post, its statistic and the condition formula. Next opens
	/// frmConditionWizard on a new write-up; Writeup holds it once saved.
	/// </summary>
	public partial class frmWriteACondition
	{
		private ComboBox cboPost = new ComboBox(), cboStatistic = new ComboBox(), cboCondition = new ComboBox();
		private User mUser;
		/// <summary>
		/// Every statistic of the company, loaded once; cboPost_SelectedIndexChanged filters this
		/// set for each post instead of querying again.
		/// </summary>
		private Statistics mStatistics = new Statistics();
		private long langID;

		public ConditionWriteup Writeup { get; private set; }

		public frmWriteACondition(User user, Company company, Post post, Statistic statistic)
		{
			mUser = user;
			langID = user.Language;
			this.Name = "frmWriteACondition";
			frmDialog.SetUp(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name), 400, 150, true);
			AddRow("lblPost", cboPost, 12);
			AddRow("lblStatistic", cboStatistic, 42);
			AddRow("lblCondition", cboCondition, 72);
			Button uiHelp = AddButton("uiHelp", 12), uiNext = AddButton("uiNext", 232), uiCancel = AddButton("uiCancel", 313);
			uiHelp.Click += delegate { Program.HelpDisplay.ShowHelp("ConditionWizard.htm"); };
			uiNext.Click += new EventHandler(uiNext_Click);
			uiCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = uiNext;
			this.CancelButton = uiCancel;
			cboPost.DisplayMember = "Title";
			cboStatistic.DisplayMember = "Name";
			cboPost.SelectedIndexChanged += new EventHandler(cboPost_SelectedIndexChanged);
			// Every formula except None becomes a pair of localized text and enum value, so the
			// box shows the text through DisplayMember Key and Next reads the value.
			foreach (ConditionFormulas.Formulas formula in Enum.GetValues(typeof(ConditionFormulas.Formulas)))
				if (formula != ConditionFormulas.Formulas.None)
					cboCondition.Items.Add(new KeyValuePair<string, ConditionFormulas.Formulas>(LocalizationFunctions.GetLocalizedText(langID, "ConditionFormulas", formula.ToString()), formula));
			cboCondition.DisplayMember = "Key";
			cboCondition.SelectedIndex = 0;
			// Without a company the post and statistic lists stay empty, and Next then does
			// nothing because no post is selected.
			if (company == null) return;
			mStatistics.myDataProvider = user.myDataProvider;
			mStatistics.Load(company.CompanyID);
			Posts posts = new Posts();
			posts.GetByCompanyEmployee(user, company, null);
			foreach (Post p in posts)
			{
				cboPost.Items.Add(p);
				// A given post wins; otherwise the post of the given statistic is chosen. Setting
				// SelectedItem fires cboPost_SelectedIndexChanged, which fills the statistic list
				// for that post.
				if (post != null ? p.PostID == post.PostID : statistic != null && p.PostID == statistic.PostID) cboPost.SelectedItem = p;
			}
			// Falls back to the first post when nothing matched, for example a statistic whose
			// post is not among the user's posts.
			if (cboPost.SelectedIndex < 0 && cboPost.Items.Count > 0) cboPost.SelectedIndex = 0;
			// This comes last because selecting a post above refills cboStatistic and resets it to
			// its first item.
			if (statistic != null) cboStatistic.SelectedItem = mStatistics.Find(s => s.StatisticID == statistic.StatisticID);
		}

		private void AddRow(string key, ComboBox box, int top)
		{
			// The box name is "cbo" plus the key after its three-letter prefix: lblPost gives
			// cboPost.
			box.Name = "cbo" + key.Substring(3);
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			frmDialog.AddRow(this, LocalizationFunctions.GetLocalizedText(langID, this.Name, key), 12, 100, box, new Rectangle(118, top, 270, 22));
		}

		private Button AddButton(string key, int left)
		{
			Button button = frmDialog.AddButton(this, LocalizationFunctions.GetLocalizedText(langID, "Common", key), left, 112, 26);
			button.Name = key;
			return button;
		}

		private void cboPost_SelectedIndexChanged(object sender, EventArgs e)
		{
			Post post = (Post)cboPost.SelectedItem;
			cboStatistic.Items.Clear();
			foreach (Statistic s in mStatistics)
				if (s.PostID == post.PostID) cboStatistic.Items.Add(s);
			// An empty list leaves no selection, which Next accepts; the write-up name then has no
			// statistic part.
			if (cboStatistic.Items.Count > 0) cboStatistic.SelectedIndex = 0;
		}

		private void uiNext_Click(object sender, EventArgs e)
		{
			if (cboPost.SelectedItem == null) return;
			KeyValuePair<string, ConditionFormulas.Formulas> condition = (KeyValuePair<string, ConditionFormulas.Formulas>)cboCondition.SelectedItem;
			ConditionWriteup writeup = new ConditionWriteup { ParentPost = (Post)cboPost.SelectedItem, Formula = condition.Value, myDataProvider = mUser.myDataProvider };
			// Example: formula text X and statistic Y give "X - Y - " followed by the short date
			// of WriteupDate.
			writeup.Name = condition.Key + (cboStatistic.SelectedItem == null ? "" : " - " + ((Statistic)cboStatistic.SelectedItem).Name) + " - " + writeup.WriteupDate.ToShortDateString();
			using (frmConditionWizard wizard = new frmConditionWizard(mUser, writeup))
			{
				// The wizard is disposed before Writeup is set; on any result but OK this dialog
				// stays open and Writeup stays null.
				if (wizard.ShowDialog(this) != DialogResult.OK) return;
			}
			Writeup = writeup;
			this.DialogResult = DialogResult.OK;
		}
	}
}
