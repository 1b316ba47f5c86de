/*
 * Lists the account's companies in a read-only Janus grid and runs company maintenance from a
 * ribbon that stays hidden here and is merged into the host's ribbon when the view activates.
 * Assigning User is the main entry point: it reloads the companies for the selected All / Active /
 * Inactive filter, rebuilds the grid's column sets, binds the list again and reselects the
 * previously current company by name. Most commands that change companies follow the same
 * sequence: save or show a dialog, call OnDataChange, reassign mUICompanyList.Companies and find
 * the company again in the CompanyName column. Text typed in the filter box narrows the grid to
 * names containing it, and the current company name is stored and restored through the user's view
 * settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;

using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    public partial class AdminCompaniesView : ViewControl
    {
        /// <summary>
        /// Order matters: InitializeComponent runs first because every later step touches designer
        /// controls, and the list and table objects are created before any User assignment can
        /// reach them.
        /// </summary>
        public AdminCompaniesView() : base()
        {
            InitializeComponent();
            ViewType = Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.ViewDataHandlerType.AdminCompanies;

            // This table starts empty; BuildTableColumns clears and replaces it each time the User
            // setter rebuilds the grid, so this first instance gives that Columns.Clear() call an
            // object to work on.
            mTable = new Janus.Windows.GridEX.GridEXTable();
            mUICompanyList = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyList();

            // The texts are loaded in the language langID names, so that the User setter, which
            // reloads them only when the language changes, never leaves the designer's texts.
            if (Program.Settings != null)
            {
                this.langID = Program.Settings.LanguageID;
                GetLocalizedText();
            }
            else
                langID = 1;

            // The designer gives these three items string values; replacing them with
            // ShowFilterType values lets SelectedValue match the enum value from the settings, and
            // lets the handlers cast SelectedValue straight to ShowFilterType. The indexes assume
            // the designer's order: all, active only, inactive only.
            uiComboViewFilter.Items[0].Value = ProjectConstants.ShowFilterType.ShowAll;
            uiComboViewFilter.Items[1].Value = ProjectConstants.ShowFilterType.ShowActiveOnly;
            uiComboViewFilter.Items[2].Value = ProjectConstants.ShowFilterType.ShowInactiveOnly;

            // If this selection raises SelectedIndexChanged, that handler returns without loading
            // anything while User is null; the User setter does its own load with whatever value
            // is selected here.
            if (Program.Settings != null)
                uiComboViewFilter.SelectedValue = Program.Settings.AdminCompanyFilter;
            else
                uiComboViewFilter.SelectedValue = ProjectConstants.ShowFilterType.ShowAll;

            // The view's own ribbon is never shown; ActivateView merges its tab and commands into
            // the ribbon the host passes in.
            this.ribbon1.Visible = false;
        }

        /// <summary>
        /// Merges this view's ribbon into the host ribbon when both exist, lets the base class
        /// activate, then places the filter box for the current reading direction. Example in
        /// right-to-left mode with the view at X 0 and 784 wide: Right 784 minus box width 319
        /// minus 15 gives Left 450.
        /// </summary>
        public override void ActivateView(Janus.Windows.Ribbon.Ribbon ribbonMerge)
        {
            if (ribbonMerge != null && ribbon1 != null)
            {
                ribbonMerge.MergeRibbon(ribbon1);
            }

            base.ActivateView(ribbonMerge);

            if (this.RightToLeft == RightToLeft.No)
                this.editBoxFilter.Left = 12;
            else
                this.editBoxFilter.Left = (this.Right - this.editBoxFilter.Width) - 15;
        }

        public override void DeactivateView()
        {
            base.DeactivateView();
        }

        /// <summary>
        /// Shows the shared exception dialog in the view's current colours, taking the custom
        /// colour from whichever scheme the style manager uses by default. BringToFront returns the
        /// view to the top once the modal dialog closes, and the dialog is disposed only after
        /// that.
        /// </summary>
        private void ExceptionDialog(Exception ex)
        {
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmException frmEx = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmException(this.User, ex);
            frmEx.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
            frmEx.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;
            frmEx.ShowDialog();
            this.BringToFront();
            frmEx.Dispose();
        }

        /// <summary>
        /// Reads Program.Settings directly, so it must not run while Program.Settings is null. The
        /// constructor and the User setter call it only inside that check.
        /// </summary>
        public void GetLocalizedText()
        {
            // Two language sources are used: the tab, the Companies group, the combo items and the
            // company command texts read Program.Settings.LanguageID, while the print group, print
            // command, grid built-in texts and filter tooltip read langID. The User setter can set
            // langID from User.Language, so these two groups can come from different languages.
            // Each lookup is keyed by a section and the control's Name, so renaming a control
            // changes the key looked up.
            this.rtabHome.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "frmMain", rtabHome.Name);
            rgroupPrint.Text = LocalizationFunctions.GetLocalizedText(this.langID, "AdminCompaniesView", rgroupPrint.Name);
            btncmdPrint.Text = LocalizationFunctions.GetLocalizedText(this.langID, "AdminCompaniesView", this.btncmdPrint.Name);
            btncmdPrint.SuperTipSettings.ToolTipStyle = Janus.Windows.Common.ToolTipStyle.Windows;
            // The print command's tooltip is looked up under the control name with ".Tooltip"
            // appended and uses the plain Windows tooltip style.
            btncmdPrint.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, "AdminCompaniesView", this.btncmdPrint.Name + ".Tooltip");

            rgroupCompanies.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", rgroupCompanies.Name);
            // Indexes 0 to 2 must line up with the three designer items; only the display text
            // changes here, so the ShowFilterType values set in the constructor stay in place.
            uiComboViewFilter.Items[0].Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "Common", "uiComboViewFilter.ShowAll");
            uiComboViewFilter.Items[1].Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "Common", "uiComboViewFilter.ShowActive");
            uiComboViewFilter.Items[2].Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "Common", "uiComboViewFilter.ShowInactive");
            btncmdNewCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdNewCompany.Name);
            btncmdCompanyWizard.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdCompanyWizard.Name);
            btncmdActivateCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdActivateCompany.Name);
            btncmdDeactivateCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdDeactivateCompany.Name);
            btncmdDeleteCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdDeleteCompany.Name);
            btncmdConvert.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdConvert.Name);
            btncmdImportCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdImportCompany.Name);
            btncmdExportCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdExportCompany.Name);
            btncmdCopyCompany.Text = LocalizationFunctions.GetLocalizedText(Program.Settings.LanguageID, "AdminCompaniesView", btncmdCopyCompany.Name);

            // These replace the grid's own captions for its calendar and drop-down buttons, the
            // group-by box prompt and the message shown when the grid has no rows.
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "CalendarNoneButton");
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "CalendarTodayButton");
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "DropDownCancelButton");
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "DropDownOkButton");
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.GroupByBoxInfo] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "GridGroupText");
            gridAdminCompanies.BuiltInTexts[Janus.Windows.GridEX.GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(this.langID, "GridCommon", "EmptyGridInfo");

            this.toolTip1.SetToolTip(this.editBoxFilter.TextBox, LocalizationFunctions.GetLocalizedText(this.langID, "Tooltips", "CompanyFilter"));
        }

        /// <summary>
        /// Maps the requested scheme name onto the style manager and tints the filter strip to
        /// match at alpha 127, about half transparent. Only Black, Blue and Silver keep their
        /// names; any other value, the designer's CornflowerBlue included, is stored as Custom.
        /// Example: setting "CornflowerBlue" makes the base value "Custom", sets the manager's
        /// default scheme to "Custom" and paints panelFilter with base.Office2007CustomColor at
        /// alpha 127.
        /// </summary>
        public override string Office2007ColorScheme
        {
            get
            {
                return base.Office2007ColorScheme;
            }
            set
            {
                switch (value)
                {
                    case "Black":
                        visualStyleManager1.DefaultColorScheme = value;
                        base.Office2007ColorScheme = value;
                        this.panelFilter.BackColor = Color.FromArgb(127, Color.Black);
                        break;
                    case "Blue":
                        visualStyleManager1.DefaultColorScheme = value;
                        base.Office2007ColorScheme = value;
                        this.panelFilter.BackColor = Color.FromArgb(127, 104, 148, 207);
                        break;
                    case "Silver":
                        visualStyleManager1.DefaultColorScheme = value;
                        base.Office2007ColorScheme = value;
                        this.panelFilter.BackColor = Color.FromArgb(127, Color.DarkGray);
                        break;
                    default:
                        // The base value is set before it is read back, so the manager ends up on
                        // "Custom" and never on the unrecognised name that was passed in.
                        base.Office2007ColorScheme = "Custom";
                        visualStyleManager1.DefaultColorScheme = base.Office2007ColorScheme;
                        this.panelFilter.BackColor = Color.FromArgb(127, base.Office2007CustomColor);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the colour on the base class and copies it into the manager's Custom scheme only
        /// while Custom is the default; if Custom becomes the default later,
        /// visualStyleManager1_ColorSchemeChanged copies it when the manager reports the change.
        /// The filter strip tint is set only by the Office2007ColorScheme setter, so it keeps the
        /// colour it had when the scheme was assigned.
        /// </summary>
        public override System.Drawing.Color Office2007CustomColor
        {
            get
            {
                return base.Office2007CustomColor;
            }
            set
            {
                base.Office2007CustomColor = value;
                if (visualStyleManager1.DefaultColorScheme == "Custom")
                {
                    visualStyleManager1.ColorSchemes[visualStyleManager1.DefaultColorScheme].Office2007CustomColor = base.Office2007CustomColor;
                }
            }
        }

        /// <summary>
        /// Whenever the manager reports a scheme change while Custom is the default, the Custom
        /// scheme is given the view's colour again in place of the CornflowerBlue the designer
        /// stored in it.
        /// </summary>
        private void visualStyleManager1_ColorSchemeChanged(object sender, Janus.Windows.Common.ColorSchemeChangedEventArgs e)
        {
            if (visualStyleManager1.DefaultColorScheme == "Custom")
            {
                visualStyleManager1.ColorSchemes["Custom"].Office2007CustomColor = base.Office2007CustomColor;
            }
        }

        /// <summary>
        /// Assigning a user drives the whole data load. base.User is set first because everything
        /// after it reads this.User, and nothing further happens while Program.Settings is null. A
        /// user with a positive UserID gets the company list; any other value, null included, gets
        /// relocalised texts, disabled company commands and a refetched grid. ApplyFilter runs at
        /// the end of both branches, so text already in the filter box still applies after the
        /// reload.
        /// </summary>
        public override Platform.User User
        {
            get
            {
                return base.User;
            }
            set
            {

                base.User = value;

                if (Program.Settings != null)
                {
                    if (this.User != null && this.User.UserID > 0)
                    {
                        // GetLocalizedText runs here only when the user's language differs from
                        // langID; with an unchanged language the texts stay as they were loaded.
                        if (langID != this.User.Language)
                        {
                            langID = User.Language;
                            GetLocalizedText();
                        }
                        // The current company's name is captured before the rebuild, because
                        // BuildTableColumns unbinds the grid and the current row is lost; the Find
                        // after UpdateGrid uses this name to select the same company again by an
                        // exact match in the CompanyName column.
                        string selectedCompanyName = "";
                        if (this.gridAdminCompanies.CurrentRow != null && this.gridAdminCompanies.CurrentRow.DataRow != null)
                        {
                            selectedCompanyName = ((Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)this.gridAdminCompanies.CurrentRow.DataRow).CompanyName;
                        }

                        mUICompanyList.User = this.User;
                        // The account's companies as the view's All / Active / Inactive filter shows them.
                        if (uiComboViewFilter.SelectedValue != null)
                            this.User.ParentAccount.Companies.LoadAdministrator(this.User, (Prisanor.RENNENEX.Common.ProjectConstants.ShowFilterType)uiComboViewFilter.SelectedValue);
                        // The list wraps the account's Companies collection as loaded just above;
                        // with no selected combo value the collection is bound as it already was,
                        // without a reload.
                        mUICompanyList.Companies = this.User.ParentAccount.Companies;
                        btncmdNewCompany.Enabled = true;
                        containerControlCommand1.Enabled = true;

                        // The order is required: ControlInitialization installs an empty root
                        // table, BuildTableColumns replaces it with the column-set layout and
                        // clears the DataSource, and UpdateGrid binds the list again. UpdateGrid
                        // binds only when the account has companies, so an empty account leaves
                        // the grid unbound.
                        ControlInitialization();
                        BuildTableColumns();
                        UpdateGrid();

                        if (this.gridAdminCompanies.RowCount > 0)
                            this.gridAdminCompanies.Find(this.gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, selectedCompanyName, 0, 1);
                    }
                    else
                    {
                        // In this branch langID follows the application setting, and
                        // GetLocalizedText runs every time, unlike in the user branch.
                        if (langID != Program.Settings.LanguageID)
                        {
                            langID = Program.Settings.LanguageID;
                        }
                        GetLocalizedText();

                        // Without a valid user the company commands and the filter combo are
                        // disabled and both activation commands are hidden; SelectionChanged makes
                        // one of them visible again when a data row becomes current.
                        mUICompanyList.User = this.User;
                        this.gridAdminCompanies.Refetch();
                        this.btncmdNewCompany.Enabled = false;
                        this.btncmdCompanyWizard.Enabled = false;
                        this.btncmdActivateCompany.Visible = false;
                        this.btncmdDeactivateCompany.Visible = false;
                        this.btncmdDeleteCompany.Enabled = false;
                        this.containerControlCommand1.Enabled = false;
                    }
                    //Apply Filter
                    ApplyFilter();
                }
            }
        }

        /// <summary>
        /// Reloads the account's companies for the newly chosen filter value through
        /// Companies.Load, whereas the User setter and the convert command use LoadAdministrator.
        /// The grid moves to row 0 when it has a current row, is bound to null when the list is
        /// empty or to mUICompanyList otherwise, then refetched and focused. Nothing happens while
        /// no user is assigned or no item is selected.
        /// </summary>
        private void uiComboViewFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.User != null && uiComboViewFilter.SelectedValue != null)
            {
                this.User.ParentAccount.Companies.Load(this.User, (Prisanor.RENNENEX.Common.ProjectConstants.ShowFilterType)uiComboViewFilter.SelectedValue);
                mUICompanyList.Companies = this.User.ParentAccount.Companies;

                if (this.gridAdminCompanies.Row >= 0)
                    this.gridAdminCompanies.Row = 0;
                if (mUICompanyList.Count == 0)
                    this.gridAdminCompanies.DataSource = null;
                else
                    this.gridAdminCompanies.DataSource = mUICompanyList;
                this.gridAdminCompanies.Refetch();
                this.gridAdminCompanies.Focus();
            }
        }

        public override ViewDataHandlers.ViewDataHandlerType ViewType
        {
            get
            {
                return base.ViewType;
            }
            set
            {
                base.ViewType = value;
            }
        }

        public override bool Printable
        {
            get
            {
                return true;
            }
        }

        public override void PrintPreview(System.Windows.Forms.Form ownerForm)
        { }

        private void btncmdPrint_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Prints the company grid through gridEXPrintDocument1 after the print options dialog. The
        /// document is prepared once before the dialog and again after the chosen settings are
        /// applied, so the Page and TotalPages used in the footer reflect the chosen printer,
        /// orientation and margins. Any exception is logged under AdminCompany / Print and shown in
        /// the exception dialog.
        /// </summary>
        public override void Print()
        {
            try
            {
                if (this.gridAdminCompanies.RootTable != null)
                    this.gridEXPrintDocument1.DocumentName = this.gridAdminCompanies.RootTable.Caption;

                gridEXPrintDocument1.ExpandFarColumn = false;
                gridEXPrintDocument1.PrepareDocument();

                using (Dialogs.frmPrintMisc frmPrint = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmPrintMisc(this.User, Prisanor.RENNENEX.WindowsClient.Dialogs.frmPrintMisc.DocumentTypeToPrint.AdminGrid))
                {
                    frmPrint.Office2007ColorScheme = this.Office2007ColorScheme;
                    frmPrint.Office2007CustomColor = this.Office2007CustomColor;
                    DialogResult result = frmPrint.ShowDialog();
                    this.BringToFront();

                    if (result == DialogResult.OK)
                    {
                        gridEXPrintDocument1.PrinterSettings = frmPrint.Document.PrinterSettings;
                        gridEXPrintDocument1.DefaultPageSettings.PrinterSettings = frmPrint.Document.PrinterSettings;
                        gridEXPrintDocument1.DefaultPageSettings.Landscape = frmPrint.Landscape;
                        // Dialog margins are in inches and become hundredths of an inch, truncated
                        // by the int cast, so 0.755 inch gives 75. The left margin loses 20 and
                        // the right gains 20: with 1.0 inch on both sides Left is 80 and Right
                        // 120, which moves the printed area 0.2 inch to the left while keeping its
                        // width.
                        gridEXPrintDocument1.DefaultPageSettings.Margins.Left = (int)(frmPrint.MarginLeftInInches * 100f) - 20;
                        gridEXPrintDocument1.DefaultPageSettings.Margins.Top = (int)(frmPrint.MarginTopInInches * 100f);
                        gridEXPrintDocument1.DefaultPageSettings.Margins.Right = (int)(frmPrint.MarginRightInInches * 100f) + 20;
                        gridEXPrintDocument1.DefaultPageSettings.Margins.Bottom = (int)(frmPrint.MarginBottomInInches * 100f);
                        gridEXPrintDocument1.PrintCollapsedRows = frmPrint.ExpandCollapsedRows;
                        gridEXPrintDocument1.PrintHierarchical = false;
                        // Header and footer distances reuse the top and bottom margins in the same
                        // hundredths of an inch, so a 0.5 inch top margin gives a HeaderDistance
                        // of 50, the value the designer sets.
                        gridEXPrintDocument1.HeaderDistance = (int)(frmPrint.MarginTopInInches * 100f);
                        gridEXPrintDocument1.PageHeaderCenter = "";
                        // The localized ByUserOn pattern receives the user name, today's short
                        // date and the current short time as format arguments 0, 1 and 2.
                        gridEXPrintDocument1.PageHeaderRight = string.Format(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "ByUserOn"), this.User.UserName, DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());
                        gridEXPrintDocument1.FooterDistance = (int)(frmPrint.MarginBottomInInches * 100f);
                        gridEXPrintDocument1.OriginAtMargins = false;
                        gridEXPrintDocument1.PrintCellBackground = true;
                        gridEXPrintDocument1.PrintBackgroundImage = false;
                        gridEXPrintDocument1.PrepareDocument();
                        // This footer covers only the state right after PrepareDocument;
                        // gridEXPrintDocument1_PrintPage writes it again for every page.
                        gridEXPrintDocument1.PageFooterCenter = string.Format(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PageOfTotal"), gridEXPrintDocument1.Page, gridEXPrintDocument1.TotalPages);
                        // Columns are stretched only when the page bounds are wider than the grid
                        // control's Width. Example: a page Bounds width of 850 against the
                        // designer's 784-wide grid gives SizingColumns, while a grid widened to
                        // 900 gives NoColumnAdjust.
                        if (gridEXPrintDocument1.DefaultPageSettings.Bounds.Width > this.gridAdminCompanies.Width)
                            gridEXPrintDocument1.FitColumns = Janus.Windows.GridEX.FitColumnsMode.SizingColumns;
                        else
                            gridEXPrintDocument1.FitColumns = Janus.Windows.GridEX.FitColumnsMode.NoColumnAdjust;
                        gridEXPrintDocument1.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompany", "Print", this.User);
                ExceptionDialog(ex);
            }

        }

        /// <summary>
        /// Runs for each printed page and rewrites the centred footer from the document's current
        /// Page and TotalPages using the localized PageOfTotal pattern. An exception is logged
        /// under AdminCompany / PrintPage and shown in the exception dialog.
        /// </summary>
        private void gridEXPrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Image img = null;
            try
            {
                gridEXPrintDocument1.PageFooterCenter = string.Format(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PageOfTotal"), gridEXPrintDocument1.Page, gridEXPrintDocument1.TotalPages);
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompany", "PrintPage", this.User);
                ExceptionDialog(ex);
            }
            finally
            {
                if (img != null)
                    img.Dispose();
            }
        }

        /// <summary>
        /// Hands callers outside the view the grid control itself.
        /// </summary>
        public Janus.Windows.GridEX.GridEX GetGridControl()
        {
            return this.gridAdminCompanies;
        }

        /// <summary>
        /// Returns true unconditionally; the grid is built with AllowEdit False, so the view keeps
        /// no edits of its own.
        /// </summary>
        public override bool CheckUnsavedChanges()
        {
            return true;
        }

        public override bool AppIsClosing()
        {
            return true;
        }

        /// <summary>
        /// Restores the company that SaveSettings stored under the AdminCompany / SelectedCompany
        /// key, searching the CompanyName column for an exact match; when nothing was stored the
        /// lookup returns an empty string. The search runs only when the grid has rows, and
        /// base.ApplySettings runs afterwards in every case.
        /// </summary>
        public override void ApplySettings()
        {
            if (this.User != null && this.User.UserViewSettings != null)
            {
                string selectedCompanyName = this.User.UserViewSettings.GetSettingString(this.User.UserID, "AdminCompany", "SelectedCompany", "");
                if (this.gridAdminCompanies.RowCount > 0)
                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, selectedCompanyName, 0, 1);

            }
            base.ApplySettings();
        }

        /// <summary>
        /// Stores the current row's company name, or an empty string when no data row is current,
        /// under the same AdminCompany / SelectedCompany key that ApplySettings reads, then saves
        /// the AdminCompany settings group before calling the base.
        /// </summary>
        public override void SaveSettings()
        {
            if (this.User != null && this.User.UserViewSettings != null)
            {
                string selectedCompanyName;
                if (this.gridAdminCompanies.CurrentRow != null && this.gridAdminCompanies.CurrentRow.DataRow != null)
                    selectedCompanyName = ((Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)this.gridAdminCompanies.CurrentRow.DataRow).CompanyName;
                else
                    selectedCompanyName = "";
                this.User.UserViewSettings.SetSetting(this.User.UserID, "AdminCompany", "SelectedCompany", selectedCompanyName);
                this.User.UserViewSettings.Save("AdminCompany");
            }

            base.SaveSettings();
        }

        /// <summary>
        /// Resets grid behaviour and installs a fresh, empty root table. The User setter calls
        /// BuildTableColumns right after this, which replaces that table with the real layout;
        /// called on its own, this leaves the grid with no columns.
        /// </summary>
        protected void ControlInitialization()
        {
            this.gridAdminCompanies.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.gridAdminCompanies.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridAdminCompanies.AutomaticSort = true;
            this.gridAdminCompanies.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridAdminCompanies.KeepRowSettings = true;
            this.gridAdminCompanies.RootTable = new Janus.Windows.GridEX.GridEXTable();
            this.gridAdminCompanies.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.NoSelection;

        }

        /// <summary>
        /// Builds a new root table with twelve bound columns keyed CompanyID, CompanyName, Address1
        /// and so on, then arranges the eleven visible ones in four column sets. The grid is
        /// unbound first so that nothing stays bound while its table is replaced. Captions read
        /// User.Language, so a user must be set; the User setter calls this only for a positive
        /// UserID. ApplyFilter, every Find and the delete handler's Columns[1] all depend on the
        /// CompanyName column built here.
        /// </summary>
        private void BuildTableColumns()
        {
            this.gridAdminCompanies.DataSource = null;
            this.mTable.Columns.Clear();
            this.mTable = new Janus.Windows.GridEX.GridEXTable();
            this.mTable.TableHeader = Janus.Windows.GridEX.InheritableBoolean.True;


            // CompanyID is added first and hidden, which places CompanyName at index 1, the index
            // the delete handler searches.
            Janus.Windows.GridEX.GridEXColumn companyIdColumn = new Janus.Windows.GridEX.GridEXColumn("CompanyID", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.Highlight);
            companyIdColumn.Caption = "Company ID";
            companyIdColumn.Visible = false;
            companyIdColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            companyIdColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            this.mTable.Columns.Add(companyIdColumn);

            Janus.Windows.GridEX.GridEXColumn companyNameColumn = new Janus.Windows.GridEX.GridEXColumn("CompanyName", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            companyNameColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "CompanyName");
            companyNameColumn.AllowSize = true;
            companyNameColumn.Visible = true;
            companyNameColumn.AllowSort = true;
            companyNameColumn.Width = 150;
            companyNameColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            companyNameColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            companyNameColumn.Selectable = false;
            this.mTable.Columns.Add(companyNameColumn);

            // Like the name column, the address and the other text columns can be sorted and sized
            // but not selected or edited; most of them wrap onto at most two lines.
            Janus.Windows.GridEX.GridEXColumn addr1Column = new Janus.Windows.GridEX.GridEXColumn("Address1", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            addr1Column.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "Address1");
            addr1Column.AllowSize = true;
            addr1Column.Visible = true;
            addr1Column.AllowSort = true;
            addr1Column.Width = 120;
            addr1Column.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            addr1Column.WordWrap = true;
            addr1Column.MinLines = 1;
            addr1Column.MaxLines = 2;
            addr1Column.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            addr1Column.Selectable = false;
            this.mTable.Columns.Add(addr1Column);

            Janus.Windows.GridEX.GridEXColumn addr2Column = new Janus.Windows.GridEX.GridEXColumn("Address2", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            addr2Column.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "Address2");
            addr2Column.AllowSize = true;
            addr2Column.Visible = true;
            addr2Column.AllowSort = true;
            addr2Column.Width = 120;
            addr2Column.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            addr2Column.WordWrap = true;
            addr2Column.MinLines = 1;
            addr2Column.MaxLines = 2;
            addr2Column.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            addr2Column.Selectable = false;
            this.mTable.Columns.Add(addr2Column);

            Janus.Windows.GridEX.GridEXColumn cityColumn = new Janus.Windows.GridEX.GridEXColumn("City", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            cityColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "City");
            cityColumn.AllowSize = true;
            cityColumn.Visible = true;
            cityColumn.AllowSort = true;
            cityColumn.Width = 80;
            cityColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            cityColumn.WordWrap = true;
            cityColumn.MinLines = 1;
            cityColumn.MaxLines = 2;
            cityColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            cityColumn.Selectable = false;
            this.mTable.Columns.Add(cityColumn);

            Janus.Windows.GridEX.GridEXColumn StProvColumn = new Janus.Windows.GridEX.GridEXColumn("StateProvince", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            StProvColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "StateProvince");
            StProvColumn.AllowSize = true;
            StProvColumn.Visible = true;
            StProvColumn.AllowSort = true;
            StProvColumn.Width = 80;
            StProvColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            StProvColumn.WordWrap = true;
            StProvColumn.MinLines = 1;
            StProvColumn.MaxLines = 2;
            StProvColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            StProvColumn.Selectable = false;
            this.mTable.Columns.Add(StProvColumn);

            Janus.Windows.GridEX.GridEXColumn postalCodeColumn = new Janus.Windows.GridEX.GridEXColumn("PostalCode", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            postalCodeColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "PostalCode");
            postalCodeColumn.AllowSize = true;
            postalCodeColumn.Visible = true;
            postalCodeColumn.AllowSort = true;
            postalCodeColumn.Width = 75;
            postalCodeColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            postalCodeColumn.WordWrap = true;
            postalCodeColumn.MinLines = 1;
            postalCodeColumn.MaxLines = 2;
            postalCodeColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            postalCodeColumn.Selectable = false;
            this.mTable.Columns.Add(postalCodeColumn);

            Janus.Windows.GridEX.GridEXColumn countryCd = new Janus.Windows.GridEX.GridEXColumn("Country", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            countryCd.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "Country");
            countryCd.AllowSize = true;
            countryCd.Visible = true;
            countryCd.AllowSort = true;
            countryCd.Width = 75;
            countryCd.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            countryCd.WordWrap = true;
            countryCd.MinLines = 1;
            countryCd.MaxLines = 2;
            countryCd.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            countryCd.Selectable = false;
            this.mTable.Columns.Add(countryCd);

            Janus.Windows.GridEX.GridEXColumn phoneColumn = new Janus.Windows.GridEX.GridEXColumn("Phone", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            phoneColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "Phone");
            phoneColumn.AllowSize = true;
            phoneColumn.Visible = true;
            phoneColumn.AllowSort = true;
            phoneColumn.Width = 100;
            phoneColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            phoneColumn.WordWrap = true;
            phoneColumn.MinLines = 1;
            phoneColumn.MaxLines = 2;
            phoneColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            phoneColumn.Selectable = false;
            this.mTable.Columns.Add(phoneColumn);

            Janus.Windows.GridEX.GridEXColumn isactiveColumn = new Janus.Windows.GridEX.GridEXColumn("IsActive", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            isactiveColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "IsActive");
            isactiveColumn.AllowSize = true;
            isactiveColumn.Visible = true;
            isactiveColumn.AllowSort = true;
            isactiveColumn.Width = 50;
            isactiveColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            isactiveColumn.MinLines = 1;
            isactiveColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            isactiveColumn.Selectable = false;
            this.mTable.Columns.Add(isactiveColumn);

            Janus.Windows.GridEX.GridEXColumn daysopenColumn = new Janus.Windows.GridEX.GridEXColumn("DaysOpen", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            daysopenColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "DaysOpen");
            daysopenColumn.AllowSize = true;
            daysopenColumn.Visible = true;
            daysopenColumn.AllowSort = true;
            daysopenColumn.Width = 100;
            daysopenColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            daysopenColumn.MinLines = 1;
            daysopenColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            daysopenColumn.Selectable = false;
            daysopenColumn.WordWrap = true;
            this.mTable.Columns.Add(daysopenColumn);

            Janus.Windows.GridEX.GridEXColumn weekendingDayColumn = new Janus.Windows.GridEX.GridEXColumn("WeekendingDay", Janus.Windows.GridEX.ColumnType.Text, Janus.Windows.GridEX.EditType.NoEdit);
            weekendingDayColumn.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "AdminCompaniesView", "WeekendingDay");
            weekendingDayColumn.AllowSize = true;
            weekendingDayColumn.Visible = true;
            weekendingDayColumn.AllowSort = true;
            weekendingDayColumn.Width = 100;
            weekendingDayColumn.BoundMode = Janus.Windows.GridEX.ColumnBoundMode.Bound;
            weekendingDayColumn.MinLines = 1;
            weekendingDayColumn.CellStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            weekendingDayColumn.Selectable = false;
            this.mTable.Columns.Add(weekendingDayColumn);

            this.gridAdminCompanies.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.gridAdminCompanies.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridAdminCompanies.GroupByBoxVisible = true;
            this.gridAdminCompanies.RootTable = mTable;
            this.gridAdminCompanies.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;

            // This caption also becomes the print document's name in Print.
            this.gridAdminCompanies.RootTable.Caption = LocalizationFunctions.GetLocalizedText(User.Language, "WinForm", "CompanyList");

            //ColumnSet Layout Code
            Janus.Windows.GridEX.GridEXColumnSet set1 = new Janus.Windows.GridEX.GridEXColumnSet();
            // Three of the four column sets stack three fields each: set 1 the name and both
            // address lines, set 2 city, region and postal code, set 3 country, phone and active
            // flag. ColumnSetRowCount 3 is set through set1.Table after set1 has been added to the
            // root table. The set widths add up to 250 + 200 + 200 + 200 = 850.
            this.gridAdminCompanies.RootTable.ColumnSets.Add(set1);
            set1.ColumnCount = 1;
            set1.Table.ColumnSetRowCount = 3;
            set1.Add(companyNameColumn, 0);//Name
            set1.Add(addr1Column, 1);//Address Line 1
            set1.Add(addr2Column, 2);//Address Line 2
            set1.Width = 250;

            Janus.Windows.GridEX.GridEXColumnSet set2 = new Janus.Windows.GridEX.GridEXColumnSet();
            this.gridAdminCompanies.RootTable.ColumnSets.Add(set2);
            set2.ColumnCount = 1;
            set2.Add(cityColumn, 0);//City
            set2.Add(StProvColumn, 1);//State/Province
            set2.Add(postalCodeColumn, 2);//Postal Code
            set2.Width = 200;

            Janus.Windows.GridEX.GridEXColumnSet set3 = new Janus.Windows.GridEX.GridEXColumnSet();
            this.gridAdminCompanies.RootTable.ColumnSets.Add(set3);
            set3.ColumnCount = 1;
            set3.Add(countryCd, 0);//country
            set3.Add(phoneColumn, 1);//Phone
            set3.Add(isactiveColumn, 2);//Active
            set3.Width = 200;

            Janus.Windows.GridEX.GridEXColumnSet set4 = new Janus.Windows.GridEX.GridEXColumnSet();
            this.gridAdminCompanies.RootTable.ColumnSets.Add(set4);
            set4.ColumnCount = 1;
            // DaysOpen is added with a span of two, taking rows 0 and 1 of the last set, and
            // WeekendingDay fills row 2.
            set4.Add(daysopenColumn, 0, 0, 2, 1);//days open
            set4.Add(weekendingDayColumn, 2);//Weekending Day
            set4.Width = 200;
            //End ColumnSet Layout Code

            this.gridAdminCompanies.RootTable.CellLayoutMode = Janus.Windows.GridEX.CellLayoutMode.UseColumnSets;
            this.gridAdminCompanies.RootTable.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
        }

        /// <summary>
        /// Binds the list and expands its records only when the account has at least one company;
        /// with none, the grid keeps the null DataSource that BuildTableColumns set. Returns early
        /// when there is no user or the Companies collection is null.
        /// </summary>
        private void UpdateGrid()
        {
            if (this.User == null || User.ParentAccount.Companies == null)
                return;
            if (User.ParentAccount.Companies.Count > 0)
            {
                this.gridAdminCompanies.DataSource = this.mUICompanyList;
                this.gridAdminCompanies.ExpandRecords();
            }

        }

        private void AdminCompaniesView_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the ribbon commands in step with the current row. For a data row, the wizard and
        /// delete commands are enabled and exactly one of Activate and Deactivate is shown and
        /// enabled: Activate for an inactive company, Deactivate for an active one. Without a data
        /// row the four commands are disabled but keep their visibility.
        /// </summary>
        private void gridAdminCompanies_SelectionChanged(object sender, EventArgs e)
        {
            Janus.Windows.GridEX.GridEX grid = (Janus.Windows.GridEX.GridEX)sender;

            if (grid.CurrentRow != null && grid.CurrentRow.DataRow != null)
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem selectedCompany = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)grid.CurrentRow.DataRow;
                this.btncmdCompanyWizard.Enabled = true;
                this.btncmdDeleteCompany.Enabled = true;

                this.btncmdActivateCompany.Enabled = !selectedCompany.Company.IsActive;
                this.btncmdActivateCompany.Visible = !selectedCompany.Company.IsActive;
                this.btncmdDeactivateCompany.Enabled = selectedCompany.Company.IsActive;
                this.btncmdDeactivateCompany.Visible = selectedCompany.Company.IsActive;
            }
            else
            {
                this.btncmdCompanyWizard.Enabled = false;
                this.btncmdDeleteCompany.Enabled = false;
                this.btncmdActivateCompany.Enabled = false;
                this.btncmdDeactivateCompany.Enabled = false;
            }
        }

        private void btncmdNewCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            NewCompanyWizard();
        }

        /// <summary>
        /// Only an account administrator can create a company; for anyone else this does nothing.
        /// The wizard starts on a new Company, and after it closes the view refreshes whenever the
        /// wizard's Company has a CompanyID above 0, whatever the dialog result. The wizard is
        /// closed and disposed in finally, also after a logged exception.
        /// </summary>
        public void NewCompanyWizard()
        {
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard frmWiz = null;

            if (User.IsAccountAdmin())
            {
                frmWiz = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard(this.User, new Company());
                frmWiz.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
                frmWiz.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;

                try
                {
                    DialogResult result = frmWiz.ShowDialog();
                    if (frmWiz.Company != null && frmWiz.Company.CompanyID > 0)
                    {
                        string SelectedCompany = frmWiz.Company.Name;
                        // The refresh sequence used by the commands in this view: OnDataChange is
                        // called for MBSDataType.Company, mUICompanyList.Companies is reassigned
                        // from the account, and Find reselects the company by name in the
                        // CompanyName column when the grid has rows.
                        OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                        this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                        if (this.gridAdminCompanies.RowCount > 0)
                        {
                            this.gridAdminCompanies.Find(this.gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedCompany, 0, 1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "NewCompany", this.User);
                    ExceptionDialog(ex);
                }
                finally
                {
                    if (frmWiz != null)
                    {
                        frmWiz.Close();
                        frmWiz.Dispose();
                        frmWiz = null;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the company wizard for the current row's company when the user is an account
        /// administrator or an administrator of that company, and does nothing otherwise. The
        /// command is enabled only while SelectionChanged sees a data row. Unlike a new company,
        /// the list is refreshed only when the wizard returns OK. The inner catch handles failures
        /// while the wizard is open; the outer one covers reading the row and the permission
        /// checks, both logged under CompanyWizard.
        /// </summary>
        private void btncmdCompanyWizard_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            try
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
                if (this.User.IsAccountAdmin() ||
                   this.User.IsCompanyAdmin(SelectedItem.Company))
                {
                    using (Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard frmWiz = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard(this.User, SelectedItem.Company))
                    {
                        frmWiz.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
                        frmWiz.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;
                        try
                        {
                            DialogResult result = frmWiz.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                string SelectedCompany = frmWiz.Company.Name;
                                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                                if (gridAdminCompanies.RowCount > 0)
                                {
                                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedCompany, 0, 1);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "CompanyWizard", this.User);
                            ExceptionDialog(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "CompanyWizard", this.User);
                ExceptionDialog(ex);
            }
        }

        /// <summary>
        /// Same steps as btncmdCompanyWizard_Click, started by double-clicking a row and logged
        /// under DoubleClickCompany.
        /// </summary>
        private void gridAdminCompanies_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            try
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
                if (this.User.IsAccountAdmin() ||
                   this.User.IsCompanyAdmin(SelectedItem.Company))
                {
                    using (Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard frmWiz = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmCompanyWizard(this.User, SelectedItem.Company))
                    {
                        frmWiz.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
                        frmWiz.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;
                        try
                        {
                            DialogResult result = frmWiz.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                string SelectedCompany = frmWiz.Company.Name;
                                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                                if (gridAdminCompanies.RowCount > 0)
                                {
                                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedCompany, 0, 1);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "DoubleClickCompany", this.User);
                            ExceptionDialog(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "DoubleClickCompany", this.User);
                ExceptionDialog(ex);
            }
        }

        /// <summary>
        /// Marks the current company active and saves it at once, then refreshes the list and
        /// reselects the company by name. The grid takes focus back even after a failure, because
        /// Focus follows the try block.
        /// </summary>
        private void btncmdActivateCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            try
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
                SelectedItem.Company.IsActive = true;
                SelectedItem.Company.Save(this.User);
                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                if (gridAdminCompanies.RowCount > 0)
                {
                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedItem.CompanyName, 0, 1);
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "ActivateCompany", this.User);
                ExceptionDialog(ex);
            }
            this.gridAdminCompanies.Focus();
        }

        /// <summary>
        /// Mirror of btncmdActivateCompany_Click that sets IsActive to false and logs under
        /// DeactivateCompany.
        /// </summary>
        private void btncmdDeactivateCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            try
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
                SelectedItem.Company.IsActive = false;
                SelectedItem.Company.Save(this.User);
                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                if (gridAdminCompanies.RowCount > 0)
                {
                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedItem.CompanyName, 0, 1);
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "DeactivateCompany", this.User);
                ExceptionDialog(ex);
            }
            this.gridAdminCompanies.Focus();
        }

        /// <summary>
        /// Deletes the current company after the user re-enters the password. A company for which
        /// CompanyHasRelationships returns true is never deleted: a Yes in the CannotDeleteCompany
        /// message makes it inactive instead, and any other answer leaves it unchanged. Otherwise
        /// the CompanyDelete confirmation, whose default button is No, must be answered Yes. Both
        /// dialogs are disposed in finally, also on the early returns.
        /// </summary>
        private void btncmdDeleteCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            int row;

            Prisanor.RENNENEX.WindowsClient.Dialogs.frmVerifyPassword frmPass = null;
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmMessageBox frmMsg = null;
            Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
            try
            {
                // A current row without a data item stops the command before any dialog appears.
                if (SelectedItem == null)
                    return;

                frmPass = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmVerifyPassword(this.User);
                frmPass.Office2007ColorScheme = this.Office2007ColorScheme;
                frmPass.Office2007CustomColor = this.Office2007CustomColor;
                DialogResult result = frmPass.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (SelectedItem.Company.CompanyHasRelationships(this.User))
                    {
                        frmMsg = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmMessageBox(this.User, "CannotDelete", "CannotDeleteCompany", false, true, true, false, false, false, SelectedItem.CompanyName, "", "", Prisanor.RENNENEX.WindowsClient.Dialogs.frmMessageBox.DefaultButtonType.Yes);
                        frmMsg.Office2007CustomColor = this.Office2007CustomColor;
                        frmMsg.Office2007ColorScheme = this.Office2007ColorScheme;
                        result = frmMsg.ShowDialog();
                        switch (result)
                        {
                            case DialogResult.Yes: break;
                            default: return;
                        }
                        string SelectedCompany = SelectedItem.CompanyName;
                        // The item's index is used to deactivate and save through
                        // mUICompanyList.Save(row), and the company is then reselected by name
                        // through Columns[1], the CompanyName column.
                        row = mUICompanyList.GetIndex(SelectedItem);
                        mUICompanyList[row].Company.IsActive = false;
                        this.mUICompanyList.Save(row);
                        OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                        this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                        if (gridAdminCompanies.RowCount > 0)
                            gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns[1], Janus.Windows.GridEX.ConditionOperator.Equal, SelectedCompany, 0, 1);
                    }
                    else
                    {
                        frmMsg = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmMessageBox(this.User, "Deleting", "CompanyDelete", false, true, true, false, false, false, SelectedItem.CompanyName, "", "", Prisanor.RENNENEX.WindowsClient.Dialogs.frmMessageBox.DefaultButtonType.No);
                        frmMsg.Office2007ColorScheme = this.Office2007ColorScheme;
                        frmMsg.Office2007CustomColor = this.Office2007CustomColor;
                        result = frmMsg.ShowDialog();
                        long CompanyID = 0;
                        switch (result)
                        {
                            case DialogResult.Yes:
                                {
                                    frmMsg.Dispose();
                                    // CompanyID and the row index are captured before Delete and
                                    // RemoveAt change the data, because both are needed
                                    // afterwards: the ID to remove every account user's role for
                                    // the deleted company, the index to place the cursor.
                                    CompanyID = SelectedItem.Company.CompanyID;
                                    row = mUICompanyList.GetIndex(SelectedItem);
                                    SelectedItem.Company.Delete(this.User);
                                    mUICompanyList.RemoveAt(row);
                                    OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                                    this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
                                    foreach (User user in User.ParentAccount.Users)
                                    {
                                        user.CompanyRoles.RemoveRoleForCompany(CompanyID);
                                    }
                                    // Set gridview focus to the right row
                                    if (gridAdminCompanies.RowCount > 0)
                                    {
                                        // Keeps the cursor at the same position, which now holds
                                        // the next company, or on the last row when the deleted
                                        // one was last. Example: with 5 rows, deleting index 4
                                        // leaves RowCount 4, so Row becomes 3; deleting index 2
                                        // sets Row to 2.
                                        if (row >= 0 && row < gridAdminCompanies.RowCount)
                                            gridAdminCompanies.Row = row;
                                        else if (row >= gridAdminCompanies.RowCount)
                                            gridAdminCompanies.Row = gridAdminCompanies.RowCount - 1;
                                    }
                                    this.gridAdminCompanies.Focus();
                                    break;
                                }
                            default: break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "DeleteCompany", this.User);
                ExceptionDialog(ex);
            }
            finally
            {
                if (frmPass != null)
                    frmPass.Dispose();
                if (frmMsg != null)
                    frmMsg.Dispose();
            }
        }

        /// <summary>
        /// Shows the copy dialog for the current company, owned by the main form, then refreshes
        /// whatever the dialog returned. The company with the largest CompanyID is taken as the
        /// copy and searched for by name; example: with CompanyIDs 3, 7 and 12 the name of company
        /// 12 is used. With no companies the name stays empty. The wizard then opens through
        /// btncmdCompanyWizard_Click.
        /// </summary>
        private void btncmdCopyCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            long maxCompanyID = 0;
            string maxCompanyName = "";

            Prisanor.RENNENEX.WindowsClient.Dialogs.frmCopyCompany frmCopy = null;
            try
            {
                Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem SelectedItem = (Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICompanyItem)gridAdminCompanies.CurrentRow.DataRow;
                frmCopy = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmCopyCompany(SelectedItem.Company);
                frmCopy.Office2007ColorScheme = this.Office2007ColorScheme;
                frmCopy.Office2007CustomColor = this.Office2007CustomColor;
                frmCopy.ShowDialog(Program.frmMain);

                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;

                foreach (Company company in User.ParentAccount.Companies)
                {
                    if (company.CompanyID > maxCompanyID)
                    {
                        maxCompanyID = company.CompanyID;
                        maxCompanyName = company.Name;
                    }
                }
                if (gridAdminCompanies.RowCount > 0)
                {
                    gridAdminCompanies.Find(gridAdminCompanies.RootTable.Columns["CompanyName"], Janus.Windows.GridEX.ConditionOperator.Equal, maxCompanyName, 0, 1);
                }
                // The wizard handler reads gridAdminCompanies.CurrentRow, so it edits whichever
                // row the Find above made current.
                this.btncmdCompanyWizard_Click(sender, e);
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "CopyCompany", this.User);
                ExceptionDialog(ex);
            }
            finally
            {
                if (frmCopy != null)
                {
                    frmCopy.Close();
                    frmCopy.Dispose();
                    frmCopy = null;
                }
            }
            this.gridAdminCompanies.Focus();
        }

        /// <summary>
        /// Opens this view's help page; a failure is logged under Help and shown in the exception
        /// dialog.
        /// </summary>
        private void btncmdHelp_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            try
            {
                Program.HelpDisplay.ShowHelp("AdminCompaniesView.htm");
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "Help", this.User);
                ExceptionDialog(ex);
            }
        }

        /// <summary>
        /// Runs the converter dialog, then reloads the companies through LoadAdministrator for the
        /// current combo value, as the User setter does, and hands them to the list. SelectedValue
        /// is cast directly to ShowFilterType here, so an item must be selected in the combo.
        /// </summary>
        private void btncmdConvert_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmConverter  frmConvert = null;

            try
            {
                frmConvert = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmConverter(this.User);
                frmConvert.Office2007ColorScheme = this.Office2007ColorScheme;
                frmConvert.Office2007CustomColor = this.Office2007CustomColor;
                frmConvert.ShowDialog();
                this.BringToFront();
                OnDataChange(this, Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.MBSDataType.Company);
                this.mUICompanyList.User = this.User;
                this.User.ParentAccount.Companies.LoadAdministrator(this.User, (ProjectConstants.ShowFilterType)uiComboViewFilter.SelectedValue);
                this.mUICompanyList.Companies = this.User.ParentAccount.Companies;
            }
            catch (Exception ex)
            {
                EventLog.SaveExceptionEntry(ex, "AdminCompaniesView", "DataConversion", this.User);
                ExceptionDialog(ex);
            }
            finally
            {
                if (frmConvert != null)
                    frmConvert.Dispose();
            }
        }

        private void btncmdImportCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {

        }

        /// <summary>
        /// Shows the export dialog owned by the view's parent control and brings the view forward
        /// when the dialog closes.
        /// </summary>
        private void btncmdExportCompany_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            Prisanor.RENNENEX.WindowsClient.Dialogs.frmExportData frmExport = null;

            try
            {
                frmExport = new Prisanor.RENNENEX.WindowsClient.Dialogs.frmExportData(this.User);
                frmExport.Office2007ColorScheme = this.Office2007ColorScheme;
                frmExport.Office2007CustomColor = this.Office2007CustomColor;
                frmExport.ShowDialog(this.Parent);
                this.BringToFront();
            }
            catch (Exception ex)
            {
                ExceptionDialog(ex);
            }
            finally
            {
                if (frmExport != null)
                {
                    frmExport.Dispose();
                    frmExport = null;
                }
            }
        }

        /// <summary>
        /// Each change of text, every keystroke included, reapplies the CompanyName filter.
        /// </summary>
        private void editBoxFilter_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        /// <summary>
        /// Clearing Text raises TextChanged, which reapplies the filter with empty text; the caret
        /// then goes to position 0, the end of the empty box.
        /// </summary>
        private void editBoxFilter_ButtonClick(object sender, EventArgs e)
        {
            editBoxFilter.Text = "";
            editBoxFilter.Focus();
            editBoxFilter.SelectionStart = editBoxFilter.Text.Length;
        }

        /// <summary>
        /// Narrows the grid to rows whose CompanyName contains the filter box text, and does
        /// nothing when there is no root table or no CompanyName column. Focus and the caret return
        /// to the end of the box each time, so typing continues while the grid refilters. Because
        /// the User setter also calls this, assigning a user moves focus to the filter box once the
        /// column exists.
        /// </summary>
        private void ApplyFilter()
        {
            if (this.gridAdminCompanies.RootTable != null)
            {
                Janus.Windows.GridEX.GridEXColumn filterColumn = this.gridAdminCompanies.RootTable.Columns["CompanyName"];
                if (filterColumn != null)
                {
                    this.gridAdminCompanies.RootTable.ApplyFilter(new Janus.Windows.GridEX.GridEXFilterCondition(filterColumn, Janus.Windows.GridEX.ConditionOperator.Contains, editBoxFilter.Text));
                    editBoxFilter.Focus();
                    editBoxFilter.SelectionStart = editBoxFilter.Text.Length;
                }
            }
        }

        /// <summary>
        /// Same placement as in ActivateView: 12 pixels from the left in left-to-right mode,
        /// otherwise the box's width plus 15 pixels in from the view's right edge.
        /// </summary>
        private void AdminCompaniesView_RightToLeftChanged(object sender, EventArgs e)
        {
            if (this.RightToLeft == RightToLeft.No)
                this.editBoxFilter.Left = 12;
            else
                this.editBoxFilter.Left = (this.Right - this.editBoxFilter.Width) - 15;

        }
    }
}
