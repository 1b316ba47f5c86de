namespace Prisanor.RENNENEX.WindowsClient.Views
{
    partial class AdminCompaniesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme3 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme4 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme5 = new Janus.Windows.Common.JanusColorScheme();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminCompaniesView));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
            this.gridAdminCompanies = new Janus.Windows.GridEX.GridEX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.editBoxFilter = new Janus.Windows.GridEX.EditControls.EditBox();
            this.ribbon1 = new Janus.Windows.Ribbon.Ribbon();
            this.btncmdHelp = new Janus.Windows.Ribbon.ButtonCommand();
            this.uiComboViewFilter = new Janus.Windows.EditControls.UIComboBox();
            this.btncmdPrint = new Janus.Windows.Ribbon.ButtonCommand();
            this.rtabHome = new Janus.Windows.Ribbon.RibbonTab();
            this.rgroupPrint = new Janus.Windows.Ribbon.RibbonGroup();
            this.rgroupCompanies = new Janus.Windows.Ribbon.RibbonGroup();
            this.btncmdNewCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdCompanyWizard = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdActivateCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdDeactivateCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdDeleteCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.containerControlCommand1 = new Janus.Windows.Ribbon.ContainerControlCommand();
            this.btncmdCopyCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdConvert = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdImportCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.btncmdExportCompany = new Janus.Windows.Ribbon.ButtonCommand();
            this.gridEXPrintDocument1 = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridAdminCompanies)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).BeginInit();
            this.ribbon1.SuspendLayout();
            this.SuspendLayout();
            // 
            // visualStyleManager1
            // 
            janusColorScheme1.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme1.Name = "Black";
            janusColorScheme1.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Black;
            janusColorScheme1.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme2.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme2.Name = "Blue";
            janusColorScheme2.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
            janusColorScheme2.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme3.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme3.Name = "Silver";
            janusColorScheme3.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Silver;
            janusColorScheme3.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme4.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme4.Name = "Custom";
            janusColorScheme4.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
            janusColorScheme4.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            janusColorScheme4.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme5.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme5.Name = "CornflowerBlue";
            janusColorScheme5.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
            janusColorScheme5.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            janusColorScheme5.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme1);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme2);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme3);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme4);
            this.visualStyleManager1.ColorSchemes.Add(janusColorScheme5);
            this.visualStyleManager1.DefaultColorScheme = "CornflowerBlue";
            this.visualStyleManager1.ColorSchemeChanged += new Janus.Windows.Common.ColorSchemeChangedEventHandler(this.visualStyleManager1_ColorSchemeChanged);
            // 
            // gridAdminCompanies
            // 
            this.gridAdminCompanies.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridAdminCompanies.AlternatingColors = true;
            this.gridAdminCompanies.ColumnAutoResize = true;
            this.gridAdminCompanies.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridAdminCompanies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAdminCompanies.FocusStyle = Janus.Windows.GridEX.FocusStyle.AlwaysDashed;
            this.gridAdminCompanies.GridLines = Janus.Windows.GridEX.GridLines.Both;
            this.gridAdminCompanies.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridAdminCompanies.Location = new System.Drawing.Point(0, 175);
            this.gridAdminCompanies.Name = "gridAdminCompanies";
            this.gridAdminCompanies.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.gridAdminCompanies.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            this.gridAdminCompanies.SettingsKey = "gridAdminCompanies";
            this.gridAdminCompanies.Size = new System.Drawing.Size(784, 297);
            this.gridAdminCompanies.TabIndex = 2;
            this.gridAdminCompanies.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridAdminCompanies.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAdminCompanies.VisualStyleManager = this.visualStyleManager1;
            this.gridAdminCompanies.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridAdminCompanies_RowDoubleClick);
            this.gridAdminCompanies.SelectionChanged += new System.EventHandler(this.gridAdminCompanies_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridAdminCompanies);
            this.panel1.Controls.Add(this.panelFilter);
            this.panel1.Controls.Add(this.ribbon1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 472);
            this.panel1.TabIndex = 1;
            // 
            // panelFilter
            // 
            this.panelFilter.BackColor = System.Drawing.Color.Transparent;
            this.panelFilter.Controls.Add(this.editBoxFilter);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilter.Location = new System.Drawing.Point(0, 142);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(784, 33);
            this.panelFilter.TabIndex = 7;
            // 
            // editBoxFilter
            // 
            this.editBoxFilter.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editBoxFilter.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.editBoxFilter.ButtonText = "x";
            this.editBoxFilter.Location = new System.Drawing.Point(12, 6);
            this.editBoxFilter.Name = "editBoxFilter";
            this.editBoxFilter.Size = new System.Drawing.Size(319, 20);
            this.editBoxFilter.TabIndex = 0;
            this.editBoxFilter.VisualStyleManager = this.visualStyleManager1;
            this.editBoxFilter.TextChanged += new System.EventHandler(this.editBoxFilter_TextChanged);
            this.editBoxFilter.ButtonClick += new System.EventHandler(this.editBoxFilter_ButtonClick);
            // 
            // ribbon1
            // 
            this.ribbon1.ControlBoxMenu.BottomCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdHelp});
            this.ribbon1.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.ribbon1.ControlBoxMenu;
            this.ribbon1.Controls.Add(this.uiComboViewFilter);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.QuickAccessCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdPrint,
            this.btncmdHelp});
            this.ribbon1.Size = new System.Drawing.Size(784, 142);
            ribbon1.SuperTipComponent.AutoPopDelay = 2000;
            ribbon1.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ribbon1.SuperTipComponent.ImageList = null;
            this.ribbon1.TabIndex = 1;
            this.ribbon1.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.rtabHome});
            // 
            // btncmdHelp
            // 
            this.btncmdHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdHelp.Icon")));
            this.btncmdHelp.Key = "btncmdHelp";
            this.btncmdHelp.Name = "btncmdHelp";
            this.btncmdHelp.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdHelp.SuperTipSettings.ImageListProvider = this.btncmdHelp;
            this.btncmdHelp.Text = "";
            this.btncmdHelp.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdHelp_Click);
            // 
            // uiComboViewFilter
            // 
            this.uiComboViewFilter.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "Show All";
            uiComboBoxItem1.Value = "ShowAll";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "Show Active Only";
            uiComboBoxItem2.Value = "ShowActiveOnly";
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "Show Inactive Only";
            uiComboBoxItem3.Value = "ShowInactiveOnly";
            this.uiComboViewFilter.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
            this.uiComboViewFilter.Location = new System.Drawing.Point(218, 100);
            this.uiComboViewFilter.Name = "uiComboViewFilter";
            this.uiComboViewFilter.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiComboViewFilter.Size = new System.Drawing.Size(140, 20);
            this.uiComboViewFilter.TabIndex = 11;
            this.uiComboViewFilter.VisualStyleManager = this.visualStyleManager1;
            this.uiComboViewFilter.SelectedIndexChanged += new System.EventHandler(this.uiComboViewFilter_SelectedIndexChanged);
            // 
            // btncmdPrint
            // 
            this.btncmdPrint.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdPrint.Icon")));
            this.btncmdPrint.Key = "btncmdPrint";
            this.btncmdPrint.Name = "btncmdPrint";
            this.btncmdPrint.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdPrint.SuperTipSettings.ImageListProvider = this.btncmdPrint;
            this.btncmdPrint.Text = "btncmdPrint";
            this.btncmdPrint.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdPrint_Click);
            // 
            // rtabHome
            // 
            this.rtabHome.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rgroupPrint,
            this.rgroupCompanies});
            this.rtabHome.Key = "rtabHome";
            this.rtabHome.Name = "rtabHome";
            this.rtabHome.Text = "Home";
            // 
            // rgroupPrint
            // 
            this.rgroupPrint.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdPrint});
            this.rgroupPrint.DialogButtonSuperTipSettings.ImageListProvider = this.rgroupPrint;
            this.rgroupPrint.Key = "rgroupPrint";
            this.rgroupPrint.Name = "rgroupPrint";
            this.rgroupPrint.SuperTipSettings.ImageListProvider = this.rgroupPrint;
            this.rgroupPrint.Text = "rgroupPrint";
            // 
            // rgroupCompanies
            // 
            this.rgroupCompanies.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdNewCompany,
            this.btncmdCompanyWizard,
            this.btncmdActivateCompany,
            this.btncmdDeactivateCompany,
            this.btncmdDeleteCompany,
            this.containerControlCommand1,
            this.btncmdCopyCompany,
            this.btncmdConvert,
            this.btncmdImportCompany,
            this.btncmdExportCompany});
            this.rgroupCompanies.DialogButtonSuperTipSettings.ImageListProvider = this.rgroupCompanies;
            this.rgroupCompanies.Key = "rgroupCompanies";
            this.rgroupCompanies.Name = "rgroupCompanies";
            this.rgroupCompanies.SuperTipSettings.ImageListProvider = this.rgroupCompanies;
            this.rgroupCompanies.Text = "Companies";
            // 
            // btncmdNewCompany
            // 
            this.btncmdNewCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdNewCompany.Icon")));
            this.btncmdNewCompany.Key = "btncmdNewCompany";
            this.btncmdNewCompany.Name = "btncmdNewCompany";
            this.btncmdNewCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdNewCompany.SuperTipSettings.ImageListProvider = this.btncmdNewCompany;
            this.btncmdNewCompany.Text = "New Company";
            this.btncmdNewCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdNewCompany_Click);
            // 
            // btncmdCompanyWizard
            // 
            this.btncmdCompanyWizard.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdCompanyWizard.Icon")));
            this.btncmdCompanyWizard.Key = "btncmdCompanyWizard";
            this.btncmdCompanyWizard.Name = "btncmdCompanyWizard";
            this.btncmdCompanyWizard.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdCompanyWizard.SuperTipSettings.ImageListProvider = this.btncmdCompanyWizard;
            this.btncmdCompanyWizard.Text = "Company Wizard";
            this.btncmdCompanyWizard.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdCompanyWizard_Click);
            // 
            // btncmdActivateCompany
            // 
            this.btncmdActivateCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdActivateCompany.Icon")));
            this.btncmdActivateCompany.Key = "btncmdActivateCompany";
            this.btncmdActivateCompany.Name = "btncmdActivateCompany";
            this.btncmdActivateCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdActivateCompany.SuperTipSettings.ImageListProvider = this.btncmdActivateCompany;
            this.btncmdActivateCompany.Text = "Activate Company";
            this.btncmdActivateCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdActivateCompany_Click);
            // 
            // btncmdDeactivateCompany
            // 
            this.btncmdDeactivateCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdDeactivateCompany.Icon")));
            this.btncmdDeactivateCompany.Key = "btncmdDeactivateCompany";
            this.btncmdDeactivateCompany.Name = "btncmdDeactivateCompany";
            this.btncmdDeactivateCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdDeactivateCompany.SuperTipSettings.ImageListProvider = this.btncmdDeactivateCompany;
            this.btncmdDeactivateCompany.Text = "Deactivate Company";
            this.btncmdDeactivateCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdDeactivateCompany_Click);
            // 
            // btncmdDeleteCompany
            // 
            this.btncmdDeleteCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdDeleteCompany.Icon")));
            this.btncmdDeleteCompany.Key = "btncmdDeleteCompany";
            this.btncmdDeleteCompany.Name = "btncmdDeleteCompany";
            this.btncmdDeleteCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdDeleteCompany.SuperTipSettings.ImageListProvider = this.btncmdDeleteCompany;
            this.btncmdDeleteCompany.Text = "Delete Company";
            this.btncmdDeleteCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdDeleteCompany_Click);
            // 
            // containerControlCommand1
            // 
            this.containerControlCommand1.Control = this.uiComboViewFilter;
            this.containerControlCommand1.ControlWidth = 140;
            this.containerControlCommand1.Key = "containerControlCommand1";
            this.containerControlCommand1.Name = "containerControlCommand1";
            this.containerControlCommand1.SuperTipSettings.ImageListProvider = this.containerControlCommand1;
            this.containerControlCommand1.Text = "";
            // 
            // btncmdCopyCompany
            // 
            this.btncmdCopyCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdCopyCompany.Icon")));
            this.btncmdCopyCompany.Key = "btncmdCopyCompany";
            this.btncmdCopyCompany.Name = "btncmdCopyCompany";
            this.btncmdCopyCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdCopyCompany.SuperTipSettings.ImageListProvider = this.btncmdCopyCompany;
            this.btncmdCopyCompany.Text = "btncmdCopyCompany";
            this.btncmdCopyCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdCopyCompany_Click);
            // 
            // btncmdConvert
            // 
            this.btncmdConvert.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdConvert.Icon")));
            this.btncmdConvert.Key = "btncmdConvert";
            this.btncmdConvert.Name = "btncmdConvert";
            this.btncmdConvert.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdConvert.SuperTipSettings.ImageListProvider = this.btncmdConvert;
            this.btncmdConvert.Text = "btncmdConvert";
            this.btncmdConvert.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdConvert_Click);
            // 
            // btncmdImportCompany
            // 
            this.btncmdImportCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdImportCompany.Icon")));
            this.btncmdImportCompany.Key = "btncmdImportCompany";
            this.btncmdImportCompany.Name = "btncmdImportCompany";
            this.btncmdImportCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdImportCompany.SuperTipSettings.ImageListProvider = this.btncmdImportCompany;
            this.btncmdImportCompany.Text = "btncmdImportCompany";
            this.btncmdImportCompany.Visible = false;
            this.btncmdImportCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdImportCompany_Click);
            // 
            // btncmdExportCompany
            // 
            this.btncmdExportCompany.Icon = ((System.Drawing.Icon)(resources.GetObject("btncmdExportCompany.Icon")));
            this.btncmdExportCompany.Key = "btncmdExportCompany";
            this.btncmdExportCompany.Name = "btncmdExportCompany";
            this.btncmdExportCompany.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this.btncmdExportCompany.SuperTipSettings.ImageListProvider = this.btncmdExportCompany;
            this.btncmdExportCompany.Text = "btncmdExportCompany";
            this.btncmdExportCompany.Visible = false;
            this.btncmdExportCompany.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdExportCompany_Click);
            // 
            // gridEXPrintDocument1
            // 
            this.gridEXPrintDocument1.GridEX = this.gridAdminCompanies;
            this.gridEXPrintDocument1.HeaderDistance = 50;
            this.gridEXPrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.gridEXPrintDocument1_PrintPage);
            // 
            // AdminCompaniesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "AdminCompaniesView";
            this.Size = new System.Drawing.Size(784, 472);
            this.RightToLeftChanged += new System.EventHandler(this.AdminCompaniesView_RightToLeftChanged);
            this.Resize += new System.EventHandler(this.AdminCompaniesView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridAdminCompanies)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon1)).EndInit();
            this.ribbon1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyList mUICompanyList;
        private Janus.Windows.GridEX.GridEXTable mTable;

        private long langID;

        private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
        private Janus.Windows.GridEX.GridEX gridAdminCompanies;
        private System.Windows.Forms.Panel panel1;
        private Janus.Windows.Ribbon.Ribbon ribbon1;
        private Janus.Windows.Ribbon.RibbonTab rtabHome;
        private Janus.Windows.Ribbon.RibbonGroup rgroupCompanies;
        private Janus.Windows.Ribbon.ButtonCommand btncmdNewCompany;
        private Janus.Windows.Ribbon.ButtonCommand btncmdActivateCompany;
        private Janus.Windows.Ribbon.ButtonCommand btncmdDeactivateCompany;
        private Janus.Windows.Ribbon.ButtonCommand btncmdDeleteCompany;
        private Janus.Windows.Ribbon.ButtonCommand btncmdCompanyWizard;
        private Janus.Windows.EditControls.UIComboBox uiComboViewFilter;
        private Janus.Windows.Ribbon.ContainerControlCommand containerControlCommand1;
        private Janus.Windows.Ribbon.RibbonGroup rgroupPrint;
        private Janus.Windows.Ribbon.ButtonCommand btncmdPrint;
        private Janus.Windows.GridEX.GridEXPrintDocument gridEXPrintDocument1;
        private Janus.Windows.Ribbon.ButtonCommand btncmdHelp;
        private Janus.Windows.Ribbon.ButtonCommand btncmdConvert;
        private Janus.Windows.Ribbon.ButtonCommand btncmdExportCompany;
        private Janus.Windows.Ribbon.ButtonCommand btncmdImportCompany;
        private System.Windows.Forms.Panel panelFilter;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxFilter;
        private Janus.Windows.Ribbon.ButtonCommand btncmdCopyCompany;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
