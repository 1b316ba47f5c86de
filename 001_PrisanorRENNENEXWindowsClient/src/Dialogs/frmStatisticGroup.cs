/*
 * Edits a statistic group in a dialog. The constructor fills a name box and a checked list of the
 * given statistics, ticking those whose IDs the group already holds. OK writes the trimmed name
 * and the ticked IDs back into the same group object and saves it for the user. The group is
 * changed only inside the OK handler, so closing the dialog any other way leaves it as it was
 * passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    /// <summary>
    /// Names a statistic group and chooses its member statistics among the company's; OK saves it.
    /// </summary>
    public class frmStatisticGroup : frmDialog
    {
        /// <summary>
        /// The caller's group, edited in place, so the caller reads the new name and IDs from its
        /// own object after OK.
        /// </summary>
        private StatisticGroup mGroup;
        private TextBox textName;
        private CheckedListBox listStatistics;

        public frmStatisticGroup(User user, StatisticGroup group, Statistics statistics)
        {
            mUser = user;
            mGroup = group;
            langID = user.Language;
            SetUp(this, LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "frmStatisticGroup"), 360, 330, false);

            textName = new TextBox();
            textName.Name = "textName";
            textName.Text = group.Name;
            AddRow(this, LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "lblName"), 12, 100, textName, new Rectangle(115, 12, 233, 20));
            Label lblStatistics = new Label();
            lblStatistics.Text = LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "lblStatistics");
            lblStatistics.SetBounds(12, 42, 336, 20);
            listStatistics = new CheckedListBox();
            listStatistics.Name = "listStatistics";
            listStatistics.CheckOnClick = true;
            listStatistics.DisplayMember = "Name";
            listStatistics.SetBounds(12, 64, 336, 220);
            // Each item is the Statistic object itself, shown by its Name, so the OK handler can
            // read StatisticID straight from CheckedItems.
            foreach (Statistic stat in statistics)
                listStatistics.Items.Add(stat, group.StatisticIDs.Contains(stat.StatisticID));
            this.Controls.AddRange(new Control[] { lblStatistics, listStatistics });
            Button btnOk = AddOkCancel("frmMessageBox", 192, 295, 23);
            btnOk.Name = "btnOk";
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A group needs a name.
            if (textName.Text.Trim() == "")
            {
                // A blank or whitespace-only name keeps the dialog open with the cursor in the
                // name box, and nothing is saved.
                textName.Focus();
                return;
            }
            mGroup.Name = textName.Text.Trim();
            // Clearing first makes the membership exactly the ticked items, so unticked statistics
            // drop out and no ID is added twice.
            mGroup.StatisticIDs.Clear();
            foreach (Statistic stat in listStatistics.CheckedItems)
                mGroup.StatisticIDs.Add(stat.StatisticID);
            mGroup.Save(mUser);
            // This is set only after Save returns, so if Save throws the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
