/*
 * A multi-step wizard form for creating or editing a company and its related lists. The
 * constructor builds the designer controls, creates the view data handlers, copies the passed-in
 * company into a temporary copy with LoadCompanyToTemp, and fills the first page from that copy or
 * clears it for a new company. It then loads the calendar, employee, post, statistic and user
 * grids and opens page 1 through ShowPage. mPageNum and mStep carry the wizard position, and
 * mTempCompany holds the edits away from the caller's company. The Load, Activated and FormClosing
 * handlers create, focus around and dispose a hover tip control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using Janus.Windows.GridEX;
using Janus.Windows.Schedule;
using NorvoZo;
using System.Globalization;

using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Janus.Windows.Common;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	/// <summary>
	/// Summary description for frmCompanyWizard.
	/// </summary>
	public partial class frmCompanyWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null until frmCompanyWizard_Load creates it, so any code reading it before Load
		/// must allow for null.
		/// </summary>
		public Prisanor.RENNENEX.WindowsClient.Controls.ctrlHoverTip ctrlHoverTip1 = null;
		/// <summary>
		/// The handlers below are created in the constructor before the Populate and Display calls
		/// that use them, so those calls must stay after their creation.
		/// </summary>
		private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICalendars muiCalendars;
		private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIEmployeeList muiEmployees;
		private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIPostList muiPosts;
		private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIStatisticList muiStatistics;
		private Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIUserList muiUsers;
		private Janus.Windows.Common.VisualStyleManager  visualStyleManager1;
		/// <summary>
		/// Scheme name and color start on the same value, CornflowerBlue; nothing in the shown code
		/// reads them.
		/// </summary>
		private string office2007ColorScheme="CornflowerBlue";
		private System.Drawing.Color office2007CustomColor = System.Drawing.Color.CornflowerBlue;
		private Janus.Windows.Ribbon.OfficeFormAdorner officeFormAdorner1;
		#region Variables
		/// <summary>
		/// Filled from Program.Settings.LanguageID in the constructor; 0 is only the value before
		/// that runs.
		/// </summary>
		private long		langID					= 0;
		private bool		mboolNewCompany			= false;							//determine if it is a new company or edit a company
		/// <summary>
		/// Both calendar flags are reset to false in the constructor, so every wizard starts with
		/// neither a new nor an edited calendar pending.
		/// </summary>
		private bool		mboolNewCalendar		= false;
		private bool		mboolEditCalendar		= false;
		private int			mPageNum;													//the information pages in this wizard
		/// <summary>
		/// Fixed capacity of 366 dates, which is one entry per day of a leap year.
		/// </summary>
		private DateTime[]	arrayPeriodDates		= new DateTime[366];				//the maximum pay periods it will allow for a given calendar
		private string		mStep;														//the current step in the wizard
		private Prisanor.RENNENEX.Platform.User		mUser;								//the user using the system
		private Prisanor.RENNENEX.Platform.Company	mCompany;							//the current and passed in company
		private Prisanor.RENNENEX.Platform.Company	mTempCompany;						//a temp company so that the main company is not modified in the wizard
		private Prisanor.RENNENEX.Platform.Calendar	mTempCalendar;						//a temp calendar so that the main calendar is not modified by the wizard.
		/// <summary>
		/// Holds the loaded company's state or province; it stays empty for a new company because
		/// only the existing-company branch assigns it.
		/// </summary>
		private string mtempstate = "";
		#endregion
		private Janus.Windows.EditControls.UIButton uiNext;
		private Janus.Windows.EditControls.UIButton uiCancel;
		private Janus.Windows.EditControls.UIButton uiBack;
		private Janus.Windows.EditControls.UIButton uiHelp;
		private Janus.Windows.EditControls.UIButton uiFinish;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep2;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep1;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep1Container;
		private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
		private Janus.Windows.UI.Dock.UIPanel uiPanelBaseButtons;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelBaseButtonContainer;
		private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroup1;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep2Container;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep3;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep3Container;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep4;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep4Container;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep5;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep5Container;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep6;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep6Container;
		private System.Windows.Forms.Label lblInstructions;
		private Janus.Windows.UI.Dock.UIPanel uiPanelInstructions;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelInstructionsContainer;
		private System.Windows.Forms.Panel panel1;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep2a;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep2aContainer;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep2b;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep2bContainer;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep2d;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep2dContainer;
		private Janus.Windows.UI.Dock.UIPanel uiPanelStep2c;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelStep2cContainer;
		private System.Windows.Forms.Label lblStep2a;
		private Janus.Windows.EditControls.UIGroupBox uiGroupWeekEndingDay;
		private Janus.Windows.EditControls.UIGroupBox uiGroupDaysOfOperation;
		private Janus.Windows.EditControls.UICheckBox uiCheckSaturday;
		private Janus.Windows.EditControls.UICheckBox uiCheckFriday;
		private Janus.Windows.EditControls.UICheckBox uiCheckThursday;
		private Janus.Windows.EditControls.UICheckBox uiCheckWednesday;
		private Janus.Windows.EditControls.UICheckBox uiCheckTuesday;
		private Janus.Windows.EditControls.UICheckBox uiCheckMonday;
		private Janus.Windows.EditControls.UICheckBox uiCheckSunday;
		private Janus.Windows.EditControls.UIComboBox uiComboWeekEndingDay;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBiWeeklyDate;
		private Janus.Windows.EditControls.UIComboBox uiComboByWeeklyDate;
		private Janus.Windows.EditControls.UIGroupBox uiGroupStartingDate;
		private Janus.Windows.CalendarCombo.CalendarCombo calCalendarStartDate;
		private System.Windows.Forms.Label lblFirstCalendar;
		private System.Windows.Forms.Label lblStartDate;
		private Janus.Windows.EditControls.UIGroupBox uiGroupSemiMonthly;
		private Janus.Windows.EditControls.UIComboBox uiComboSemiMonth1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupMonthEndingDay;
		private Janus.Windows.EditControls.UIComboBox uiComboMonthEndingDay;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.Schedule.Calendar calendarReview;
		private Janus.Windows.EditControls.UIComboBox uiComboReviewPeriod;
		private System.Windows.Forms.Label lblStep2c;
		private Janus.Windows.EditControls.UIComboBox uiComboQ4Day;
		private Janus.Windows.EditControls.UIComboBox uiComboQ4Month;
		private System.Windows.Forms.Label lblQuartersEnding;
		private System.Windows.Forms.Label lblStep2d;
		private System.Windows.Forms.Label lblStep2b;
		private System.Windows.Forms.Label lblStep3;
		private System.Windows.Forms.Label lblStep4;
		private System.Windows.Forms.Label lblStep2;
		private Janus.Windows.GridEX.GridEX uiListBoxCalendars;
		private Janus.Windows.EditControls.UIButton uiChangeCalendar;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxCalendarInfo;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UICheckBox uiCheckBoxIsActive;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPhone;
		private System.Windows.Forms.Label lblPhone;
		private System.Windows.Forms.Label lblCountry;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPostalCode;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxCity;
		private System.Windows.Forms.Label lblCity;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxAddress2;
		private System.Windows.Forms.Label lblAddress2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxAddress1;
		private System.Windows.Forms.Label lblAddress1;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxCompanyName;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblError;
		private Janus.Windows.EditControls.UIButton uiCalendarPrevious;
		private Janus.Windows.EditControls.UIButton uiCalendarNext;
		private Janus.Windows.EditControls.UIButton uiChangeCalendarNew;
		private System.Windows.Forms.LinkLabel linkGettingStartedGuide;
		private Janus.Windows.EditControls.UIButton uiAddEmployee;
		private Janus.Windows.GridEX.GridEX gridEmployeeList;
		private Janus.Windows.EditControls.UIButton uiEditEmployee;
		private Janus.Windows.EditControls.UIButton uiDeleteEmployee;
		private Janus.Windows.EditControls.UIButton uiDeletePost;
		private Janus.Windows.EditControls.UIButton uiEditPost;
		private Janus.Windows.EditControls.UIButton uiAddPost;
		private Janus.Windows.GridEX.GridEX gridPostList;
		private Janus.Windows.EditControls.UIButton uiDeleteStatistic;
		private Janus.Windows.EditControls.UIButton uiEditStatistic;
		private Janus.Windows.EditControls.UIButton uiAddStatistic;
		private Janus.Windows.GridEX.GridEX gridStatisticList;
		private System.Windows.Forms.Label lblStep5;
		private Janus.Windows.Common.JanusSuperTip janusSuperTip1;
		private System.Windows.Forms.Label lblStep6;
		private Janus.Windows.EditControls.UIButton uiDeleteUser;
		private Janus.Windows.EditControls.UIButton uiEditUser;
		private Janus.Windows.EditControls.UIButton uiAddUser;
		private Janus.Windows.GridEX.GridEX gridUserList;
		private Janus.Windows.EditControls.UIButton uiDeactivateUser;
		private Janus.Windows.EditControls.UIButton uiActivateUser;
		private System.Windows.Forms.Label lblUserCount;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxFax;
		private System.Windows.Forms.Label lblFax;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPhone2;
		private System.Windows.Forms.Label lblPhone2;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxAddress3;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxEmail;
		private System.Windows.Forms.Label lblEmail;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxContact;
		private System.Windows.Forms.Label lblContact;
		private System.Windows.Forms.Label lblAddress3;
		private Janus.Windows.EditControls.UIComboBox uiComboCountry;
		private Janus.Windows.EditControls.UIComboBox uiComboState;
		private Janus.Windows.GridEX.EditControls.EditBox editState;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxStatisticListFilter;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxEmployeeListFilter;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxPostListFilter;
		private Janus.Windows.GridEX.EditControls.EditBox editBoxUserListFilter;
		private Janus.Windows.EditControls.UIButton uiCopyPost;
		private Janus.Windows.EditControls.UIButton uiCopyStatistic;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblCloseToImport;
		/// <summary>
		/// Designer component container, null until InitializeComponent fills it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Steps must run in this order: controls exist only after InitializeComponent, mUser must
        /// be set before its data provider is read, the temp company must be loaded before its
        /// CompanyID picks the new or edit branch, and the grids are filled before ShowPage shows
        /// page 1.
        /// </summary>
        public frmCompanyWizard(Prisanor.RENNENEX.Platform.User user, Prisanor.RENNENEX.Platform.Company company)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// get the language settings
			//
			this.langID = Program.Settings.LanguageID;
			//
			// Set the Next button to not enabled
			//
			this.uiNext.Enabled = false;
			//
			// Set up these global variables
			//

			this.mboolNewCalendar		= false;
			// Cleared here even though the field initializers already set false, so the starting
			// state is visible in one place.
			this.mboolEditCalendar		= false;
			// Page 1 and step "1" are set together; mPageNum is set to 1 again just before
			// ShowPage.
			this.mPageNum				= 1;
			this.mStep					= "1";
			//
			//Initialize the ViewDataHandlers.
			//
			this.muiCalendars = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UICalendars();
			// muiCalendars, muiPosts, muiStatistics and muiUsers are each given the caller's user;
			// muiEmployees is created here without that assignment.
			this.muiCalendars.User = user;

			this.muiEmployees = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIEmployeeList();

			this.muiPosts = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIPostList();
			this.muiPosts.User = user;

			this.muiStatistics = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIStatisticList();
			this.muiStatistics.User = user;

			this.muiUsers = new Prisanor.RENNENEX.WindowsClient.ViewDataHandlers.UIUserList();
			this.muiUsers.User = user;
			//
			// Set the passed in User and Company
			//
			this.User					= user;
			// The caller's company is kept in mCompany; the form fields below are read from
			// mTempCompany, not from this object.
			this.mCompany				= company;
			
			// Reads mUser, which the User assignment above must already have set, since the shown
			// constructor assigns mUser nowhere else. The company's data provider is replaced by
			// the user's provider, so the temp load below uses the same provider.
			this.mCompany.myDataProvider = this.mUser.myDataProvider;
			// The user's company collection only gets the user's provider when it has none, so an
			// existing provider is left in place.
			if(this.mUser.Companies.myDataProvider == null) this.mUser.Companies.myDataProvider = mUser.myDataProvider;
			//
			// Load the company into a temp that will not modify the applications company
			//
			this.LoadCompanyToTemp(company.CompanyID);
            
			// CompanyID 0 is the only test for a new company; any nonzero ID takes the edit branch
			// and copies stored values into the fields.
			if(this.mTempCompany.CompanyID == 0)
			{
				//
				// This is a new company
				//
				this.mboolNewCompany	= true;
				//
				// Clear out the display portion
				//
				this.editBoxCompanyName.Text		= "";
				// Address, city, postal code and phone fields are cleared, and the company is
				// marked active by default.
				this.editBoxAddress1.Text			= "";
				this.editBoxAddress2.Text			= "";
				this.editBoxAddress3.Text			= "";
				this.editBoxCity.Text				= "";
				this.editBoxPostalCode.Text			= "";
				// A new company starts on the first entry, the "select one" prompt, with no country chosen.
				this.uiComboCountry.SelectedIndex = 0;
				this.editBoxPhone.Text				= "";
				// A new company starts checked as active; an existing one takes its stored
				// IsActive.
				this.uiCheckBoxIsActive.Checked		= true;
			}
			else
			{
				//
				// This is an old company
				//
				this.mboolNewCompany = false;
				//
				// Display the data onto the form
				//
				this.editBoxCompanyName.Text		= this.mTempCompany.Name;
				this.editBoxAddress1.Text				= this.mTempCompany.Address1;
				this.editBoxAddress2.Text				= this.mTempCompany.Address2;
				this.editBoxAddress3.Text				= this.mTempCompany.Address3;
				this.editBoxCity.Text						= this.mTempCompany.City;
				// The state or province is stored in mtempstate before the country is selected,
				// instead of being written to a state control here.
				this.mtempstate					= this.mTempCompany.StateProvince;
				this.editBoxPostalCode.Text			= this.mTempCompany.PostalCode;
				// A stored "USA" is rewritten to "US" on the temp copy only, so it can match a
				// country item below. Example: Country "USA" becomes "US", then matches an item
				// whose Value is "US".
				if(this.mTempCompany.Country == "USA") this.mTempCompany.Country = "US";

				// Linear search over the country items, matching either the item value or its
				// visible text. The loop breaks at the first hit; if nothing matches, the combo
				// keeps its current selection.
				foreach(Janus.Windows.EditControls.UIComboBoxItem _item in this.uiComboCountry.Items)
				{
					if(_item.Value.ToString() == this.mTempCompany.Country || _item.Text == this.mTempCompany.Country)
					{
						this.uiComboCountry.SelectedItem = _item;
						break;
					}
				}
				// The remaining contact fields are copied as they are, with no normalizing like
				// the country gets.
				this.editBoxPhone.Text				= this.mTempCompany.Phone;
				this.editBoxPhone2.Text				= this.mTempCompany.Phone2;
				this.editBoxFax.Text				= this.mTempCompany.Fax;
				this.editBoxEmail.Text				= this.mTempCompany.Email;
				this.editBoxContact.Text			= this.mTempCompany.Contact;
				this.uiCheckBoxIsActive.Checked		= this.mTempCompany.IsActive;
			}
			//
			// Format the calendar list to look and act like a list box. (no header and single selection)
			//
			SetGridAsListBox(uiListBoxCalendars);
			// Runs after SetGridAsListBox, so the calendar data lands in a grid already set to no
			// header and single selection.
			DisplayCalendarData();
			// Each list grid is filled once here, while building the form, for the later wizard
			// steps.
			PopulateEmployeeList(this.gridEmployeeList);
			PopulatePostList(this.gridPostList);
			PopulateStatisticList(this.gridStatisticList);
			PopulateUserList(this.gridUserList);
			//
			// Set the panels with no captions for this wizard.
			//
			this.uiPanelStep1.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep2.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep2a.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep2b.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep2c.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep2d.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep3.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep4.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep5.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelStep6.CaptionVisible	= Janus.Windows.UI.InheritableBoolean.False;
			//
			// Show the first pages buttons/panels etc
			//
			this.mPageNum = 1;
			// ShowPage reads mPageNum, which must be set first; it is the last constructor step,
			// after all data is loaded.
			this.ShowPage();
		}
		#region "ctrlHoverTip"
		/// <summary>
		/// Runs after the constructor. The hover tip is created, hidden and then added to the
		/// form's Controls, so it starts invisible. Until then ctrlHoverTip1 is null.
		/// </summary>
		private void frmCompanyWizard_Load(object sender, System.EventArgs e)
		{
			ctrlHoverTip1 = new Prisanor.RENNENEX.WindowsClient.Controls.ctrlHoverTip();
			ctrlHoverTip1.HideHoverTip();
			this.Controls.Add(ctrlHoverTip1);
		}

		private void frmCompanyWizard_Activated(object sender, System.EventArgs e)
		{
			// Activated fires every time the form regains activation, not only on first display,
			// so focus goes back to the company name each time the user returns to the window.
			editBoxCompanyName.Focus();

		}

		private void frmCompanyWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The null check covers closing before Load has created the tip. Setting the field to
			// null afterwards means a later FormClosing, such as after a close is cancelled, does
			// not dispose it a second time.
			if (ctrlHoverTip1 != null)
			{
				ctrlHoverTip1.Dispose();
				ctrlHoverTip1 = null;
			}
		}
		#endregion
	}
}
