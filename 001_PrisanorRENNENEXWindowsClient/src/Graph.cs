/*
 * Defines a Windows Forms user control that draws one statistic as a graph tile and carries the
 * display, period and font options that control it. The constructor fills in default periods,
 * orientation, grid and display style and builds the reusable string formats. Assigning User loads
 * per-user font, line and header settings from the user's view settings and then relabels every
 * context-menu item in that user's language. Setting Period7R also sets a matching base period and
 * graph period, and Selected swaps the background image. Most other members store values for the
 * drawing and printing code without triggering a repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class Graph : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Four line dash patterns, presumably one for each of the four comboStat slots below.
		/// </summary>
		DashStyle dashStyle0 = DashStyle.Solid;
		DashStyle dashStyle1 = DashStyle.Dash;
		DashStyle dashStyle2 = DashStyle.Dot;
		DashStyle dashStyle3 = DashStyle.DashDot;

		/// <summary>
		/// headerTop is used on screen and headerTopPrint when printing, so the header can sit in a
		/// different place on paper. Only headerTop is loaded from user settings.
		/// </summary>
		bool headerTop = true, headerTopPrint = true;
		/// <summary>
		/// These defaults match the fallbacks used when the User setter reads GraphLineThickness
		/// and BorderLineThickness, so a tile looks the same whether or not a user is assigned.
		/// </summary>
		float lineThickness = 10.0f;
		float borderThickness = 3.0f;
		bool autoShrinkLine = true;
		bool mShowNotesOnHover = false, mShowValues = false;
        bool mConditionMenuEnabled = true;
		bool mShowCompanyName = true, printCompanyName = true;
		bool mSelected = false;
		bool shadow = true;
		bool isMouseHovered = false;
		private Statistic comboStat0 = null;
		private Statistic comboStat1 = null;
		private Statistic comboStat2 = null;
		private Statistic comboStat3 = null;
		private int comboDateRow1Shiftby = Int32.MaxValue;
		private int comboDateRow2Shiftby = Int32.MaxValue;
		private int comboDateRow3Shiftby = Int32.MaxValue;
		private int comboDateRow4Shiftby = Int32.MaxValue;
		/// <summary>
		/// Each of these label arrays holds four entries, the same count as the comboStat fields
		/// above.
		/// </summary>
		string[] strCompanyName = new string[4];
		string[] strStatistic = new string[4];
		string[] strEmployee = new string[4];
		string[] strPost = new string[4];
		string[] str1Div = new string[4];
		string[] strMulti = new string[4];
		Platform.Quota quota7R = new Quota();

		// font info vars
		int fontSizeTitle = 16;
		/// <summary>
		/// Font sizes are in points. The User setter replaces any stored size of 4 or less with
		/// these same defaults.
		/// </summary>
		int fontSizeHeader = 13;
		int fontSizeScale = 11;
		int fontSizeDate = 11;
		int fontSizeValue = 13;

		string testStringScale = "$88,888.00";
		string testStringNoScale = "8888.";
		string testStringDate = "88 Mym";

		System.Drawing.Printing.PrintDocument m_printDoc = null;
		private GraphInfoPoints m_infoPoints = new GraphInfoPoints();
		private int m_lastMouseX = 0;
		private int m_lastMouseY = 0;
		private GraphInfoPoints m_changesLogPoints = new GraphInfoPoints();
		private Dialogs.frmGraphViewer frmGraphViewer = null;
		bool mIsExpanded = false;
		long ExcelChartTypeLine = 4;    // xlLine, 2D
		long ExcelChartType3DLine = -4101;//xlLine, 3D
		long ExcelChartType3DColumn = -4100;//xlColumn, 3D
		long ExcelChartType3DCylinder = 98;
		long ExcelLineMarkerCircle = 8;
		long ExcelLineMarkerNone = -4142;

		public Graph(Prisanor.RENNENEX.Platform.Statistic theStat)
		{
            // InitializeComponent must run first, because the menu items, background and border
            // used later, including by the Selected setter below, are created there.
            InitializeComponent();
			// The shared settings are captured before any User is assigned, because the User
			// setter falls back to settings.LanguageID when there is no real user.
			settings = Prisanor.RENNENEX.WindowsClient.Program.Settings;

			mChangesLog = new Notes();

			// The 7R fields are assigned directly, not through the Period7R setter. The base and
			// graph periods here repeat the setter's MonthByMonth case, so the two stay
			// consistent.
			bDontRedrawNow = false;
			shadow = true;
			numOfPeriods = 13;
			numOf7RPeriods = 7;
			period = Statistic.StatPeriodType.Monthly;
			orientation = Statistic.GraphOrientation.Horizontal;
			gridStyle = Statistic.GraphGridStyle.Solid;
			graphDisplayType = Statistic.GraphDisplayType.Line;
			period7R = Statistic.Stat7RPeriodType.MonthByMonth;
			period7RBase = Statistic.StatPeriodType.Daily;
			period7RGraph = Statistic.StatPeriodType.Monthly;
            // Setting Selected to false at this point also chooses the initial background image:
            // isMouseHovered is still false, so the plain background is used.
            this.Selected = false;

			m_statistic = theStat;

			// These formats are built once and reused for drawing text. NoWrap keeps every label
			// on a single line. Alignment picks centre, left or right placement, and
			// formatVertical draws text rotated for vertical axis labels.
			formatCenter = new StringFormat();
			formatCenter.Alignment = StringAlignment.Center;
			formatCenter.FormatFlags = StringFormatFlags.NoWrap;
			formatLeft = new StringFormat();
			formatLeft.Alignment = StringAlignment.Near;
			formatLeft.FormatFlags = StringFormatFlags.NoWrap;
			formatRight = new StringFormat();
			formatRight.Alignment = StringAlignment.Far;
			formatRight.FormatFlags = StringFormatFlags.NoWrap;
			formatVertical = new StringFormat();
			formatVertical.Alignment = StringAlignment.Near;
			formatVertical.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
        }

		public User User
		{
			get { return mUser; }
			set {
				// The value is stored before it is checked, so a null or ID-0 user is still
				// returned by the getter. Such a user only changes the language, and the font
				// fields keep whatever values they already had.
				mUser = value;
				if (mUser != null && mUser.UserID != 0)
				{
					langID = mUser.Language;
					// User font info
					fontNameTitle = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphOptions", "TitleFont", "Arial");
					fontSizeTitle = mUser.UserViewSettings.GetSettingInt(mUser.UserID, "GraphOptions", "TitleFontSize", 16);
					// A stored size of 4 or less counts as unusable and is reset to the default,
					// so 0 or a negative value from storage never reaches font creation.
					if (fontSizeTitle <= 4) fontSizeTitle = 16;
					fontColorTitle = mUser.UserViewSettings.GetSettingColor(mUser.UserID, "GraphOptions", "TitleFontColor", Color.DarkBlue);
					// The style is reset to Regular before the flags are ORed in, so a style left
					// over from a previously assigned user cannot carry across.
					fontStyleTitle = FontStyle.Regular;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "TitleFontBold", false)) fontStyleTitle |= FontStyle.Bold;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "TitleFontItalic", false)) fontStyleTitle |= FontStyle.Italic;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "TitleFontUnderline", false)) fontStyleTitle |= FontStyle.Underline;
					fontAutoShrinkTitle = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "AutoShrinkTitle", true);

					fontNameHeader = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphOptions", "HeaderFont", "Arial");
					fontSizeHeader = mUser.UserViewSettings.GetSettingInt(mUser.UserID, "GraphOptions", "HeaderFontSize", 13);
					if (fontSizeHeader <= 4) fontSizeHeader = 13;
					fontColorHeader = mUser.UserViewSettings.GetSettingColor(mUser.UserID, "GraphOptions", "HeaderFontColor", Color.DarkBlue);
					fontStyleHeader = FontStyle.Regular;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "HeaderFontBold", false)) fontStyleHeader |= FontStyle.Bold;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "HeaderFontItalic", false)) fontStyleHeader |= FontStyle.Italic;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "HeaderFontUnderline", false)) fontStyleHeader |= FontStyle.Underline;
					fontAutoShrinkHeader = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "AutoShrinkHeader", true);

					fontNameScale = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphOptions", "ScaleFont", "Arial");
					fontSizeScale = mUser.UserViewSettings.GetSettingInt(mUser.UserID, "GraphOptions", "ScaleFontSize", 11);
					if (fontSizeScale <= 4) fontSizeScale = 11;
					fontColorScale = mUser.UserViewSettings.GetSettingColor(mUser.UserID, "GraphOptions", "ScaleFontColor", Color.DarkBlue);
					fontStyleScale = FontStyle.Regular;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ScaleFontBold", false)) fontStyleScale |= FontStyle.Bold;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ScaleFontItalic", false)) fontStyleScale |= FontStyle.Italic;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ScaleFontUnderline", false)) fontStyleScale |= FontStyle.Underline;
					fontAutoShrinkScale = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "AutoShrinkScale", true);

					fontNameDate = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphOptions", "DateFont", "Arial");
					fontSizeDate = mUser.UserViewSettings.GetSettingInt(mUser.UserID, "GraphOptions", "DateFontSize", 11);
					if (fontSizeDate <= 4) fontSizeDate = 11;
					fontColorDate = mUser.UserViewSettings.GetSettingColor(mUser.UserID, "GraphOptions", "DateFontColor", Color.DarkBlue);
					fontStyleDate = FontStyle.Regular;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "DateFontBold", false)) fontStyleDate |= FontStyle.Bold;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "DateFontItalic", false)) fontStyleDate |= FontStyle.Italic;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "DateFontUnderline", false)) fontStyleDate |= FontStyle.Underline;
					fontAutoShrinkDate = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "AutoShrinkDate", true);

					fontNameValue = mUser.UserViewSettings.GetSettingString(mUser.UserID, "GraphOptions", "ValueFont", "Arial");
					fontSizeValue = mUser.UserViewSettings.GetSettingInt(mUser.UserID, "GraphOptions", "ValueFontSize", 13);
					if (fontSizeValue <= 4) fontSizeValue = 13;
					fontColorValue = mUser.UserViewSettings.GetSettingColor(mUser.UserID, "GraphOptions", "ValueFontColor", Color.DarkBlue);
					fontStyleValue = FontStyle.Regular;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ValueFontBold", false)) fontStyleValue |= FontStyle.Bold;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ValueFontItalic", false)) fontStyleValue |= FontStyle.Italic;
					if (mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "ValueFontUnderline", false)) fontStyleValue |= FontStyle.Underline;
					fontAutoShrinkValue = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "AutoShrinkValue", true);
					lineThickness = mUser.UserViewSettings.GetSettingFloat(mUser.UserID, "GraphOptions", "GraphLineThickness", 10.0f);
					borderThickness = mUser.UserViewSettings.GetSettingFloat(mUser.UserID, "GraphOptions", "BorderLineThickness", 3.0f);
					headerTop = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, "GraphOptions", "HeaderTop", true);

					// The changes log is given the user's data provider only for a real user. With
					// no user, it keeps the provider it already had.
					mChangesLog.myDataProvider = mUser.myDataProvider;
				}
				else
				{
					langID = settings.LanguageID;
				}

				// Runs on every assignment, including null, so the menus always match the language
				// that was just chosen.
				GetLocalizedText();
			}
		}
		private void GetLocalizedText()
		{
			// Most entries are looked up under the "Graphs" section using the menu item's own Name
			// as the key, so renaming a designer control changes which text it receives. Copy is
			// the exception: it uses a shared "Common" key.
			menuOpenInOwnWindow.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuOpenInOwnWindow.Name);
			menuSetScale.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuSetScale.Name);
			// The drop-down reuses the text already fetched for menuSetScale, so the two always
			// show the same label.
			dropDownSetScale.Text = menuSetScale.Text;
			dropDownRecalculate.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", dropDownRecalculate.Name);
			menuRecalculateLast30Days.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuRecalculateLast30Days.Name);
			menuRecalculate3Months.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuRecalculate3Months.Name);
			menuRecalculateLast6Months.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuRecalculateLast6Months.Name);
			menuRecalculateLastYear.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuRecalculateLastYear.Name);
			menuRecalculateAllDates.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuRecalculateAllDates.Name);
			menuCopy.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "Text.Copy");
			menuPrintThisGraph.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuPrintThisGraph.Name);
			menuPrintAll.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuPrintAll.Name);
			menuPrintThisGraphToPDF.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuPrintThisGraphToPDF.Name);
			menuPrintAllToPDF.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuPrintAllToPDF.Name);
			menuSaveToJpgFile.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuSaveToJpgFile.Name);
			menuWriteACondition.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuWriteACondition.Name);
			menuEditMostRecentCondition.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuEditMostRecentCondition.Name);
			menuStatisticProperties.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuStatisticProperties.Name);
			menuExportExcel.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuExportExcel.Name);
			menuExcelLineGraph.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuExcelLineGraph.Name);
			menuExcel3DLineGraph.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuExcel3DLineGraph.Name);
			menuExcelBarGraph.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuExcelBarGraph.Name);
			menuExcelCylinderGraph.Text = LocalizationFunctions.GetLocalizedText(langID, "Graphs", menuExcelCylinderGraph.Name);
		}
        private void ExceptionDialog(Exception ex)
        {
            // The dialog takes the colours of the parent Graphs container; a tile hosted elsewhere gets the defaults.
            Graphs g = this.Parent as Graphs ?? new Graphs();
            // The dialog is modal. The tile is brought to the front only after it closes, and the
            // form is disposed explicitly because a form shown with ShowDialog is not disposed
            // when it closes.
            WindowsClient.Dialogs.frmException frmException = new WindowsClient.Dialogs.frmException(mUser, ex);
            frmException.Office2007CustomColor = g.Office2007CustomColor;
            frmException.Office2007ColorScheme = g.Office2007ColorScheme;
            frmException.ShowDialog();
            this.BringToFront();
            frmException.Dispose();
        }

		#region Public properties and methods
		/// <summary>
		/// Read-only here; nothing shown in this class sets mIsExpanded after its initial false.
		/// </summary>
		public bool IsExpanded
		{
			get {return mIsExpanded;}
		}

		public Statistic Statistic
		{
			get {return m_statistic; }
			set {m_statistic = value;}
		}

		public DateTime StartDate
		{
			get {return startDate;}
			set {startDate = value;}
		}

		public DateTime EndDate
		{
			get {return endDate;}
			set {endDate = value;}
		}

		public DateTime StartDate7R
		{
			get {return startDate7R;}
			set {startDate7R = value;}
		}

		public DateTime EndDate7R
		{
			get {return endDate7R;}
			set {endDate7R = value;}
		}

		public float LineThickness
		{
			get {return lineThickness;}
			set {lineThickness = value;}
		}

		public float BorderThickness
		{
			get {return borderThickness;}
			set {borderThickness = value;}
		}

		public bool AutoShrinkLine
		{
			get { return autoShrinkLine; }
			set { autoShrinkLine = value; }

		}

		public bool HeaderTop
		{
			get { return headerTop; }
			set { headerTop = value; }
		}

		public bool HeaderTopPrint
		{
			get { return headerTopPrint; }
			set { headerTopPrint = value; }
		}


		public Statistic.GraphOrientation Orientation
		{
			get { return orientation; }
			set { orientation = value;}
		}


		/// <summary>
		/// Stored as given, with no range check. The constructor default is 13 periods.
		/// </summary>
		public int NumOfPeriods
		{
			get {return numOfPeriods;}
			set {numOfPeriods = value;}
		}


		public Statistic.StatPeriodType Period
		{
			get {return period;}
			set {period = value;}
		}


		public bool ShowBasePeriodIn7RGraph
		{
			get {return showBasePeriodIn7RGraph;}
			set {showBasePeriodIn7RGraph = value;}
		}


		public bool ShowLastPeriodIn7RGraph
		{
			get {return showLastPeriodIn7RGraph;}
			set {showLastPeriodIn7RGraph = value;}
		}


		/// <summary>
		/// No setter exists; the value stays at the 7 set in the constructor unless other code
		/// writes the field directly.
		/// </summary>
		public int NumOf7RPeriods
		{
			get {return numOf7RPeriods;}
		}


		/// <summary>
		/// Each 7R mode is stored together with the base period and graph period it implies. For
		/// example, QuarterByQuarter gives a Daily base with a Quarterly graph, and YearByQuarter
		/// gives a Quarterly base with a Rolling3Months graph.
		/// </summary>
		public Statistic.Stat7RPeriodType Period7R
		{
			get {return period7R;}
			set
			{
				period7R = value;
				// A value with no case here leaves period7RBase and period7RGraph as they were
				// from the previous mode.
				switch(period7R)
				{
					case Statistic.Stat7RPeriodType.MonthByMonth :
						period7RBase = Statistic.StatPeriodType.Daily;
						period7RGraph = Statistic.StatPeriodType.Monthly;
						break;
					case Statistic.Stat7RPeriodType.QuarterByQuarter :
						period7RBase = Statistic.StatPeriodType.Daily;
						period7RGraph = Statistic.StatPeriodType.Quarterly;
						break;
					case Statistic.Stat7RPeriodType.YearByYear :
						period7RBase = Statistic.StatPeriodType.Daily;
						period7RGraph = Statistic.StatPeriodType.Yearly;
						break;
					case Statistic.Stat7RPeriodType.Last7Days :
						period7RBase = Statistic.StatPeriodType.Daily;
						period7RGraph = Statistic.StatPeriodType.Last7Days;
						break;
					case Statistic.Stat7RPeriodType.QuarterByDay :
						period7RBase = Statistic.StatPeriodType.Monthly;
						period7RGraph = Statistic.StatPeriodType.Last7Days;
						break;
					case Statistic.Stat7RPeriodType.YearByDay :
						period7RBase = Statistic.StatPeriodType.Daily;
						period7RGraph = Statistic.StatPeriodType.Rolling3Months;
						break;
					case Statistic.Stat7RPeriodType.YearByMonth :
						period7RBase = Statistic.StatPeriodType.Monthly;
						period7RGraph = Statistic.StatPeriodType.Rolling3Months;
						break;
					case Statistic.Stat7RPeriodType.QuarterOnQuarter :
						period7RBase = Statistic.StatPeriodType.Monthly;
						period7RGraph = Statistic.StatPeriodType.Rolling6Months;
						break;
					case Statistic.Stat7RPeriodType.YearByQuarter :
						period7RBase = Statistic.StatPeriodType.Quarterly;
						period7RGraph = Statistic.StatPeriodType.Rolling3Months;
						break;
					case Statistic.Stat7RPeriodType.MonthOnMonth :
						period7RBase = Statistic.StatPeriodType.Quarterly;
						period7RGraph = Statistic.StatPeriodType.Rolling6Months;
						break;
					case Statistic.Stat7RPeriodType.YearByMonth1 :
						period7RBase = Statistic.StatPeriodType.Yearly;
						period7RGraph = Statistic.StatPeriodType.Rolling3Months;
						break;
					case Statistic.Stat7RPeriodType.YearByMonth2 :
						period7RBase = Statistic.StatPeriodType.Yearly;
						period7RGraph = Statistic.StatPeriodType.Rolling6Months;
						break;
					case Statistic.Stat7RPeriodType.YearOnYear :
						period7RBase = Statistic.StatPeriodType.Last7Days;
						period7RGraph = Statistic.StatPeriodType.Rolling6Months;
						break;
				}
			}
		}

		/// <summary>
		/// Reads and writes the Value of the Quota object owned by this tile, so the Quota instance
		/// itself is never replaced.
		/// </summary>
		public decimal Quota7R
		{
			get {return quota7R.Value;}
			set {quota7R.Value = value;			}
		}


		/// <summary>
		/// Unlike most setters here, this one and GraphDisplayType call Invalidate, so the change
		/// is repainted at once. Other options appear only on the next repaint.
		/// </summary>
		public Statistic.GraphGridStyle GridStyle
		{
			get {return gridStyle;}
			set
			{
				gridStyle = value;
				this.Invalidate();
			}
		}

		public Statistic.GraphDisplayType GraphDisplayType
		{
			get {return graphDisplayType;}
			set
			{
				graphDisplayType = value;
				this.Invalidate();
			}
		}

		public bool ShowNotesOnHover
		{
			get { return mShowNotesOnHover; }
			set { mShowNotesOnHover = value; }
		}
		public bool ShowValues
		{
			get { return mShowValues; }
			set { mShowValues = value; }
		}
        public bool ShowCompanyName
		{
			get { return mShowCompanyName; }
			set { mShowCompanyName = value; }
		}
		public bool PrintCompanyName
		{
			get { return printCompanyName; }
			set { printCompanyName = value; }
		}

        public bool ConditionMenuEnabled
		{
			get { return mConditionMenuEnabled; }
			set { mConditionMenuEnabled = value; }
		}

        /// <summary>
        /// Records the current position and size in the old* fields.
        /// </summary>
        public void SaveSize()
        {
            oldTop = this.Top;
            oldLeft = this.Left;
            oldWidth = this.Width;
            oldHeight = this.Height;
        }

		/// <summary>
		/// Selection wins over hover: the hover background is used only when the tile is not
		/// selected and the mouse is over it. The border is turned off in every case, so the
		/// background image alone shows the state.
		/// </summary>
		public bool Selected
		{
			get { return mSelected; }
			set
			{
				mSelected = value;
				if (mSelected)
				{
					BorderStyle = BorderStyle.None;
					this.BackgroundImage = global::Prisanor.RENNENEX.WindowsClient.Properties.Resources.GraphYellowSelectedBackground;
				}
				else
				{
					// update the style of the view control
					BorderStyle = BorderStyle.None;
					// Depends on isMouseHovered being current, so this setter must be called again
					// after the hover state changes if the background is to follow it.
					if (isMouseHovered) this.BackgroundImage = global::Prisanor.RENNENEX.WindowsClient.Properties.Resources.GraphYellowHoverBackground;
					else this.BackgroundImage = global::Prisanor.RENNENEX.WindowsClient.Properties.Resources.GraphYellowBackground;
				}

			}
		}
		#endregion

	}
}
