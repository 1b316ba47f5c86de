/*
 * Compares up to four statistics on one Graphs control, each graphed over the periods ending on
 * its own date. The statistic and date of each slot are kept in parallel arrays. Every setter
 * stores its value and calls LoadGraphs. LoadGraphs pushes the user, period and period count to
 * the control, loads it with no statistic list, and then adds one graph for each filled slot. No
 * graph is added while the user is null or has a UserID of 0.
 */
using System;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Up to four statistics side by side, each graphed over the periods up to its own ending date.
    /// </summary>
    public class GraphComparisonView : ViewControl
    {
        public delegate void PeriodChange(Statistic.StatPeriodType period);
        public event PeriodChange PeriodChanged;

        private Graphs mGraphs = new Graphs();
        /// <summary>
        /// Slot i here pairs with slot i of mEndingDates. A null statistic leaves that slot out of
        /// the graphs.
        /// </summary>
        private Statistic[] mStatistics = new Statistic[4];
        private DateTime[] mEndingDates = new DateTime[4];
        private Statistic.StatPeriodType mPeriod;
        /// <summary>
        /// Number of periods each graph spans: 13 until NumPeriods is set.
        /// </summary>
        private int mNumPeriods = 13;

        public GraphComparisonView()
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
            set
            {
                // Setting the same period again neither reloads nor raises PeriodChanged. A new
                // period reloads the graphs first and raises the event afterwards.
                if (mPeriod == value) return;
                mPeriod = value;
                LoadGraphs();
                if (PeriodChanged != null)
                    PeriodChanged(value);
            }
        }

        /// <summary>
        /// Each of these setters keeps the other half of its slot and goes through SetComparison,
        /// so changing one date reloads all four slots.
        /// </summary>
        public DateTime EndingDate1 { get { return mEndingDates[0]; } set { SetComparison(0, mStatistics[0], value); } }
        public DateTime EndingDate2 { get { return mEndingDates[1]; } set { SetComparison(1, mStatistics[1], value); } }
        public DateTime EndingDate3 { get { return mEndingDates[2]; } set { SetComparison(2, mStatistics[2], value); } }
        public DateTime EndingDate4 { get { return mEndingDates[3]; } set { SetComparison(3, mStatistics[3], value); } }
        public Statistic Statistic1 { get { return mStatistics[0]; } set { SetComparison(0, value, mEndingDates[0]); } }
        public Statistic Statistic2 { get { return mStatistics[1]; } set { SetComparison(1, value, mEndingDates[1]); } }
        public Statistic Statistic3 { get { return mStatistics[2]; } set { SetComparison(2, value, mEndingDates[2]); } }
        public Statistic Statistic4 { get { return mStatistics[3]; } set { SetComparison(3, value, mEndingDates[3]); } }

        public override User User
        {
            get { return base.User; }
            set { base.User = value; LoadGraphs(); }
        }

        /// <summary>Sets the statistic (null for none) and ending date of comparison place 0..3.</summary>
        public void SetComparison(int index, Statistic statistic, DateTime endingDate)
        {
            // The index must be 0 to 3. Any other index throws IndexOutOfRangeException from the
            // arrays before anything is stored or reloaded.
            mStatistics[index] = statistic;
            mEndingDates[index] = endingDate;
            LoadGraphs();
        }

        private void LoadGraphs()
        {
            mGraphs.User = User;
            mGraphs.Period = mPeriod;
            mGraphs.NumOfPeriods = mNumPeriods;
            // This is the same null load that GraphsView uses when nobody is signed in. The slots
            // are then added one at a time, each with its own ending date.
            mGraphs.LoadGraphs(null);
            // Slots are added in order, skipping empty ones. For example, with only slots 0 and 2
            // set, two graphs are added, slot 0 first.
            for (int i = 0; i < 4; i++)
                if (mStatistics[i] != null && User != null && User.UserID != 0)
                    mGraphs.AddGraph(mStatistics[i], mEndingDates[i]);
        }
    }
}
