using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public class GraphComparisonView : ViewControl
    {
        public delegate void PeriodChange(Statistic.StatPeriodType period);
        public event PeriodChange PeriodChanged;

        public string DefaultFileName { get; set; }
        public int NumPeriods { get; set; }
        public Statistic.StatPeriodType Period { get; set; }
        public DateTime EndingDate1 { get; set; }
        public DateTime EndingDate2 { get; set; }
        public DateTime EndingDate3 { get; set; }
        public DateTime EndingDate4 { get; set; }
        public Statistic Statistic1 { get; set; }
        public Statistic Statistic2 { get; set; }
        public Statistic Statistic3 { get; set; }
        public Statistic Statistic4 { get; set; }
    }
}
