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
    public class frmStatisticGroup : Form
    {
        private StatisticGroup mGroup;
        private User mUser;
        private TextBox textName;
        private CheckedListBox listStatistics;
        private Color office2007CustomColor;

        public frmStatisticGroup(User user, StatisticGroup group, Statistics statistics)
        {
            mUser = user;
            mGroup = group;
            long langID = user.Language;
            this.Text = LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "frmStatisticGroup");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 330);

            Label lblName = new Label();
            lblName.Text = LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "lblName");
            lblName.SetBounds(12, 15, 100, 20);
            textName = new TextBox();
            textName.Name = "textName";
            textName.Text = group.Name;
            textName.SetBounds(115, 12, 233, 20);
            Label lblStatistics = new Label();
            lblStatistics.Text = LocalizationFunctions.GetLocalizedText(langID, "frmStatisticGroup", "lblStatistics");
            lblStatistics.SetBounds(12, 42, 336, 20);
            listStatistics = new CheckedListBox();
            listStatistics.Name = "listStatistics";
            listStatistics.CheckOnClick = true;
            listStatistics.DisplayMember = "Name";
            listStatistics.SetBounds(12, 64, 336, 220);
            foreach (Statistic stat in statistics)
                listStatistics.Items.Add(stat, group.StatisticIDs.Contains(stat.StatisticID));

            Button btnOk = new Button();
            btnOk.Name = "btnOk";
            btnOk.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "OK");
            btnOk.SetBounds(192, 295, 75, 23);
            btnOk.Click += new EventHandler(btnOk_Click);
            Button btnCancel = new Button();
            btnCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "frmMessageBox", "Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(273, 295, 75, 23);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { lblName, textName, lblStatistics, listStatistics, btnOk, btnCancel });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A group needs a name.
            if (textName.Text.Trim() == "")
            {
                textName.Focus();
                return;
            }
            mGroup.Name = textName.Text.Trim();
            mGroup.StatisticIDs.Clear();
            foreach (Statistic stat in listStatistics.CheckedItems)
                mGroup.StatisticIDs.Add(stat.StatisticID);
            mGroup.Save(mUser);
            this.DialogResult = DialogResult.OK;
        }

        public string Office2007ColorScheme { get; set; }

        public Color Office2007CustomColor
        {
            get { return office2007CustomColor; }
            set
            {
                office2007CustomColor = value;
                if (!value.IsEmpty)
                    this.BackColor = ControlPaint.LightLight(value);
            }
        }
    }
}
