/*
 * Runs a multi-page wizard dialog for writing a battleplan. The constructor wires up the UI
 * adapters and grid tables, picks a display language, and sets up every grid. With no existing
 * battleplan it starts at page 0 with one empty section and fills the post list. With an existing
 * battleplan it loads past conditions, past battleplans and the juniors' most recent battleplans
 * for that post and starts at page 1. Window position and per-user view settings are restored on
 * load, saved on deactivate or close, and the color-scheme properties push colors to the controls
 * and grids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.UI.Tab;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.EditControls;
using Janus.Windows.Schedule;
using Janus.Windows.CalendarCombo;
using Janus.Windows.Ribbon;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.DataAccess;
using Janus.Data;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmBattleplanWizard : System.Windows.Forms.Form
	{
        /// <summary>
        /// Scheme name read by the Office2007ColorScheme setter: "Black", "Blue" and "Silver" get
        /// fixed colors, and any other value takes the custom-color branch.
        /// </summary>
        private string office2007ColorScheme = "CornflowerBlue";
        /// <summary>
        /// Color applied whenever the scheme falls to the custom branch, and pushed to the controls
        /// by the Office2007CustomColor setter.
        /// </summary>
        private Color office2007CustomColor = System.Drawing.Color.CornflowerBlue;

        /// <summary>
        /// Starts at 1 and is replaced in the constructor: the user's language when the user has a
        /// nonzero UserID, otherwise the program-wide LanguageID setting.
        /// </summary>
        private long langID = 1;

        private Prisanor.RENNENEX.Platform.User mUser = null;
        private Prisanor.RENNENEX.Platform.Company mCompany = null;
        private Prisanor.RENNENEX.Platform.Employee mEmployee = null;
        private Prisanor.RENNENEX.Platform.Post mPost = null;
        /// <summary>
        /// Set to true only when the constructor receives an existing battleplan; the
        /// new-battleplan path sets it to false.
        /// </summary>
        private bool mboolPreselectedBP = false;

        /// <summary>
        /// Past conditions and past battleplans get the user's data provider in the constructor
        /// before any Load call; the constructor loads all three collections only on the
        /// existing-battleplan path.
        /// </summary>
        private Prisanor.RENNENEX.Platform.ConditionWriteups mPastConditions = new ConditionWriteups();
        private Prisanor.RENNENEX.Platform.BattlePlans mPastBattleplans = new BattlePlans();
        private Prisanor.RENNENEX.Platform.BattlePlans mJuniorBPs = new BattlePlans();

        private bool mPastBPChanged = false;

        /// <summary>
        /// Starting width, replaced in ApplySettings by the stored "PastBattleplanPanelWidth" value
        /// (default 344) and written back by SaveSettings.
        /// </summary>
        private int mPastBattleplanPanelWidth = 334;
        private bool mPastBattleplanPanelAutoHide = false;

        /// <summary>
        /// Key under which every per-user setting of this dialog is read and saved, so changing it
        /// orphans previously stored settings.
        /// </summary>
        private string viewName = "BattleplanWizard";

        private string mLastSectionText = "4r234r"; // in case someone types a section header that says 'undo'
        private int mLastBPTargetSpellCheck = 0;

        #region Constructor, Dispose, and Methods
        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. The user is dereferenced without a check (for example mUser.myDataProvider),
        /// so it must not be null, while company and existingBattleplan may be null.
        /// </summary>
        public frmBattleplanWizard(Prisanor.RENNENEX.Platform.User user, Prisanor.RENNENEX.Platform.Company company, BattlePlan existingBattleplan)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //---User-Company
            mUser = user;
            mCompany = company;

            // The period calendar only gets the company's calendars when both exist; its value is
            // always set to today.
            if (mCompany != null && mCompany.Calendars != null) myCalendarPeriod.Calendar = mCompany.Calendars;
            myCalendarPeriod.Value = DateTime.Today;

            // Each list or grid gets a UI adapter that carries the user, plus its own GridEXTable
            // that the Setup methods below fill with columns.
            muiPostList = new UIPostList();
            muiPostList.User = mUser;
            mPostListTable = new GridEXTable();

            muiPastConditionsList = new UIListBoxList();
            muiPastConditionsList.User = mUser;
            mPastConditionsListTable = new GridEXTable();

            mPastConditions.myDataProvider = mUser.myDataProvider;

            muiSelectedPastCondition = new UIConditionSteps();
            muiSelectedPastCondition.User = mUser;
            mSelectedPastConditionTable = new GridEXTable();

            muiPastBattleplansList = new UIListBoxList();
            muiPastBattleplansList.User = mUser;
            mPastBattleplansListTable = new GridEXTable();

            mPastBattleplans.myDataProvider = mUser.myDataProvider;

            muiSelectedPastBattleplan = new UIBPTargets();
            muiSelectedPastBattleplan.User = mUser;
            mSelectedPastBattleplanTable = new GridEXTable();

            muiJuniorBPList = new UIListBoxList();
            muiJuniorBPList.User = mUser;
            mJuniorBPListTable = new GridEXTable();

            muiSelectedJuniorBP = new UIBPTargets();
            muiSelectedJuniorBP.User = mUser;
            mSelectedJuniorBPTable = new GridEXTable();

            muiNewBattleplan = new UIBPTargets();
            muiNewBattleplan.User = mUser;
            mNewBattleplanTable = new GridEXTable();

            battleplanPrinting1.User = mUser;
            spellChecking1.User = mUser;

            // the Word spell check button is only available when Word is installed
            Type typ = null;
            // GetTypeFromProgID returns null when the ProgID is not registered, which disables the
            // Word spell-check button; NotImplementedException is caught and also leaves it null.
            try { typ = Type.GetTypeFromProgID("Word.Application"); } catch (NotImplementedException) { }
            if (typ == null) uiSpellCheckWord.Enabled = false; else uiSpellCheckWord.Enabled = true;
            // The target-editing buttons and the section-name controls start disabled, so nothing
            // can be edited before a row is chosen.
            uiRemoveTarget.Enabled = false;
            uiInsertTargetAbove.Enabled = false;
            uiInsertTargetBelow.Enabled = false;
            uiMoveTargetUp.Enabled = false;
            uiMoveTargetDown.Enabled = false;
            lblSectionName.Enabled = false;
            editBoxSectionName.Enabled = false;

            // Must run before GetLocalizedText and the later list fills, because they read langID.
            if (mUser != null && mUser.UserID != 0)
                langID = mUser.Language;
            else
                langID = Prisanor.RENNENEX.WindowsClient.Program.Settings.LanguageID;

            // The employee is looked up by company name; the existing-battleplan branch below
            // replaces it with the battleplan's own ParentEmployee.
            if (mCompany != null)
            {
                mEmployee = mUser.Employees.FindByCompanyName(mCompany.Name);
            }

            GetLocalizedText();

            // Grids get their columns here, before any data source is assigned below.
            SetupPostListGrid();

            SetupPastConditionsListGrid();
            SetupPastConditionGrid();

            SetupPastBattleplansListGrid();
            SetupPastBattleplanGrid();

            SetupJuniorBattleplansListGrid();
            SetupJuniorBattleplanGrid();

            SetupNewBattleplanGrid();

            // A new battleplan gets one section with an empty header, so the grid has a row to
            // edit as soon as page 0 shows.
            if (existingBattleplan == null)
            {
                mboolPreselectedBP = false;
                muiNewBattleplan.InsertSection("");
                gridNewBattleplan.DataSource = muiNewBattleplan;

                DisplayPage(0);

                FillPostList();
            }
            else
            {
                // existing battleplan
                muiNewBattleplan.BattlePlan = existingBattleplan;
                // Post and employee come from the battleplan itself, overriding the company-name
                // lookup above; mPost then scopes every load below.
                mboolPreselectedBP = true;
                mPost = existingBattleplan.ParentPost;
                mEmployee = existingBattleplan.ParentEmployee;
                editUsersNameForBattleplan.Text = existingBattleplan.Name;

                // populate past conditions list
                mPastConditions.Load(mUser, mPost, DateTime.Today.AddDays(-365), DateTime.Today.AddDays(30));

                // The list is cleared before filling; conditions are loaded for a window from 365
                // days before today to 30 days after it.
                muiPastConditionsList.ClearList();
                foreach (ConditionWriteup cond in mPastConditions)
                {
                    UIListBoxItem item = new UIListBoxItem(muiPastConditionsList, mUser, cond.Name, cond, false);
                    muiPastConditionsList.Add(item);
                }

                // populate past battleplans list
                mPastBattleplans.Load(mUser, mPost, DateTime.Today.AddDays(-365), DateTime.Today.AddDays(30));

                muiPastBattleplansList.ClearList();
                foreach (BattlePlan bp in mPastBattleplans)
                {
                    // The period label is looked up in the "Common" section under "Period." plus
                    // the period value's string form.
                    string period = LocalizationFunctions.GetLocalizedText(langID, "Common", "Period." + bp.Period.ToString());
                    UIListBoxItem item = new UIListBoxItem(muiPastBattleplansList, mUser, bp.Name, "", period, bp, false);
                    // don't add the same battleplan we are currently working on
                    BattlePlan battleplan = (BattlePlan)item.Object;
                    // The battleplan being edited is left out by comparing BattlePlanID. An item
                    // whose object is null, or any item while the edited battleplan is null, is
                    // also not added.
                    if (battleplan != null && muiNewBattleplan.BattlePlan != null && battleplan.BattlePlanID != muiNewBattleplan.BattlePlan.BattlePlanID)
                        muiPastBattleplansList.Add(item);
                }

                gridPastBattleplansList.AutoSizeColumns();

                // populate all junior battleplans
                mJuniorBPs.LoadMostRecentJuniorBPs(mUser, mCompany, mPost);

                muiJuniorBPList.ClearList();
                foreach (BattlePlan bp in mJuniorBPs)
                {
                    // Junior battleplans without a ParentPost are skipped, since the item shows
                    // the parent post's title.
                    if (bp.ParentPost != null)
                    {
                        string period = LocalizationFunctions.GetLocalizedText(langID, "Common", "Period." + bp.Period.ToString());
                        UIListBoxItem item = new UIListBoxItem(muiJuniorBPList, mUser, bp.Name, bp.ParentPost.Title, period, bp, false);
                        BattlePlan battleplan = (BattlePlan)item.Object;
                        if (battleplan != null && muiNewBattleplan.BattlePlan != null && battleplan.BattlePlanID != muiNewBattleplan.BattlePlan.BattlePlanID)
                            muiJuniorBPList.Add(item);
                    }
                }

                gridJuniorBPList.AutoSizeColumns();

                // The data source is bound only after BattlePlan has been assigned to the adapter
                // above, and the wizard opens at page 1, skipping post selection.
                gridNewBattleplan.DataSource = muiNewBattleplan;
                DisplayPage(1);
            }

            // Runs last so stored user settings (panel auto-hide, weekly or daily period) override
            // the designer defaults.
            ApplySettings();
        }

        /// <summary>
        /// Position and size are stored only when the window is not minimized, so a minimized
        /// window does not overwrite the last normal placement. The settings are saved on every
        /// deactivation either way.
        /// </summary>
        private void frmBattleplanWizard_Deactivate(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                Prisanor.RENNENEX.WindowsClient.Program.Settings.WriteABattleplanWindowXY = 
                    new Point(this.Left, this.Top);
                Prisanor.RENNENEX.WindowsClient.Program.Settings.WriteABattleplanWindowSize = 
                    new Size(this.Width, this.Height);
            }

            Prisanor.RENNENEX.WindowsClient.Program.Settings.Save();
        }

        private void frmBattleplanWizard_Load(object sender, System.EventArgs e)
        {
            Point windowLocation = Prisanor.RENNENEX.WindowsClient.Program.Settings.WriteABattleplanWindowXY;
            Size windowSize = Prisanor.RENNENEX.WindowsClient.Program.Settings.WriteABattleplanWindowSize;

            // A stored X or Y of 0 or less counts as unset, and the form is then centered on
            // Owner, which must be set. For example, an owner at Left 100 and Width 1000 with a
            // form Width of 600 gives Left = 100 + 400 / 2 = 300. The stored size is applied only
            // in the else branch.
            if (windowLocation.X <= 0 || windowLocation.Y <= 0)
            {   // default position not initialized or not sized
                this.Left = Owner.Left + (Owner.Width - this.Width) / 2;
                this.Top = Owner.Top + (Owner.Height - this.Height) / 2;
            }
            else
            {
                this.Left = windowLocation.X;
                this.Top = windowLocation.Y;
                this.Width = windowSize.Width;
                this.Height = windowSize.Height;
            }
        }

        /// <summary>
        /// Texts are looked up by form name and control name, and shared buttons use the "Common"
        /// section. Toolbar buttons get empty text and only a tooltip; three of them use the
        /// control name plus ".Tooltip" as the key.
        /// </summary>
        private void GetLocalizedText()
        {
            officeFormAdorner1.DocumentName = LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name);
            this.Text = officeFormAdorner1.DocumentName;
            uiRadioDailyBP.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioDailyBP.Name);
            uiRadioWeeklyBP.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioWeeklyBP.Name);
            uiGroupOptions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiGroupOptions.Name);
            uiHelp.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", uiHelp.Name);
            uiCancel.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", uiCancel.Name);
            uiBack.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", uiBack.Name);
            uiNext.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", uiNext.Name);
            uiFinish.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", uiFinish.Name);
            uiPanelPastConditions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "PastConditions");
            uiCopyCondition.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyCondition.Name);
            uiPanelPastBattleplans.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "PastBattleplans");
            uiCopyBPSection.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyBPSection.Name);
            uiCopyBPTarget.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyBPTarget.Name);
            uiSavePastBPChanges.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiSavePastBPChanges.Name);
            uiPanelJuniorsBPs.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "JuniorBattleplans");
            uiCopyJuniorBPSection.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyJuniorBPSection.Name);
            uiCopyJuniorBPTarget.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyJuniorBPTarget.Name);
            uiInsertSection.Text = "";
            uiInsertSection.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiInsertSection.Name);
            uiInsertTargetAbove.Text = "";
            uiInsertTargetAbove.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiInsertTargetAbove.Name);
            uiInsertTargetBelow.Text = "";
            uiInsertTargetBelow.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiInsertTargetBelow.Name);
            uiRemoveTarget.Text = "";
            uiRemoveTarget.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRemoveTarget.Name);
            uiMoveTargetUp.Text = "";
            uiMoveTargetUp.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiMoveTargetUp.Name);
            uiMoveTargetDown.Text = "";
            uiMoveTargetDown.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiMoveTargetDown.Name);
            uiSpellCheck.Text = "";
            uiSpellCheck.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiSpellCheck.Name);
            uiSpellCheckWord.Text = "";
            uiSpellCheckWord.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiSpellCheckWord.Name);
            linkWritingBattleplans.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, linkWritingBattleplans.Name);
            lblUserNameForBattleplan.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblUserNameForBattleplan.Name);
            lblSectionName.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblSectionName.Name);
            uiBattleplanSettings.Text = "";
            uiBattleplanSettings.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name,
                uiBattleplanSettings.Name + ".Tooltip");
            uiPrintBattleplan.Text = "";
            uiPrintBattleplan.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name,
                uiPrintBattleplan.Name + ".Tooltip");
            uiPrintToPDF.Text = "";
            uiPrintToPDF.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name,
                uiPrintToPDF.Name + ".Tooltip");
            uiPanelSpellCheck.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelSpellCheck.Name);
        }

        /// <summary>
        /// Applies only for a stored user (UserID &gt; 0); if no "WeeklyPeriod" value is stored, it
        /// defaults to true and checks the weekly radio button.
        /// </summary>
        private void ApplySettings()
        {
            if (mUser != null && mUser.UserID > 0)
            {
                mPastBattleplanPanelWidth = mUser.UserViewSettings.GetSettingInt(mUser.UserID, this.viewName,
                    "PastBattleplanPanelWidth", 344);
                mPastBattleplanPanelAutoHide = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, this.viewName,
                       "PastBattleplanPanelAutoHide", false);
                this.uiPanelPastGroup.AutoHide = mPastBattleplanPanelAutoHide;

                bool weekly = mUser.UserViewSettings.GetSettingBoolean(mUser.UserID, this.viewName,
                    "WeeklyPeriod", true);
                if (weekly) uiRadioWeeklyBP.Checked = true;
                else uiRadioDailyBP.Checked = true;
            }
        }

        /// <summary>
        /// Every value is stored as a string through ToString, so the booleans become "True" or
        /// "False". Save(viewName) persists the batch, and it is skipped entirely for users with
        /// UserID 0 or less.
        /// </summary>
        private void SaveSettings()
        {
            if (mUser != null && mUser.UserID > 0)
            {
                mUser.UserViewSettings.SetSetting(mUser.UserID, this.viewName, "GraphPanelWidth",
                    uiPanelPastConditions.ClientSize.Width.ToString());
                mUser.UserViewSettings.SetSetting(mUser.UserID, this.viewName, "PastBattleplanPanelWidth",
                    mPastBattleplanPanelWidth.ToString());
                mUser.UserViewSettings.SetSetting(mUser.UserID, this.viewName, "PastBattleplanPanelAutoHide",
                    this.uiPanelPastGroup.AutoHide.ToString());
                mUser.UserViewSettings.SetSetting(mUser.UserID, this.viewName, "WeeklyPeriod",
                    uiRadioWeeklyBP.Checked.ToString());
                mUser.UserViewSettings.Save(this.viewName);
            }
        }

        /// <summary>
        /// Closing runs the same cleanup as Dispose, so settings are saved however the dialog ends.
        /// </summary>
        private void frmBattleplanWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Cleanup();
        }

        /// <summary>
        /// Declared with new, so Cleanup runs only when Dispose is called through a
        /// frmBattleplanWizard reference; a call through Form or IDisposable goes straight to the
        /// base Dispose.
        /// </summary>
        public new virtual void Dispose()
        {
            Cleanup();
			
            base.Dispose();
        }

        private void Cleanup()
        {
            // The spell-checking component is disposed before settings are saved.
            this.spellChecking1.Dispose();
            SaveSettings();
        }

        /// <summary>
        /// The setter stores the name first and then picks the branch from it; each branch also
        /// sets gridRowColor, which SetGridColors reads at the end.
        /// </summary>
        public string Office2007ColorScheme
        {
            get
            {
                return this.office2007ColorScheme;
            }
            set
            {
                this.office2007ColorScheme = value;

                switch (this.office2007ColorScheme)
                {
                    case "Black":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        this.officeFormAdorner1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Black;
                        this.ribbonStatusBar1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Black;
                        this.battleplanPrinting1.Office2007ColorScheme = this.office2007ColorScheme;
                        this.gridRowColor = Color.Black;
                        break;
                    case "Blue":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        this.officeFormAdorner1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
                        this.ribbonStatusBar1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Blue;
                        this.battleplanPrinting1.Office2007ColorScheme = this.office2007ColorScheme;
                        this.gridRowColor = Color.FromArgb(104, 148, 207);
                        break;
                    case "Silver":
                        this.visualStyleManager1.DefaultColorScheme = this.office2007ColorScheme;
                        this.officeFormAdorner1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Silver;
                        this.ribbonStatusBar1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Silver;
                        this.battleplanPrinting1.Office2007ColorScheme = this.office2007ColorScheme;
                        this.gridRowColor = Color.DarkGray;
                        break;
                    // Any name other than the three above, including "Custom", lands here and uses
                    // office2007CustomColor for every control and for the grid row color.
                    default:
                        this.visualStyleManager1.DefaultColorScheme = "Custom";
                        this.visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = this.office2007CustomColor;
                        this.officeFormAdorner1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
                        this.officeFormAdorner1.Office2007CustomColor = this.office2007CustomColor;
                        this.ribbonStatusBar1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
                        this.ribbonStatusBar1.Office2007CustomColor = this.office2007CustomColor;
                        this.battleplanPrinting1.Office2007ColorScheme = this.office2007ColorScheme;
                        this.battleplanPrinting1.Office2007CustomColor = this.office2007CustomColor;
                        this.gridRowColor = this.visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor;
                        break;
                }

                // Called after gridRowColor is set in every branch, so the panel and the Step
                // columns follow the new scheme.
                SetGridColors();
            }
        }

        /// <summary>
        /// Always pushes the color to the style manager, adorner, status bar and printing
        /// component, but recolors the grids only when the scheme string is exactly "Custom".
        /// </summary>
        public Color Office2007CustomColor
        {
            get
            {
                return this.office2007CustomColor;
            }
            set
            {
                this.office2007CustomColor = value;
                this.visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = this.office2007CustomColor;
                this.officeFormAdorner1.Office2007CustomColor = this.office2007CustomColor;
                this.ribbonStatusBar1.Office2007CustomColor = this.office2007CustomColor;
                this.battleplanPrinting1.Office2007ColorScheme = this.office2007ColorScheme;
                this.battleplanPrinting1.Office2007CustomColor = this.office2007CustomColor;

                if (this.office2007ColorScheme == "Custom")
                {
                    this.gridRowColor = this.office2007CustomColor;
                    SetGridColors();
                }
            }
        }

        /// <summary>
        /// The panel uses alpha 128 (about half opaque) and the Step columns alpha 43 (about 17%).
        /// With the Blue scheme, the Step cells get ARGB (43, 104, 148, 207).
        /// </summary>
        private void SetGridColors()
        {
            panel1.BackColor = Color.FromArgb(128, this.gridRowColor);
            
            // A grid with no root table yet is skipped, so the setter can run before the grids are
            // set up.
            if (this.gridPastCondition.RootTable != null)
            {
                foreach (GridEXColumn col in this.gridPastCondition.RootTable.Columns)
                {
                    if (col.DataMember == "Step") col.CellStyle.BackColor = Color.FromArgb(43, this.gridRowColor);
                }
            }

            if (this.gridNewBattleplan.RootTable != null)
            {
                foreach (GridEXColumn col in this.gridNewBattleplan.RootTable.Columns)
                {
                    if (col.DataMember == "Step") col.CellStyle.BackColor = Color.FromArgb(43, this.gridRowColor);
                }
            }
        }
        #endregion

        #region Exception Handling
        /// <summary>
        /// The exception dialog takes this form's colors, is shown modally and is disposed once it
        /// closes.
        /// </summary>
        private void ExceptionDialog(System.Exception ex)
        {
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmException frm = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmException(mUser, ex);
            frm.Office2007CustomColor = this.Office2007CustomColor;
            frm.Office2007ColorScheme = this.Office2007ColorScheme;
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion

        #region Users Tree
        /// <summary>
        /// Builds a read-only, single-selection grid with a hidden PostID column and two visible
        /// columns. Each visible column gets half of the grid width minus 24; for example, a width
        /// of 424 gives 200 each.
        /// </summary>
        private void SetupPostListGrid()
        {
            // The data source is cleared before the table is rebuilt.
            this.gridPostList.DataSource = null;
            gridPostList.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            gridPostList.AllowEdit = InheritableBoolean.False;
            gridPostList.AutomaticSort = true;
            gridPostList.HideSelection = HideSelection.Highlight;
            gridPostList.KeepRowSettings = true;
            gridPostList.RootTable = new GridEXTable();
            gridPostList.SelectOnExpand = true;
            gridPostList.ColumnAutoResize = true;
            gridPostList.GridLines = GridLines.Vertical;
            gridPostList.GroupByBoxVisible = false;
            gridPostList.FocusStyle = FocusStyle.Dotted;
            gridPostList.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;

            // The columns are cleared first, so repeated calls do not add the same columns twice.
            this.mPostListTable.Columns.Clear();

            // Set the Column appearance
            mPostListTable.TableHeader = InheritableBoolean.False;

            GridEXColumn col;
            col = new GridEXColumn("PostID", ColumnType.Text, EditType.NoEdit);
            col.Caption = "Post ID";
            col.Visible = false;
            col.EditType = EditType.NoEdit;
            col.BoundMode = ColumnBoundMode.Bound;
            mPostListTable.Columns.Add(col);

            col = new GridEXColumn("Title", ColumnType.Text, EditType.NoEdit);
            col.Caption = Prisanor.RENNENEX.Localization.LocalizationFunctions.GetLocalizedText(Prisanor.RENNENEX.WindowsClient.Program.Settings.LanguageID, this.Name, "colTitle");
            col.AutoSizeMode = ColumnAutoSizeMode.DisplayHeader;
            col.AllowSize = true;
            col.Visible = true;
            col.AllowSort = true;
            col.Width = (int) ((this.gridPostList.Width - 24) * 0.5);
            col.BoundMode = ColumnBoundMode.Bound;
            col.CellStyle.LineAlignment = TextAlignment.Center;
            col.Selectable = false;
            mPostListTable.Columns.Add(col);

            col = new GridEXColumn("CurrentEmployee", ColumnType.Text, EditType.NoEdit);
            col.Caption = Prisanor.RENNENEX.Localization.LocalizationFunctions.GetLocalizedText(Prisanor.RENNENEX.WindowsClient.Program.Settings.LanguageID, this.Name, "colEmployee");
            col.AutoSizeMode = ColumnAutoSizeMode.DisplayHeader;
            col.AllowSize = true;
            col.Visible = true;
            col.AllowSort = true;
            col.Width = (int)((this.gridPostList.Width - 24) * 0.5);
            col.BoundMode = ColumnBoundMode.Bound;
            col.CellStyle.LineAlignment = TextAlignment.Center;
            col.Selectable = false;
            mPostListTable.Columns.Add(col);

            gridPostList.TabKeyBehavior = TabKeyBehavior.ControlNavigation;
            gridPostList.EnterKeyBehavior = EnterKeyBehavior.None;
            // The table is attached only after all three columns have been added.
            gridPostList.RootTable = mPostListTable;

            gridPostList.RowHeaders = InheritableBoolean.False;
        }

        /// <summary>
        /// The grid is bound to the adapter before the posts are loaded, and the loaded collection
        /// is then handed to the adapter. Next is disabled when the company and employee have no
        /// posts; nothing here enables it again.
        /// </summary>
        private void FillPostList()
        {
            Prisanor.RENNENEX.Platform.Posts posts = new Prisanor.RENNENEX.Platform.Posts();
            posts.myDataProvider = mUser.myDataProvider;

            gridPostList.DataSource = muiPostList;

            posts.GetByCompanyEmployee(mUser, mCompany, mEmployee);

            muiPostList.Posts = posts;

            if (posts.Count <= 0) uiNext.Enabled = false;
        }
        #endregion
    }
}
