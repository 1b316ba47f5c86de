namespace Prisanor.RENNENEX.WindowsClient.Views
{
    partial class StatisticEntryView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabEntries = new System.Windows.Forms.TabControl();
            this.tabByPeriod = new System.Windows.Forms.TabPage();
            this.tabRealtime = new System.Windows.Forms.TabPage();
            this.panelByPeriod = new System.Windows.Forms.Panel();
            this.panelRealtime = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this.lblEntryDateRealtime = new System.Windows.Forms.Label();
            this.comboPeriod = new System.Windows.Forms.ComboBox();
            this.comboRealtimeStatistic = new System.Windows.Forms.ComboBox();
            this.calEntryDate = new Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown();
            this.calEntryDateRealtime = new Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown();
            this.btnAddRealtime = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gridEntries = new Janus.Windows.GridEX.GridEX();
            this.gridRealtime = new Janus.Windows.GridEX.GridEX();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tabEntries.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabEntries
            // 
            this.tabEntries.Controls.Add(this.tabByPeriod);
            this.tabEntries.Controls.Add(this.tabRealtime);
            this.tabEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEntries.Name = "tabEntries";
            // 
            // tabByPeriod
            // 
            this.tabByPeriod.Controls.Add(this.gridEntries);
            this.tabByPeriod.Controls.Add(this.panelByPeriod);
            this.tabByPeriod.Name = "tabByPeriod";
            // 
            // tabRealtime
            // 
            this.tabRealtime.Controls.Add(this.gridRealtime);
            this.tabRealtime.Controls.Add(this.panelRealtime);
            this.tabRealtime.Name = "tabRealtime";
            // 
            // panelByPeriod
            // 
            this.panelByPeriod.Controls.Add(this.lblPeriod);
            this.panelByPeriod.Controls.Add(this.comboPeriod);
            this.panelByPeriod.Controls.Add(this.lblEntryDate);
            this.panelByPeriod.Controls.Add(this.calEntryDate);
            this.panelByPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelByPeriod.Height = 58;
            this.panelByPeriod.Name = "panelByPeriod";
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.SetBounds(4, 7, 80, 20);
            this.comboPeriod.Name = "comboPeriod";
            this.comboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPeriod.SetBounds(88, 4, 130, 21);
            this.comboPeriod.SelectedIndexChanged += new System.EventHandler(this.comboPeriod_SelectedIndexChanged);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.SetBounds(4, 34, 80, 20);
            this.calEntryDate.Name = "calEntryDate";
            this.calEntryDate.SetBounds(88, 31, 130, 21);
            this.calEntryDate.ValueChanged += new Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown.valueChanged(this.calEntryDate_ValueChanged);
            // 
            // panelRealtime
            // 
            this.panelRealtime.Controls.Add(this.lblEntryDateRealtime);
            this.panelRealtime.Controls.Add(this.calEntryDateRealtime);
            this.panelRealtime.Controls.Add(this.comboRealtimeStatistic);
            this.panelRealtime.Controls.Add(this.btnAddRealtime);
            this.panelRealtime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRealtime.Height = 58;
            this.panelRealtime.Name = "panelRealtime";
            this.lblEntryDateRealtime.Name = "lblEntryDateRealtime";
            this.lblEntryDateRealtime.SetBounds(4, 7, 80, 20);
            this.calEntryDateRealtime.Name = "calEntryDateRealtime";
            this.calEntryDateRealtime.SetBounds(88, 4, 130, 21);
            this.calEntryDateRealtime.ValueChanged += new Prisanor.RENNENEX.WindowsClient.Controls.MyCalendarDropDown.valueChanged(this.calEntryDateRealtime_ValueChanged);
            this.comboRealtimeStatistic.Name = "comboRealtimeStatistic";
            this.comboRealtimeStatistic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRealtimeStatistic.SetBounds(4, 31, 180, 21);
            this.btnAddRealtime.Name = "btnAddRealtime";
            this.btnAddRealtime.SetBounds(188, 30, 70, 23);
            this.btnAddRealtime.Click += new System.EventHandler(this.btnAddRealtime_Click);
            // 
            // gridEntries, gridRealtime
            // 
            this.gridEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEntries.ColumnAutoResize = true;
            this.gridEntries.ContextMenuStrip = this.contextMenuGrid;
            this.gridEntries.Name = "gridEntries";
            this.gridRealtime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRealtime.ColumnAutoResize = true;
            this.gridRealtime.ContextMenuStrip = this.contextMenuGrid;
            this.gridRealtime.Name = "gridRealtime";
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.Add(this.menuPaste);
            this.menuPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnPaste);
            this.panelButtons.Controls.Add(this.btnSave);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 32;
            this.panelButtons.Name = "panelButtons";
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.SetBounds(4, 4, 75, 23);
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.SetBounds(84, 4, 75, 23);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // StatisticEntryView
            // 
            this.Controls.Add(this.tabEntries);
            this.Controls.Add(this.panelButtons);
            this.Name = "StatisticEntryView";
            this.Size = new System.Drawing.Size(313, 619);
            this.tabEntries.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabEntries;
        private System.Windows.Forms.TabPage tabByPeriod;
        private System.Windows.Forms.TabPage tabRealtime;
        private System.Windows.Forms.Panel panelByPeriod;
        private System.Windows.Forms.Panel panelRealtime;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblEntryDate;
        private System.Windows.Forms.Label lblEntryDateRealtime;
        private System.Windows.Forms.ComboBox comboPeriod;
        private System.Windows.Forms.ComboBox comboRealtimeStatistic;
        private System.Windows.Forms.Button btnAddRealtime;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnSave;
        private Janus.Windows.GridEX.GridEX gridRealtime;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
    }
}
