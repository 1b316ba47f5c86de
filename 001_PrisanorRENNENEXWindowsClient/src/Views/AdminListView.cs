/*
 * Base of the list-style administration views: a Janus grid under a row of buttons. RefreshList
 * rebuilds the localized columns and button texts, and loads records only when CanLoad holds. It
 * runs on a user change, on activation, and after each change. Edits and deletes go through
 * Change, and exceptions are shown by frmException through Try. Print sends the grid to the
 * printer with the margins and orientation chosen in frmPrintMisc.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>
    /// Base of the administration views beside AdminCompaniesView: a grid of records under a row of command
    /// buttons. Texts (captions by column name, buttons by control name) come from the "Administration" section.
    /// A company view shows nothing until both a signed-in user and the admin company are set.
    /// </summary>
    public abstract class AdminListView : ViewControl
    {
        /// <summary>
        /// Localization section for captions, buttons and dialog labels.
        /// </summary>
        protected const string Section = "Administration";
        protected readonly GridEX mGrid = new GridEX();
        protected readonly FlowLayoutPanel mButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        protected Company mCompany;
        /// <summary>
        /// When true, CanLoad also requires mCompany.
        /// </summary>
        private readonly bool mForCompany;
        private readonly string[] mColumns;
        private readonly MBSDataType mDataType;
        /// <summary>
        /// Bound to mGrid in the constructor, so it always prints the grid's current contents.
        /// </summary>
        private readonly GridEXPrintDocument mPrintDocument = new GridEXPrintDocument();

        protected AdminListView(bool forCompany, MBSDataType dataType, params string[] columns)
        {
            mForCompany = forCompany;
            mDataType = dataType;
            mColumns = columns;
            mGrid.Dock = DockStyle.Fill;
            // The base EditSelected does nothing, so double-click edits only in views that
            // override it.
            mGrid.RowDoubleClick += (s, e) => EditSelected();
            mPrintDocument.GridEX = mGrid;
            this.Controls.Add(mGrid);
            this.Controls.Add(mButtons);
        }

        public override User User
        {
            get { return base.User; }
            set
            {
                // Every new user rebuilds the grid, including a user who is not signed in.
                base.User = value;
                RefreshList();
            }
        }

        public override void ActivateView(Janus.Windows.Ribbon.Ribbon ribbonMerge)
        {
            base.ActivateView(ribbonMerge);
            RefreshList();
        }

        protected bool CanLoad
        {
            // Requires a signed-in user and, for company views, a set company.
            get { return User != null && User.UserID > 0 && (!mForCompany || mCompany != null); }
        }

        protected long LangID
        {
            // Falls back from the user's language to the settings' language, and then to 1.
            get { return User != null && User.UserID > 0 ? User.Language : Program.Settings != null ? Program.Settings.LanguageID : 1; }
        }

        protected string Localize(string key)
        {
            return LocalizationFunctions.GetLocalizedText(LangID, Section, key);
        }

        /// <summary>The records the grid lists; called only when CanLoad.</summary>
        protected abstract object LoadRecords();

        protected virtual void EditSelected()
        {
        }

        /// <summary>Rebuilds the localized columns and buttons and reloads the records.</summary>
        public void RefreshList()
        {
            // A new table each time, so captions follow the current language.
            GridEXTable table = new GridEXTable();
            table.Caption = Localize(ViewType.ToString());
            foreach (string column in mColumns)
                table.Columns.Add(new GridEXColumn(column, column.StartsWith("Is") ? ColumnType.Bool : ColumnType.Text, EditType.NoEdit) { Caption = Localize(column) });
            mGrid.RootTable = table;
            mGrid.ColumnAutoResize = true;
            mGrid.AllowEdit = InheritableBoolean.False;
            mGrid.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(LangID, "GridCommon", "EmptyGridInfo");
            foreach (Control button in mButtons.Controls)
            {
                button.Text = Localize(button.Name);
                // Buttons start disabled and are enabled only while CanLoad holds.
                button.Enabled = CanLoad;
            }
            object records = null;
            if (CanLoad)
                Try(() => records = LoadRecords());
            mGrid.DataSource = records;
        }

        protected void AddButton(string name, Action click)
        {
            // Disabled until the next RefreshList enables it.
            Button button = new Button { Name = name, AutoSize = true, Enabled = false };
            button.Click += (s, e) => click();
            mButtons.Controls.Add(button);
        }

        protected T Selected<T>() where T : class
        {
            // Null when no row is current or its item is not a T.
            return mGrid.CurrentRow == null ? null : mGrid.CurrentRow.DataRow as T;
        }

        /// <summary>Shows the add/edit dialog of the inputs (labels from this section); true on OK.</summary>
        protected bool Ask(string titleKey, string[] labels, params Control[] inputs)
        {
            // The dialog's labels are localized in this section.
            using (frmAdminRecord form = new frmAdminRecord(LangID, Localize(titleKey), Section, labels, inputs))
                return form.ShowDialog(this) == DialogResult.OK;
        }

        protected UIComboBox Choice(object selected, params object[] textValuePairs)
        {
            UIComboBox combo = new UIComboBox { ComboStyle = ComboStyle.DropDownList };
            // Takes text and value pairs; ("Yes", true, "No", false) gives two items. An
            // odd-length array throws IndexOutOfRangeException on the last text.
            for (int i = 0; i < textValuePairs.Length; i += 2)
                combo.Items.Add((string)textValuePairs[i], textValuePairs[i + 1]);
            combo.SelectedValue = selected;
            return combo;
        }

        protected bool AskDelete(string name)
        {
            // The default button is No.
            using (frmMessageBox box = new frmMessageBox(User, Section, "DeleteItem", false, true, true, false, false, false, name, "", "", frmMessageBox.DefaultButtonType.No))
                return box.ShowDialog(this) == DialogResult.Yes;
        }

        /// <summary>Runs a change and reloads the list; a failure is shown (frmException logs it).</summary>
        protected void Change(Action action)
        {
            // The change is reported only when the action did not throw, but the grid is reloaded
            // either way.
            if (Try(action))
                OnDataChange(this, mDataType);
            RefreshList();
        }

        /// <summary>
        /// Returns false after showing the exception in frmException.
        /// </summary>
        protected bool Try(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                using (frmException frmEx = new frmException(User, ex))
                    frmEx.ShowDialog(this);
                return false;
            }
        }

        public override bool Printable
        {
            get { return true; }
        }

        public override void Print()
        {
            Try(() =>
            {
                using (frmPrintMisc frmPrint = new frmPrintMisc(User, frmPrintMisc.DocumentTypeToPrint.AdminGrid))
                {
                    if (frmPrint.ShowDialog(this) != DialogResult.OK)
                        return;
                    mPrintDocument.PrinterSettings = frmPrint.Document.PrinterSettings;
                    mPrintDocument.DefaultPageSettings.Landscape = frmPrint.Landscape;
                    // Margins are in hundredths of an inch, so 0.75 inches becomes 75.
                    mPrintDocument.DefaultPageSettings.Margins = new Margins((int)(frmPrint.MarginLeftInInches * 100f), (int)(frmPrint.MarginRightInInches * 100f), (int)(frmPrint.MarginTopInInches * 100f), (int)(frmPrint.MarginBottomInInches * 100f));
                    mPrintDocument.HeaderDistance = (int)(frmPrint.MarginTopInInches * 100f);
                    mPrintDocument.FooterDistance = (int)(frmPrint.MarginBottomInInches * 100f);
                    mPrintDocument.PageHeaderCenter = mGrid.RootTable.Caption;
                    // The localized format receives the user name, the short date and the short
                    // time.
                    mPrintDocument.PageHeaderRight = string.Format(LocalizationFunctions.GetLocalizedText(LangID, "Common", "ByUserOn"), User.UserName, DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());
                    // Columns are resized to fit the page width.
                    mPrintDocument.FitColumns = FitColumnsMode.SizingColumns;
                    mPrintDocument.Print();
                }
            });
        }
    }
}
