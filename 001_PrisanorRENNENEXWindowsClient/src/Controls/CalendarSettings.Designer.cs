namespace Prisanor.RENNENEX.WindowsClient.Controls
{
    partial class CalendarSettings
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
            components = new System.ComponentModel.Container();
            Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme3 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme4 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.Common.JanusColorScheme janusColorScheme5 = new Janus.Windows.Common.JanusColorScheme();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem7 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem8 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem9 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem10 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem11 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem12 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem13 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem14 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem15 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem16 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem17 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem18 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem19 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem20 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem21 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem22 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem23 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem24 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem25 = new Janus.Windows.EditControls.UIComboBoxItem();

            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiComboBoxYearDay = new Janus.Windows.EditControls.UIComboBox();
            this.uiComboBoxYearMonth = new Janus.Windows.EditControls.UIComboBox();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.calendarCombo1 = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiComboBox1 = new Janus.Windows.EditControls.UIComboBox();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiCheckBoxMonday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxSunday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxTuesday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxSaturday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxWednesday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxFriday = new Janus.Windows.EditControls.UICheckBox();
            this.uiCheckBoxThursday = new Janus.Windows.EditControls.UICheckBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.ControlContainer;
            this.uiGroupBox1.Controls.Add(this.uiGroupBox5);
            this.uiGroupBox1.Controls.Add(this.uiGroupBox4);
            this.uiGroupBox1.Controls.Add(this.uiGroupBox3);
            this.uiGroupBox1.Controls.Add(this.uiGroupBox2);
            this.uiGroupBox1.Controls.Add(this.gridEX1);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox1.Size = new System.Drawing.Size(660, 301);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Border;
            this.uiGroupBox5.Controls.Add(this.uiComboBoxYearDay);
            this.uiGroupBox5.Controls.Add(this.uiComboBoxYearMonth);
            this.uiGroupBox5.Location = new System.Drawing.Point(194, 160);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox5.Size = new System.Drawing.Size(386, 61);
            this.uiGroupBox5.TabIndex = 13;
            this.uiGroupBox5.Text = "Year Ending";
            this.uiGroupBox5.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiComboBoxYearDay
            // 
            this.uiComboBoxYearDay.Location = new System.Drawing.Point(235, 20);
            this.uiComboBoxYearDay.Name = "uiComboBoxYearDay";
            this.uiComboBoxYearDay.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiComboBoxYearDay.Size = new System.Drawing.Size(128, 20);
            this.uiComboBoxYearDay.TabIndex = 1;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.IsSeparator = false;
            uiComboBoxItem1.Text = "1st";
            uiComboBoxItem1.Value = 1;
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.IsSeparator = false;
            uiComboBoxItem2.Text = "2nd";
            uiComboBoxItem2.Value = 2;
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.IsSeparator = false;
            uiComboBoxItem3.Text = "3rd";
            uiComboBoxItem3.Value = 3;
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.IsSeparator = false;
            uiComboBoxItem4.Text = "4th";
            uiComboBoxItem4.Value = 4;
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.IsSeparator = false;
            uiComboBoxItem5.Text = "5th";
            uiComboBoxItem5.Value = 5;
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.IsSeparator = false;
            uiComboBoxItem6.Text = "6th";
            uiComboBoxItem6.Value = 6;
            this.uiComboBoxYearDay.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3,
            uiComboBoxItem4,
            uiComboBoxItem5,
            uiComboBoxItem6});
            this.uiComboBoxYearDay.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiComboBoxYearMonth
            // 
            this.uiComboBoxYearMonth.Location = new System.Drawing.Point(29, 20);
            this.uiComboBoxYearMonth.Name = "uiComboBoxYearMonth";
            this.uiComboBoxYearMonth.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiComboBoxYearMonth.Size = new System.Drawing.Size(128, 20);
            this.uiComboBoxYearMonth.TabIndex = 0;
            uiComboBoxItem7.FormatStyle.Alpha = 0;
            uiComboBoxItem7.IsSeparator = false;
            uiComboBoxItem7.Text = "January";
            uiComboBoxItem7.Value = "January";
            uiComboBoxItem8.FormatStyle.Alpha = 0;
            uiComboBoxItem8.IsSeparator = false;
            uiComboBoxItem8.Text = "February";
            uiComboBoxItem8.Value = "February";
            uiComboBoxItem9.FormatStyle.Alpha = 0;
            uiComboBoxItem9.IsSeparator = false;
            uiComboBoxItem9.Text = "March";
            uiComboBoxItem9.Value = "March";
            uiComboBoxItem10.FormatStyle.Alpha = 0;
            uiComboBoxItem10.IsSeparator = false;
            uiComboBoxItem10.Text = "April";
            uiComboBoxItem10.Value = "April";
            uiComboBoxItem11.FormatStyle.Alpha = 0;
            uiComboBoxItem11.IsSeparator = false;
            uiComboBoxItem11.Text = "May";
            uiComboBoxItem11.Value = "May";
            uiComboBoxItem12.FormatStyle.Alpha = 0;
            uiComboBoxItem12.IsSeparator = false;
            uiComboBoxItem12.Text = "June";
            uiComboBoxItem12.Value = "June";
            uiComboBoxItem13.FormatStyle.Alpha = 0;
            uiComboBoxItem13.IsSeparator = false;
            uiComboBoxItem13.Text = "July";
            uiComboBoxItem13.Value = "July";
            uiComboBoxItem14.FormatStyle.Alpha = 0;
            uiComboBoxItem14.IsSeparator = false;
            uiComboBoxItem14.Text = "August";
            uiComboBoxItem14.Value = "August";
            uiComboBoxItem15.FormatStyle.Alpha = 0;
            uiComboBoxItem15.IsSeparator = false;
            uiComboBoxItem15.Text = "September";
            uiComboBoxItem15.Value = "September";
            uiComboBoxItem16.FormatStyle.Alpha = 0;
            uiComboBoxItem16.IsSeparator = false;
            uiComboBoxItem16.Text = "October";
            uiComboBoxItem16.Value = "October";
            uiComboBoxItem17.FormatStyle.Alpha = 0;
            uiComboBoxItem17.IsSeparator = false;
            uiComboBoxItem17.Text = "November";
            uiComboBoxItem17.Value = "November";
            uiComboBoxItem18.FormatStyle.Alpha = 0;
            uiComboBoxItem18.IsSeparator = false;
            uiComboBoxItem18.Text = "December";
            uiComboBoxItem18.Value = "December";
            this.uiComboBoxYearMonth.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem7,
            uiComboBoxItem8,
            uiComboBoxItem9,
            uiComboBoxItem10,
            uiComboBoxItem11,
            uiComboBoxItem12,
            uiComboBoxItem13,
            uiComboBoxItem14,
            uiComboBoxItem15,
            uiComboBoxItem16,
            uiComboBoxItem17,
            uiComboBoxItem18});
            this.uiComboBoxYearMonth.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Border;
            this.uiGroupBox4.Controls.Add(this.calendarCombo1);
            this.uiGroupBox4.Location = new System.Drawing.Point(403, 92);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox4.Size = new System.Drawing.Size(177, 61);
            this.uiGroupBox4.TabIndex = 12;
            this.uiGroupBox4.Text = "Bi-weekly Date";
            this.uiGroupBox4.VisualStyleManager = this.visualStyleManager1;
            // 
            // calendarCombo1
            // 
            // 
            // calendarCombo1.DropDownCalendar
            // 
            this.calendarCombo1.DropDownCalendar.Name = "";
            this.calendarCombo1.Location = new System.Drawing.Point(26, 22);
            this.calendarCombo1.Name = "calendarCombo1";
            this.calendarCombo1.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.calendarCombo1.Size = new System.Drawing.Size(128, 20);
            this.calendarCombo1.TabIndex = 0;
            this.calendarCombo1.Value = new System.DateTime(2008, 6, 4, 0, 0, 0, 0);
            this.calendarCombo1.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.calendarCombo1.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Border;
            this.uiGroupBox3.Controls.Add(this.uiComboBox1);
            this.uiGroupBox3.Location = new System.Drawing.Point(194, 92);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox3.Size = new System.Drawing.Size(177, 61);
            this.uiGroupBox3.TabIndex = 11;
            this.uiGroupBox3.Text = "Week Ending Day";
            this.uiGroupBox3.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiComboBox1
            // 
            uiComboBoxItem19.FormatStyle.Alpha = 0;
            uiComboBoxItem19.IsSeparator = false;
            uiComboBoxItem19.Text = "Sunday";
            uiComboBoxItem19.Value = "Sunday";
            uiComboBoxItem20.FormatStyle.Alpha = 0;
            uiComboBoxItem20.IsSeparator = false;
            uiComboBoxItem20.Text = "Monday";
            uiComboBoxItem20.Value = "Monday";
            uiComboBoxItem21.FormatStyle.Alpha = 0;
            uiComboBoxItem21.IsSeparator = false;
            uiComboBoxItem21.Text = "Tuesday";
            uiComboBoxItem21.Value = "Tuesday";
            uiComboBoxItem22.FormatStyle.Alpha = 0;
            uiComboBoxItem22.IsSeparator = false;
            uiComboBoxItem22.Text = "Wednesday";
            uiComboBoxItem22.Value = "Wednesday";
            uiComboBoxItem23.FormatStyle.Alpha = 0;
            uiComboBoxItem23.IsSeparator = false;
            uiComboBoxItem23.Text = "Thursday";
            uiComboBoxItem23.Value = "Thursday";
            uiComboBoxItem24.FormatStyle.Alpha = 0;
            uiComboBoxItem24.IsSeparator = false;
            uiComboBoxItem24.Text = "Friday";
            uiComboBoxItem24.Value = "Friday";
            uiComboBoxItem25.FormatStyle.Alpha = 0;
            uiComboBoxItem25.IsSeparator = false;
            uiComboBoxItem25.Text = "Saturday";
            uiComboBoxItem25.Value = "Saturday";
            this.uiComboBox1.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem19,
            uiComboBoxItem20,
            uiComboBoxItem21,
            uiComboBoxItem22,
            uiComboBoxItem23,
            uiComboBoxItem24,
            uiComboBoxItem25});
            this.uiComboBox1.Location = new System.Drawing.Point(29, 24);
            this.uiComboBox1.Name = "uiComboBox1";
            this.uiComboBox1.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiComboBox1.Size = new System.Drawing.Size(128, 20);
            this.uiComboBox1.TabIndex = 0;
            this.uiComboBox1.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackgroundStyle = Janus.Windows.EditControls.BackgroundStyle.Border;
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxMonday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxSunday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxTuesday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxSaturday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxWednesday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxFriday);
            this.uiGroupBox2.Controls.Add(this.uiCheckBoxThursday);
            this.uiGroupBox2.Location = new System.Drawing.Point(194, 14);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiGroupBox2.Size = new System.Drawing.Size(386, 72);
            this.uiGroupBox2.TabIndex = 10;
            this.uiGroupBox2.Text = "Days Open";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.uiGroupBox2.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxMonday
            // 
            this.uiCheckBoxMonday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxMonday.Location = new System.Drawing.Point(29, 19);
            this.uiCheckBoxMonday.Name = "uiCheckBoxMonday";
            this.uiCheckBoxMonday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxMonday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxMonday.TabIndex = 3;
            this.uiCheckBoxMonday.Text = "Monday";
            this.uiCheckBoxMonday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxSunday
            // 
            this.uiCheckBoxSunday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxSunday.Location = new System.Drawing.Point(205, 43);
            this.uiCheckBoxSunday.Name = "uiCheckBoxSunday";
            this.uiCheckBoxSunday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxSunday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxSunday.TabIndex = 9;
            this.uiCheckBoxSunday.Text = "Sunday";
            this.uiCheckBoxSunday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxTuesday
            // 
            this.uiCheckBoxTuesday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxTuesday.Location = new System.Drawing.Point(117, 19);
            this.uiCheckBoxTuesday.Name = "uiCheckBoxTuesday";
            this.uiCheckBoxTuesday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxTuesday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxTuesday.TabIndex = 4;
            this.uiCheckBoxTuesday.Text = "Tuesday";
            this.uiCheckBoxTuesday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxSaturday
            // 
            this.uiCheckBoxSaturday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxSaturday.Location = new System.Drawing.Point(117, 43);
            this.uiCheckBoxSaturday.Name = "uiCheckBoxSaturday";
            this.uiCheckBoxSaturday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxSaturday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxSaturday.TabIndex = 8;
            this.uiCheckBoxSaturday.Text = "Saturday";
            this.uiCheckBoxSaturday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxWednesday
            // 
            this.uiCheckBoxWednesday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxWednesday.Location = new System.Drawing.Point(205, 19);
            this.uiCheckBoxWednesday.Name = "uiCheckBoxWednesday";
            this.uiCheckBoxWednesday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxWednesday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxWednesday.TabIndex = 5;
            this.uiCheckBoxWednesday.Text = "Wednesday";
            this.uiCheckBoxWednesday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxFriday
            // 
            this.uiCheckBoxFriday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxFriday.Location = new System.Drawing.Point(29, 43);
            this.uiCheckBoxFriday.Name = "uiCheckBoxFriday";
            this.uiCheckBoxFriday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxFriday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxFriday.TabIndex = 7;
            this.uiCheckBoxFriday.Text = "Friday";
            this.uiCheckBoxFriday.VisualStyleManager = this.visualStyleManager1;
            // 
            // uiCheckBoxThursday
            // 
            this.uiCheckBoxThursday.BackColor = System.Drawing.Color.Transparent;
            this.uiCheckBoxThursday.Location = new System.Drawing.Point(293, 19);
            this.uiCheckBoxThursday.Name = "uiCheckBoxThursday";
            this.uiCheckBoxThursday.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.uiCheckBoxThursday.Size = new System.Drawing.Size(82, 18);
            this.uiCheckBoxThursday.TabIndex = 6;
            this.uiCheckBoxThursday.Text = "Thursday";
            this.uiCheckBoxThursday.VisualStyleManager = this.visualStyleManager1;
            // 
            // gridEX1
            // 
            this.gridEX1.Location = new System.Drawing.Point(14, 14);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.gridEX1.Office2007CustomColor = System.Drawing.Color.CornflowerBlue;
            this.gridEX1.Size = new System.Drawing.Size(160, 207);
            this.gridEX1.TabIndex = 2;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.VisualStyleManager = this.visualStyleManager1;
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
            janusColorScheme3.Name = "Blue";
            janusColorScheme3.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
            janusColorScheme3.Office2007CustomColor = System.Drawing.Color.Empty;
            janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
            janusColorScheme4.HighlightTextColor = System.Drawing.SystemColors.HighlightText;
            janusColorScheme4.Name = "Silver";
            janusColorScheme4.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Silver;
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
            // CalendarSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "CalendarSettings";
            this.Size = new System.Drawing.Size(660, 301);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxMonday;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxThursday;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxWednesday;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxTuesday;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxSunday;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxSaturday;
        private Janus.Windows.EditControls.UICheckBox uiCheckBoxFriday;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIComboBox uiComboBox1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
        private Janus.Windows.EditControls.UIComboBox uiComboBoxYearMonth;
        private Janus.Windows.EditControls.UIComboBox uiComboBoxYearDay;
    }
}
