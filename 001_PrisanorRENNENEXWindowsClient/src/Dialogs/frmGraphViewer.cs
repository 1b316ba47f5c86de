/*
 * Opens a larger, separate window for a graph by building a new Graph from the source's statistic
 * and copying its period, date and display settings, so the source tile keeps its own control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>A window of its own showing a copy of a graph tile.</summary>
	public class frmGraphViewer : Form
	{
		private Graph graph;

		public frmGraphViewer(Graph source)
		{
			graph = new Graph(source.Statistic);
			graph.Period = source.Period;
			graph.NumOfPeriods = source.NumOfPeriods;
			graph.EndDate = source.EndDate;
			graph.GridStyle = source.GridStyle;
			graph.ShowValues = source.ShowValues;
			graph.ShowNotesOnHover = source.ShowNotesOnHover;
			graph.ShowCompanyName = source.ShowCompanyName;
			graph.User = source.User;
			graph.HeaderTop = source.HeaderTop;
			graph.Dock = DockStyle.Fill;
			this.Controls.Add(graph);
			this.Text = source.Statistic.Name;
			this.Size = new Size(900, 650);
			this.StartPosition = FormStartPosition.CenterScreen;
			// Called last, once every setting is copied and the control is docked.
			graph.LoadGraphData();
		}
	}
}
