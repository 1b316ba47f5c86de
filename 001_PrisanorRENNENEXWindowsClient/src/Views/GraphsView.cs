/*
 * Shows one graph tile per statistic of the chosen set on a Graphs control that fills the view.
 * Setting the statistics, user, period or period count stores the value and calls LoadGraphs.
 * LoadGraphs copies the user, period and count to the control before loading it, so each reload
 * uses the current values of all four. The color scheme setters pass their value to both the base
 * view and the inner control.
 */
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// The graph tiles of the chosen statistics ("My Statistics"), reloaded when the statistics, user
    /// or period change; empty while nobody is signed in.
    /// </summary>
    public class GraphsView : ViewControl
    {
        private Graphs mGraphs = new Graphs();
        private int mNumPeriods = 13;
        /// <summary>
        /// Monthly periods, 13 of them, until the properties are set.
        /// </summary>
        private Statistic.StatPeriodType mPeriod = Statistic.StatPeriodType.Monthly;
        private Statistics mStatistics;

        public GraphsView()
        {
            mGraphs.Dock = DockStyle.Fill;
            this.Controls.Add(mGraphs);
        }

        public string DefaultFileName { get; set; }

        public int NumPeriods
        {
            get { return mNumPeriods; }
            set { mNumPeriods = value; LoadGraphs(); }
        }

        public Statistic.StatPeriodType Period
        {
            get { return mPeriod; }
            set { mPeriod = value; LoadGraphs(); }
        }

        public Statistics Statistics
        {
            get { return mStatistics; }
            set { mStatistics = value; LoadGraphs(); }
        }

        public override User User
        {
            get { return base.User; }
            set { base.User = value; LoadGraphs(); }
        }

        public override string Office2007ColorScheme
        {
            get { return base.Office2007ColorScheme; }
            set { base.Office2007ColorScheme = mGraphs.Office2007ColorScheme = value; }
        }

        public override Color Office2007CustomColor
        {
            get { return base.Office2007CustomColor; }
            set { base.Office2007CustomColor = mGraphs.Office2007CustomColor = value; }
        }

        private void LoadGraphs()
        {
            mGraphs.User = User;
            mGraphs.Period = mPeriod;
            mGraphs.NumOfPeriods = mNumPeriods;
            // A null user or a UserID of 0 loads null instead of mStatistics, so the tiles stay
            // empty until someone signs in.
            mGraphs.LoadGraphs(User == null || User.UserID == 0 ? null : mStatistics);
        }
    }
}
