/*
 * Checks the statistic graph tile on its own and inside the dashboard. The first test inserts a
 * monthly statistic, thirteen entries and a note into the database, loads the tile's data, draws
 * it onto a bitmap and counts dark and red pixels. The second renames the tile's statistic through
 * its context menu's properties dialog and checks both the tile and the database.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;
using static App;

public class GraphTests
{
	[Fact]
	public void TileDrawsSavedEntries()
	{
		DataProvider dp = Provider;
		User user = User.SignIn(dp, "admin", "admin");
		// The company is inserted by SQL and deleted by SQL in the finally block, whatever the
		// test's outcome.
		long companyID = Convert.ToInt64(dp.ExecuteScalar("INSERT INTO companies (account_id, name) VALUES (@p0, @p1) RETURNING company_id", user.AccountID, "Graph test " + Guid.NewGuid()));
		try
		{
			dp.ExecuteNonQuery("INSERT INTO statistics (company_id, name, abbreviation, period) VALUES (@p0, 'Gross income', 'GI', @p1)", companyID, (int)Statistic.StatPeriodType.Monthly);
			Statistics stats = new Statistics { myDataProvider = dp };
			stats.Load(companyID);
			DateTime end = new DateTime(2024, 12, 31);
			// Thirteen monthly entries ending at end and going back twelve months, with values
			// cycling 100, 140, 180, 220.
			for (int i = 0; i < 13; i++)
				new Entry(stats[0].StatisticID, 100m + (i % 4) * 40m, end.AddMonths(-i), Statistic.StatPeriodType.Monthly, "", "").Save(user);
			dp.ExecuteNonQuery("INSERT INTO notes (note_date, statistic_id, text) VALUES (@p0, @p1, 'New price list')", new DateTime(2024, 6, 15), stats[0].StatisticID);

			Graph graph = new Graph(stats[0]) { Width = 600, Height = 450, EndDate = end };
			graph.User = user;
			graph.LoadGraphData();
			// The reported start is a month before the oldest entry, thirteen months before end.
			Assert.Equal(new DateTime(2023, 11, 30), graph.StartDate);
			using (Bitmap b = new Bitmap(600, 450))
			{
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					graph.DrawGraph(g);
				}
				int dark = 0, red = 0;
				// Samples every second pixel in both directions, 300 by 225 samples. Near-black
				// counts as dark; strong red with little green or blue counts as red.
				for (int x = 0; x < b.Width; x += 2)
					for (int y = 0; y < b.Height; y += 2)
					{
						Color c = b.GetPixel(x, y);
						if (c.R < 80 && c.G < 80 && c.B < 80) dark++;
						if (c.R > 200 && c.G < 60 && c.B < 60) red++;
					}
				// Only loose thresholds are checked, and the counts appear in the failure message.
				Assert.True(dark > 500 && red > 50, "dark " + dark + ", red " + red);
			}
		}
		finally { dp.ExecuteNonQuery("DELETE FROM companies WHERE company_id = @p0", companyID); }
	}

	[Fact]
	public void StatisticPropertiesRenamesTheTilesStatistic()
	{
		DashboardTests.OnDashboard((form, admin, company, stat) =>
		{
			Get<UIRadioButton>(form, "uiradioDashboardAllStatistics").Checked = true;
			Graph graph = Get<Control>(form, "graphsViewDashboard").Controls[0].Controls.OfType<Graph>().Single();
			// The menu is shown at the tile's corner before its item is clicked.
			graph.ContextMenuStrip.Show(graph, Point.Empty);
			// The properties dialog gets the new name and OK; the tile's name array and the
			// database row must both change.
			Answer<frmAdminRecord>(dialog =>
			{
				dialog.Controls["lblStatisticName"].Text = "Letters sent";
				dialog.DialogResult = DialogResult.OK;
			}, () => ((ToolStripMenuItem)graph.ContextMenuStrip.Items["menuStatisticProperties"]).PerformClick());
			Assert.Equal("Letters sent", Get<string[]>(graph, "strStatistic")[0]);
			Assert.Equal("Letters sent", Provider.ExecuteScalar("SELECT name FROM statistics WHERE statistic_id = @p0", stat.StatisticID));
		});
	}
}
