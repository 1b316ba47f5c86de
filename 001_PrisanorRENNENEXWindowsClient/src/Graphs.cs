using System;
using System.Drawing;
using System.Windows.Forms;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient
{
	/// <summary>The container of the graph tiles of a set of statistics, laid out in a grid filling its area.</summary>
	public class Graphs : Panel
	{
		public Color Office2007CustomColor { get; set; }
		public string Office2007ColorScheme { get; set; }
		public User User { get; set; }
		public Statistic.StatPeriodType Period { get; set; } = Statistic.StatPeriodType.Monthly;
		public int NumOfPeriods { get; set; } = 13;
		public DateTime EndDate { get; set; }

		public Graphs()
		{
			AutoScroll = true;
		}

		/// <summary>Replaces the tiles by one per statistic, each loaded from the database.</summary>
		public void LoadGraphs(Statistics statistics)
		{
			SuspendLayout();
			while (Controls.Count > 0) Controls[0].Dispose();
			if (statistics != null)
				foreach (Statistic stat in statistics) AddGraph(stat, EndDate);
			ResumeLayout(true);
		}

		/// <summary>Adds a tile of the statistic up to the ending date, loaded from the database.</summary>
		public void AddGraph(Statistic stat, DateTime endDate)
		{
			Graph graph = new Graph(stat);
			graph.Period = Period;
			graph.NumOfPeriods = NumOfPeriods;
			graph.EndDate = endDate;
			graph.User = User;
			graph.MouseDown += (s, e) => SelectGraph((Graph)s);
			Controls.Add(graph);
			graph.LoadGraphData();
		}

		public void SelectGraph(Graph graph)
		{
			foreach (Control c in Controls)
				if (c is Graph) ((Graph)c).Selected = c == graph;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			int n = Controls.Count;
			if (n > 0)
			{
				int columns = (int)Math.Ceiling(Math.Sqrt(n)), rows = (n + columns - 1) / columns;
				int width = Math.Max(ClientSize.Width / columns, 240), height = Math.Max(ClientSize.Height / rows, 180);
				for (int i = 0; i < n; i++)
					Controls[i].SetBounds(AutoScrollPosition.X + i % columns * width, AutoScrollPosition.Y + i / columns * height, width, height);
			}
			// The scroll area is measured from the tiles' bounds, so they are placed first.
			base.OnLayout(e);
		}
	}
}
