using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class Graph
	{
		private ContextMenuStrip contextMenuGraph;
		private ToolStripMenuItem menuOpenInOwnWindow, menuSetScale, dropDownSetScale, dropDownRecalculate, menuRecalculateLast30Days, menuRecalculate3Months,
			menuRecalculateLast6Months, menuRecalculateLastYear, menuRecalculateAllDates, menuCopy, menuPrintThisGraph, menuPrintAll, menuPrintThisGraphToPDF,
			menuPrintAllToPDF, menuSaveToJpgFile, menuWriteACondition, menuEditMostRecentCondition, menuStatisticProperties, menuExportExcel,
			menuExcelLineGraph, menuExcel3DLineGraph, menuExcelBarGraph, menuExcelCylinderGraph;
		private ToolTip toolTipGraph;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
				DisposeOfFontsAndPens();
			}
			base.Dispose(disposing);
		}

		private ToolStripMenuItem NewMenuItem(string name, System.EventHandler click, params ToolStripItem[] children)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(name, null, children);
			item.Name = name;
			if (click != null) item.Click += click;
			return item;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTipGraph = new ToolTip(this.components);
			this.menuSetScale = NewMenuItem("menuSetScale", menuSetScale_Click);
			this.menuRecalculateLast30Days = NewMenuItem("menuRecalculateLast30Days", menuRecalculate_Click);
			this.menuRecalculate3Months = NewMenuItem("menuRecalculate3Months", menuRecalculate_Click);
			this.menuRecalculateLast6Months = NewMenuItem("menuRecalculateLast6Months", menuRecalculate_Click);
			this.menuRecalculateLastYear = NewMenuItem("menuRecalculateLastYear", menuRecalculate_Click);
			this.menuRecalculateAllDates = NewMenuItem("menuRecalculateAllDates", menuRecalculate_Click);
			this.dropDownRecalculate = NewMenuItem("dropDownRecalculate", null, menuRecalculateLast30Days, menuRecalculate3Months, menuRecalculateLast6Months, menuRecalculateLastYear, menuRecalculateAllDates);
			this.dropDownSetScale = NewMenuItem("dropDownSetScale", null, menuSetScale, dropDownRecalculate);
			this.menuOpenInOwnWindow = NewMenuItem("menuOpenInOwnWindow", menuOpenInOwnWindow_Click);
			this.menuCopy = NewMenuItem("menuCopy", menuCopy_Click);
			this.menuPrintThisGraph = NewMenuItem("menuPrintThisGraph", menuPrint_Click);
			this.menuPrintAll = NewMenuItem("menuPrintAll", menuPrint_Click);
			this.menuPrintThisGraphToPDF = NewMenuItem("menuPrintThisGraphToPDF", menuPrintToPDF_Click);
			this.menuPrintAllToPDF = NewMenuItem("menuPrintAllToPDF", menuPrintToPDF_Click);
			this.menuSaveToJpgFile = NewMenuItem("menuSaveToJpgFile", menuSaveToJpgFile_Click);
			this.menuWriteACondition = NewMenuItem("menuWriteACondition", menuWriteACondition_Click);
			this.menuEditMostRecentCondition = NewMenuItem("menuEditMostRecentCondition", menuEditMostRecentCondition_Click);
			this.menuStatisticProperties = NewMenuItem("menuStatisticProperties", menuStatisticProperties_Click);
			this.menuExcelLineGraph = NewMenuItem("menuExcelLineGraph", null);
			this.menuExcel3DLineGraph = NewMenuItem("menuExcel3DLineGraph", null);
			this.menuExcelBarGraph = NewMenuItem("menuExcelBarGraph", null);
			this.menuExcelCylinderGraph = NewMenuItem("menuExcelCylinderGraph", null);
			this.menuExportExcel = NewMenuItem("menuExportExcel", null, menuExcelLineGraph, menuExcel3DLineGraph, menuExcelBarGraph, menuExcelCylinderGraph);
			this.contextMenuGraph = new ContextMenuStrip(this.components);
			this.contextMenuGraph.Items.AddRange(new ToolStripItem[] { menuOpenInOwnWindow, dropDownSetScale, new ToolStripSeparator(), menuCopy, menuPrintThisGraph, menuPrintAll,
				menuPrintThisGraphToPDF, menuPrintAllToPDF, menuSaveToJpgFile, new ToolStripSeparator(), menuWriteACondition, menuEditMostRecentCondition,
				new ToolStripSeparator(), menuStatisticProperties, menuExportExcel });
			this.contextMenuGraph.Opening += contextMenuGraph_Opening;
			this.ContextMenuStrip = this.contextMenuGraph;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
			this.Name = "Graph";
			this.Size = new System.Drawing.Size(400, 300);
		}
	}
}
