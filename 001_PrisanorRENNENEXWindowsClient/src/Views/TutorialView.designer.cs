namespace Prisanor.RENNENEX.WindowsClient.Views
{
    partial class TutorialView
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
			this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
			this.ribbonTutorialView = new Janus.Windows.Ribbon.Ribbon();
			this.rtabHome = new Janus.Windows.Ribbon.RibbonTab();
			this.rgroupTutorialControls = new Janus.Windows.Ribbon.RibbonGroup();
			this.btncmdDockUndockTutorialView = new Janus.Windows.Ribbon.ButtonCommand();
			((System.ComponentModel.ISupportInitialize)(this.ribbonTutorialView)).BeginInit();
			this.SuspendLayout();
			// 
			// visualStyleManager1
			// 
			janusColorScheme1.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
			janusColorScheme1.Name = "CornflowerBlue";
			janusColorScheme1.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme1.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme2.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
			janusColorScheme2.Name = "Black";
			janusColorScheme2.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Black;
			janusColorScheme2.Office2007CustomColor = System.Drawing.Color.Empty;
			janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme3.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
			janusColorScheme3.Name = "Silver";
			janusColorScheme3.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Silver;
			janusColorScheme3.Office2007CustomColor = System.Drawing.Color.Empty;
			janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme4.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
			janusColorScheme4.Name = "Blue";
			janusColorScheme4.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
			janusColorScheme4.Office2007CustomColor = System.Drawing.Color.Empty;
			janusColorScheme4.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme5.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
			janusColorScheme5.Name = "Custom";
			janusColorScheme5.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme5.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
			janusColorScheme5.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			this.visualStyleManager1.ColorSchemes.Add(janusColorScheme1);
			this.visualStyleManager1.ColorSchemes.Add(janusColorScheme2);
			this.visualStyleManager1.ColorSchemes.Add(janusColorScheme3);
			this.visualStyleManager1.ColorSchemes.Add(janusColorScheme4);
			this.visualStyleManager1.ColorSchemes.Add(janusColorScheme5);
			// 
			// ribbonTutorialView
			// 
			this.ribbonTutorialView.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.ribbonTutorialView.ControlBoxMenu;
			this.ribbonTutorialView.ItemRows = 2;
			this.ribbonTutorialView.Location = new System.Drawing.Point(0, 0);
			this.ribbonTutorialView.Name = "ribbonTutorialView";
			this.ribbonTutorialView.Size = new System.Drawing.Size(584, 120);
			this.ribbonTutorialView.SuperTipComponent.AutoPopDelay = 2000;
			this.ribbonTutorialView.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ribbonTutorialView.SuperTipComponent.ImageList = null;
			this.ribbonTutorialView.TabIndex = 0;
			this.ribbonTutorialView.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.rtabHome});
			this.ribbonTutorialView.Visible = false;
			// 
			// rtabHome
			// 
			this.rtabHome.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.rgroupTutorialControls});
			this.rtabHome.Key = "rtabHome";
			this.rtabHome.Name = "rtabHome";
			this.rtabHome.Text = "rtabHome";
			// 
			// rgroupTutorialControls
			// 
			this.rgroupTutorialControls.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdDockUndockTutorialView});
			this.rgroupTutorialControls.DialogButtonSuperTipSettings.ImageListProvider = this.rgroupTutorialControls;
			this.rgroupTutorialControls.Key = "rgroupTutorialControls";
			this.rgroupTutorialControls.Name = "rgroupTutorialControls";
			this.rgroupTutorialControls.SuperTipSettings.ImageListProvider = this.rgroupTutorialControls;
			this.rgroupTutorialControls.Text = "rgroupTutorialControls";
			// 
			// btncmdDockUndockTutorialView
			// 
			this.btncmdDockUndockTutorialView.Key = "btncmdDockUndockTutorialView";
			this.btncmdDockUndockTutorialView.Name = "btncmdDockUndockTutorialView";
			this.btncmdDockUndockTutorialView.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
			this.btncmdDockUndockTutorialView.SuperTipSettings.ImageListProvider = this.btncmdDockUndockTutorialView;
			this.btncmdDockUndockTutorialView.Text = "btncmdDockUndockTutorialView";
			this.btncmdDockUndockTutorialView.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdDockUndockTutorialView_Click);
			// 
			// TutorialView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ribbonTutorialView);
			this.Name = "TutorialView";
			this.Size = new System.Drawing.Size(584, 407);
			this.ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.Tutorial;
			((System.ComponentModel.ISupportInitialize)(this.ribbonTutorialView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

        private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
        private Janus.Windows.Ribbon.Ribbon ribbonTutorialView;
        private Janus.Windows.Ribbon.RibbonTab rtabHome;
        private Janus.Windows.Ribbon.RibbonGroup rgroupTutorialControls;
        private Janus.Windows.Ribbon.ButtonCommand btncmdDockUndockTutorialView;

    }
}
