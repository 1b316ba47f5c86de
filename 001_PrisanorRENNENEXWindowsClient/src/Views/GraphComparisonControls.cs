/*
 * Builds, in code, a panel with a period choice and four statistic slots, each made of a statistic
 * combo and an ending date, and forwards every change to GraphComparisonView. The mFilling flag is
 * raised while the code itself refills or reselects combos, so the change handlers ignore those
 * events and send nothing half-built. User sets the caption language, Company reloads the
 * statistic lists and resets all four slots, and Period keeps the field, the combo and the view in
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Chooses the period and up to four of the company's statistics with their ending dates for the
    /// comparison view.
    /// </summary>
    public class GraphComparisonControls : UserControl
    {
        private static readonly Statistic.StatPeriodType[] mPeriods = { Statistic.StatPeriodType.Daily, Statistic.StatPeriodType.ThreeDay, Statistic.StatPeriodType.Weekly,
            Statistic.StatPeriodType.BiWeekly, Statistic.StatPeriodType.Monthly, Statistic.StatPeriodType.Quarterly, Statistic.StatPeriodType.Yearly };
        private Label lblPeriod;
        private UIComboBox comboPeriod;
        private Label[] lblStatistics = new Label[4];
        private UIComboBox[] comboStatistics = new UIComboBox[4];
        private Janus.Windows.CalendarCombo.CalendarCombo[] dateEndings = new Janus.Windows.CalendarCombo.CalendarCombo[4];
        private User mUser;
        private Company mCompany;
        private Statistic.StatPeriodType mPeriod;
        private bool mFilling;

        public GraphComparisonControls()
        {
            this.Size = new Size(228, 350);
            lblPeriod = new Label();
            lblPeriod.SetBounds(6, 9, 60, 18);
            comboPeriod = NewCombo(70, 6, 150);
            // This is guarded by mFilling so that the Period setter's own reselect does not call
            // it again.
            comboPeriod.SelectedIndexChanged += (s, e) => { if (!mFilling && comboPeriod.SelectedItem != null) Period = (Statistic.StatPeriodType)comboPeriod.SelectedItem.Value; };
            this.Controls.AddRange(new Control[] { lblPeriod, comboPeriod });
            for (int i = 0; i < 4; i++)
            {
                // index copies i so each handler keeps its own slot. top steps 78 pixels per slot
                // (38, 116, 194, 272), with the combo 18 and the date 44 pixels below it.
                int index = i, top = 38 + i * 78;
                lblStatistics[i] = new Label();
                lblStatistics[i].SetBounds(6, top, 214, 18);
                comboStatistics[i] = NewCombo(6, top + 18, 214);
                comboStatistics[i].SelectedIndexChanged += (s, e) => ComparisonChanged(index);
                dateEndings[i] = new Janus.Windows.CalendarCombo.CalendarCombo();
                dateEndings[i].SetBounds(6, top + 44, 214, 20);
                dateEndings[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                dateEndings[i].ValueChanged += (s, e) => ComparisonChanged(index);
                this.Controls.AddRange(new Control[] { lblStatistics[i], comboStatistics[i], dateEndings[i] });
            }
            // This runs last because it writes to the labels and the period combo created above.
            SetCaptions();
        }

        public GraphComparisonView GraphComparisonView { get; set; }
        public string Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }

        public User User
        {
            get { return mUser; }
            set { mUser = value; SetCaptions(); }
        }

        /// <summary>The company whose statistics are offered; a change clears the four choices.</summary>
        public Company Company
        {
            get { return mCompany; }
            set
            {
                mCompany = value;
                Statistics statistics = new Statistics();
                // Without a company or a signed-in user (UserID 0) the statistics stay empty, and
                // each combo holds only the blank entry.
                if (value != null && mUser != null && mUser.UserID != 0)
                {
                    // The company's data provider is used when it has one; otherwise the user's is
                    // used.
                    statistics.myDataProvider = value.myDataProvider ?? mUser.myDataProvider;
                    statistics.Load(value.CompanyID);
                }
                mFilling = true;
                foreach (UIComboBox combo in comboStatistics)
                {
                    combo.Items.Clear();
                    // The blank first entry carries null, which ComparisonChanged passes on as no
                    // statistic for that slot.
                    combo.Items.Add("", null);
                    foreach (Statistic stat in statistics)
                        combo.Items.Add(stat.Name, stat);
                    combo.SelectedIndex = 0;
                }
                mFilling = false;
                // Once filling is done, each slot is pushed to the view once, sending its
                // now-empty statistic.
                for (int i = 0; i < 4; i++)
                    ComparisonChanged(i);
            }
        }

        public Statistic.StatPeriodType Period
        {
            get { return mPeriod; }
            set
            {
                mPeriod = value;
                mFilling = true;
                // IndexOf gives -1 for a period that is not in mPeriods, such as SemiMonthly.
                comboPeriod.SelectedIndex = Array.IndexOf(mPeriods, value);
                mFilling = false;
                if (GraphComparisonView != null)
                    GraphComparisonView.Period = value;
            }
        }

        private static UIComboBox NewCombo(int left, int top, int width)
        {
            UIComboBox combo = new UIComboBox();
            combo.ComboStyle = ComboStyle.DropDownList;
            combo.SetBounds(left, top, width, 21);
            combo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            return combo;
        }

        private void SetCaptions()
        {
            // Falls back to language ID 1 when no signed-in user is set.
            long langID = mUser != null && mUser.UserID != 0 ? mUser.Language : 1;
            lblPeriod.Text = LocalizationFunctions.GetLocalizedText(langID, "GraphComparisonControls", "lblPeriod");
            for (int i = 0; i < 4; i++)
                lblStatistics[i].Text = string.Format(LocalizationFunctions.GetLocalizedText(langID, "GraphComparisonControls", "lblStatistic"), i + 1);
            // The period items are rebuilt in the new language and the stored period is
            // reselected, with the handlers held off.
            mFilling = true;
            comboPeriod.Items.Clear();
            foreach (Statistic.StatPeriodType period in mPeriods)
                comboPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "GraphComparisonControls", period.ToString()), period);
            comboPeriod.SelectedIndex = Array.IndexOf(mPeriods, mPeriod);
            mFilling = false;
        }

        private void ComparisonChanged(int index)
        {
            if (mFilling || GraphComparisonView == null) return;
            UIComboBoxItem item = comboStatistics[index].SelectedItem;
            // Value.Date drops the time of day from the ending date.
            GraphComparisonView.SetComparison(index, item == null ? null : (Statistic)item.Value, dateEndings[index].Value.Date);
        }
    }
}
