/*
 * Fills the main form's captions, tooltips, grid texts and help contents with text for the current
 * langID by calling LocalizationFunctions.GetLocalizedText with a section name and a key. Ribbon
 * commands, tabs, sidebar panels and radio buttons use the form's Name as the section and a
 * control's Name or Key as the key, with ".Tooltip" appended for tooltip text. The help contents
 * list is emptied and rebuilt in order as a tree. Each entry is tied to a heading by passing that
 * heading's localized text, which is held in three string variables that are reassigned as
 * sections begin. Seven grids get the same six built-in texts from a shared grid section, then
 * column setup and filter-box tooltips follow. The only branch is on Program.SignInUser, where a
 * UserID of 0 selects a separate caption.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;
using Exception = System.Exception;
using Janus.Windows.GridEX.Export;

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class frmMain : Form
	{
#region SetLocalization

        /// <summary>
        /// Every lookup reads the langID field, so it must hold the wanted language before this
        /// runs. Most keys are built from the form's Name and each control's Name at run time.
        /// Renaming the form or a control therefore changes which localization entry is read, and
        /// the data needs a matching entry. The method only assigns text and clears and refills the
        /// help list. Running it again re-applies text in place and leaves one copy of each help
        /// entry.
        /// </summary>
        private void GetLocalizedText()
        {
            //Localized text
            officeFormAdornerMain.DocumentName = LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name);
            // The window caption copies the adorner's document name instead of doing a second
            // lookup, so both show the same localized title.
            this.Text = officeFormAdornerMain.DocumentName;
            //Ribbon Localized text
            cmdRefresh.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdRefresh.Name);
            // The supertip style is set to CustomSuperTip alongside the text on the next line. The
            // same pairing of style and text is repeated for every command and button below that
            // has a supertip.
            cmdRefresh.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdRefresh.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdRefresh.Name + ".Tooltip");

            // Same Name and Name plus ".Tooltip" pattern as the refresh command, here for the web
            // access command.
            cmdWebAccess.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdWebAccess.Name);
            cmdWebAccess.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdWebAccess.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdWebAccess.Name + ".Tooltip");

            // Print and exit commands repeat the pattern, so adding a command means adding two
            // entries, the caption key and its ".Tooltip" key, to the form's section.
            cmdPrint.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdPrint.Name);
            cmdPrint.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdPrint.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdPrint.Name + ".Tooltip");

            cmdExit.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdExit.Name);
            cmdExit.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdExit.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdExit.Name + ".Tooltip");

            // Sign-in and sign-out appear both as commands here and as ribbon buttons further
            // down. Each gets its own lookups, so changing the wording of one does not change the
            // other unless both entries are edited.
            cmdSignIn.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdSignIn.Name);
            cmdSignIn.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdSignIn.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdSignIn.Name + ".Tooltip");

            cmdSignOut.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdSignOut.Name);
            cmdSignOut.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            cmdSignOut.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, cmdSignOut.Name + ".Tooltip");

            rtabHome.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, rtabHome.Name);
            ribbonGroupUser.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, ribbonGroupUser.Name);
            // These two ribbon buttons are looked up by Key, not Name, unlike the commands above
            // and the action buttons below. If a button's Key is changed, the caption and the
            // ".Tooltip" entry it reads change with it.
            btncmdSignOut.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdSignOut.Key);
            btncmdSignOut.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            btncmdSignOut.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdSignOut.Key + ".Tooltip");

            btncmdSignIn.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdSignIn.Key);
            btncmdSignIn.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            btncmdSignIn.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdSignIn.Key + ".Tooltip");



            // Program.SignInUser is dereferenced with no null check, so it must be set before this
            // runs. A UserID of 0 reads the separate key "lblUserName.None". Any other id reads
            // "lblUserName" and appends the user name straight after it. The concatenation adds no
            // separator, so a space or colon between label and name has to be part of the
            // localized text. For example, the prefix "Signed in as: " followed by the name gives
            // one combined caption.
            if (Program.SignInUser.UserID == 0)
                lblUserName.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblUserName.Name + ".None");
            else
                lblUserName.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblUserName.Name) + Program.SignInUser.UserName;



            // Tabs, groups and the three action buttons only get a caption here; no supertip text
            // is looked up for them. The action buttons are keyed by Name, while the sign-in
            // buttons above are keyed by Key.
            rtabActions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, rtabActions.Name);
            ribbonGroupActions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, ribbonGroupActions.Name);
            btncmdWriteADocument.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdWriteADocument.Name);
            btncmdWriteACondition.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdWriteACondition.Name);
            btncmdWriteABattlePlan.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdWriteABattlePlan.Name);


            // The user settings tab and the color scheme group get captions only, keyed by their
            // Names in the form's section.
            rtabUserSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, rtabUserSettings.Name);
            ribbonGroupColorScheme.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, ribbonGroupColorScheme.Name);

            // The user options group gets a caption, and its three buttons below each get a
            // caption and a ".Tooltip" supertip by Name.
            ribbonGroupUserOptions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, ribbonGroupUserOptions.Name);
            btncmdChangePassphrase.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdChangePassphrase.Name);
            btncmdChangePassphrase.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            btncmdChangePassphrase.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdChangePassphrase.Name + ".Tooltip");

            btncmdDatabaseConnectionSetup.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdDatabaseConnectionSetup.Name);
            btncmdDatabaseConnectionSetup.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            btncmdDatabaseConnectionSetup.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdDatabaseConnectionSetup.Name + ".Tooltip");

            btncmdLanguage.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdLanguage.Name);
            btncmdLanguage.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            btncmdLanguage.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, btncmdLanguage.Name + ".Tooltip");

            // The ribbon check box wraps an inner CheckBox, and the caption and a plain
            // ToolTipText are set on that inner control rather than through a supertip. The
            // tooltip key still follows the Name plus ".Tooltip" rule.
            checkBox3RibbonRows.CheckBox.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, checkBox3RibbonRows.Name);
            checkBox3RibbonRows.CheckBox.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, this.Name, checkBox3RibbonRows.Name + ".Tooltip");

            // The color gallery only receives supertip text; no caption is looked up for it.
            galleryColor.SuperTipSettings.ToolTipStyle = ToolTipStyle.CustomSuperTip;
            galleryColor.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, galleryColor.Name + ".Tooltip");

            //Sidebars
            #region sidebarDashboard

            uiDashboard.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDashboard.Name);

            // The dashboard radio buttons use the form section and their Names as keys, with no
            // tooltips. There are six options, each needing one entry.
            uiradioDashboardAllGroups.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardAllGroups.Name);
            uiradioDashboardMyPosts.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardMyPosts.Name);
            uiradioDashboardMyJuniors.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardMyJuniors.Name);
            uiradioDashboardAllPosts.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardAllPosts.Name);
            uiradioDashboardAllEmployees.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardAllEmployees.Name);
            uiradioDashboardStatisticComparison.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiradioDashboardStatisticComparison.Name);

            // The dashboard panel titles come from the same form section. The statistic comparison
            // panel is keyed by its own Name, which differs in capitalization from the other two
            // panels.
            uipanelDashboardStatistics.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelDashboardStatistics.Name);
            uipanelDashboardReports.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelDashboardReports.Name);
            uiPanelStatisticComparison.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStatisticComparison.Name);
            #endregion

            #region sidebarAdministration
            // The administration sidebar title and its seven radio buttons are localized by Name
            // in the form section.
            uipAdministration.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipAdministration.Name);
            uiRadioAdminUsers.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminUsers.Name);
            uiRadioAdminCompanies.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminCompanies.Name);
            uiRadioAdminEmployees.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminEmployees.Name);
            uiRadioAdminPosts.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminPosts.Name);
            uiRadioAdminStatistics.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminStatistics.Name);
            uiRadioAdminGroups.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminGroups.Name);
            uiRadioAdminViewLogs.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiRadioAdminViewLogs.Name);

            // The company list panel in the administration sidebar gets its title the same way.
            uiPanelAdminCompanyList.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelAdminCompanyList.Name);
            
            // The admin logs panel title is looked up by its Name like the other sidebar panels.
            uipanelAdminLogs.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminLogs.Name);
            #endregion

            #region Environment
            // The help panel title is set before the help contents list is rebuilt below.
            uipHelpAndSupport.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipHelpAndSupport.Name);

            //Built in panels
            uipanelAdminCompanies.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminCompanies.Name);
            // The built-in admin panels are titled from the form section by Name, like the sidebar
            // entries above.
            uipanelAdminUsers.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminUsers.Name);
            uipanelAdminEmployees.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminEmployees.Name);
            uipanelAdminPosts.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminPosts.Name);
            uipanelAdminStatistics.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminStatistics.Name);
            uipanelAdminStatisticGroups.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelAdminStatisticGroups.Name);
            //Environment Help
            muiContentsList.ClearList();
            #region Getting Started

            // The contents list was emptied just above, so the entries added below make up the
            // whole list, and a second run does not leave two copies. Each top-level section
            // starts by loading its heading into strLocalizedText1. Entries added before the next
            // section pass this same string as their last argument.
            string strLocalizedText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGettingStarted");
            // strLocalizedParentText1 carries the current second-level heading and
            // strLocalizedChildText1 a third-level one. Both are overwritten as subsections begin,
            // so an entry's placement depends on which assignment last ran above it.
            string strLocalizedParentText1 = "";
            string strLocalizedChildText1 = "";

            // Section headings pass an empty string as the last argument, while entries below them
            // pass a heading's text there. The fifth argument is the .htm page name paired with
            // the entry.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedText1, "", "GettingStarted.htm", ""));
           
            // These three entries pass the stored heading string rather than looking it up again.
            // Ties are made by the string value, so a child has to pass exactly the text its
            // heading was created with.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpWelcome"), "", "Welcome.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpSigningIn"), "", "HowToSignIn.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToChangePassword"), "", "HowToChangeYourPassword.htm", strLocalizedText1));

            // Reassigning strLocalizedParentText1 opens a second-level group. The database
            // settings entry is tied to Getting Started, and the authentication methods entry on
            // the next line passes the new value, which places it one level further down.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToConnectToDatabase");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "DatabaseSettings.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAuthenticationMethod"), "", "AuthenticationMethods.htm", strLocalizedParentText1));

            // The checklist becomes the second-level heading, and the employee post product list
            // and statistic values list entries are tied to it.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGettingStartedChecklist");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "GettingStartedChecklist.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpEmployeePostProductList"), "", "EmployeePostProductList.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticsValuesList"), "", "StatisticValuesList.htm", strLocalizedParentText1));


            // These two entries pass strLocalizedText1 again rather than the checklist text. They
            // return to the first level under Getting Started even though strLocalizedParentText1
            // still holds the checklist heading.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowInformationIsOrganized"), "", "HowInformationIsOrganized.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpNavigatingTheProgram"), "", "HowToNavigateTheProgram.htm", strLocalizedText1));

            #endregion

            #region Theory Of Statistics

            // A new top-level section reuses strLocalizedText1. The previous heading's value is no
            // longer needed because all of its entries have already been added.
            strLocalizedText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpTheoryOfStatistics");

            // The Theory Of Statistics heading is added with an empty last argument, like the
            // Getting Started heading.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedText1, "", "TheoryOfStatistics.htm", ""));

            // Statistic Introduction becomes the second-level heading for the two pages whose
            // names start with 01 and 02.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatIntroduction");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "StatisticIntroduction.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBusinessSuccess"), "", "01BusinessSuccess.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpManagementByStatistics"), "", "02ManagementByStatistics.htm", strLocalizedParentText1));

           // Stat Basics takes over as the second-level heading. The page names carry numeric
           // prefixes, and entries are added in prefix order from 03 onward.
           strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatBasics");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "StatBasics.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpSurvivalAndAbundance"), "", "03SurvivalandAbundance.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpTheConditionsStatesofOperation"), "", "04TheConditionsStatesofOperation.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticsWhatTheyAre"), "", "05StatisticsWhatTheyAre.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticGraphs"), "", "06StatisticGraphs.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpReadingStatistics"), "", "07ReadingStatistics.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpUpsideDownGraphs"), "", "08UpsideDownGraphs.htm", strLocalizedParentText1));

            // No new heading is assigned before these entries, so pages 09 to 14 stay tied to Stat
            // Basics along with 03 to 08.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatInterpretation"), "", "09StatisticTrendsStatInterpretation.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToDetermine"), "", "10HowToCorrectlyDetermineAStatisticTrend.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionsAndProduction"), "", "11ConditionsandProduction.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpValuableFinalProducts"), "", "12ValuableFinalProducts.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToCompileASubproductList"), "", "13HowtoCompileASubproductList.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticsAndProducts"), "", "14StatisticsandProducts.htm", strLocalizedParentText1));



            // Condition formulas open a new second-level group holding pages 15 to 21, in that
            // order.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatConditionFormulas");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "StatConditionFormulas.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfNonExistence"), "", "15ConditionofNon-Existence.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfDanger"), "", "16ConditionofDanger.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfEmergency"), "", "17ConditionofEmergency.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfNormal"), "", "18ConditionofNormal.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfAffluence"), "", "19ConditionofAffluence.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfPower"), "", "20ConditionofPower.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionOfPowerChange"), "", "21ConditionofPowerChange.htm", strLocalizedParentText1));

            // The conditions application group holds pages 22 to 25. Its first entry uses the key
            // helpBattlePlans, which is separate from the helpBattlePlans2 heading in the program
            // operation section.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatConditionsApplication");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "ConditionsApplication.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBattlePlans"), "", "22BattlePlansandConditionsHandlings.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompletingConditionFormulas"), "", "23CompletingConditionFormulas.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAffluenceAttainment"), "", "24AffluenceAttainment.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDangerResponsibility"), "", "25DangerConditionResponsibilitiesofDeclaring.htm", strLocalizedParentText1));

            // Managing by statistics holds pages 26 to 28 and is the last group of the theory
            // section.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatManagingByStatistics");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "ManagingByStatistics.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBasicsOfStatisticsAndManagement"), "", "26TheBasicsofStatisticsandManagement.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpTargetingOfStatisticsAndQuotas"), "", "27TargetingofStatisticsAndQuotas.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpRewardsAndPenalties"), "", "28RewardsandPenalties.htm", strLocalizedParentText1));
            #endregion

            #region Program Operation
            // The Program Operation section reloads strLocalizedText1, and its subsections below
            // each reassign strLocalizedParentText1.
            strLocalizedText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpProgramOperation");

            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedText1, "", "ProgramOperation.htm", ""));

            // The dashboard view group has seven entries, one for each dashboard page, all passing
            // this heading's text.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDashboardView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "DashboardView.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpMyPosts"), "", "DashboardMyPosts.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpMyJuniors"), "", "DashboardMyJuniors.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAllPosts"), "", "DashboardAllPosts.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticGroups"), "", "DashboardStatGroups.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAllEmployees"), "", "DashboardEmployees.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAllStatistics"), "", "DashboardStatistics.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompareStatistics"), "", "DashboardStatCompare.htm", strLocalizedParentText1));

            // The graphs group covers viewing, settings, scale, printing, PDF, image saving and
            // employee changes, in that order.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGraphs");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "GraphsHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGraphsView"), "", "GraphsView.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGraphSettings"), "", "GraphSettings.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpSettingTheScale"), "", "StatScaleWindow.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpPrintGraphs"), "", "PrintGraphs.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpPrintGraphsToPDF"), "", "PrintGraphsToPDF.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpSaveGraphToImageFile"), "", "SaveGraphToImage.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpEmployeeChangesOnGraphs"), "", "GraphEmployeeChanges.htm", strLocalizedParentText1));

            // The reports group has a single entry under it.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpReports");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "ReportsHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpReportsView"), "", "ReportsView.htm", strLocalizedParentText1));

            // The documents group holds the panel, editor and properties pages.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDocuments");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "DocumentsHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDocumentsPanel"), "", "DocumentPanel.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDocumentEditor"), "", "DocumentEditor.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDocumentProperties"), "", "DocumentProperties.htm", strLocalizedParentText1));


            // The conditions group holds four entries: panel, wizard, viewer and font settings.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditions");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "ConditionsHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionsPanel"), "", "ConditionsPanel.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionWizard"), "", "ConditionWizard.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionViewer"), "", "ConditionsViewer.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpConditionFontSettings"), "", "FontSettings.htm", strLocalizedParentText1));

            // This heading uses the key helpBattlePlans2, distinct from helpBattlePlans in the
            // theory section, so each of the two entries reads its own text.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBattlePlans2");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "BattlePlansHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBattlePlansPanel"), "", "BattlePlansPanel.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBattlePlanWizard"), "", "BattlePlanWizard.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpBattlePlanViewer"), "", "BattlePlanViewer.htm", strLocalizedParentText1));

            // The changes log is the last group of program operation, with a panel page and a
            // wizard page.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpChangesLog");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "ChangesLogHelp.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpChangesLogPanel"), "", "ChangesLogPanel.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpChangesLogWizard"), "", "ChangesLogWizard.htm", strLocalizedParentText1));
            #endregion

            #region Administrator Section
            // The administrator section heading is loaded into strLocalizedText1. Entries below
            // pass it either directly or through second-level headings.
            strLocalizedText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdministratorSection");

            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedText1, "", "AdministratorSection.htm", ""));

            // These two entries pass strLocalizedText1, so they sit directly under the
            // administrator heading ahead of its subgroups.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToForAdministrators"), "", "HowToForAdministrators.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpDataConversion"), "", "DataConversion.htm", strLocalizedText1));

            #region Administrator Users View

            // The admin users view group holds the user wizard and user types pages.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminUsersView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminUsersView.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpUserWizard"), "", "UserWizard.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpTypesOfUsers"), "", "UsersTypesOf.htm", strLocalizedParentText1));

            #endregion
            #region Administrator Companies View

            // The companies view is the second-level heading for everything until the employees
            // view begins.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminCompaniesView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminCompaniesView.htm", strLocalizedText1));

            // The company wizard adds a third level. Its text goes into strLocalizedChildText1,
            // the wizard entry is tied to the companies view heading, and the seven page entries
            // after it pass strLocalizedChildText1.
            strLocalizedChildText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizard");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedChildText1, "", "CompanyWizard.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardBasic"), "", "CompanyWizardBasic.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardCalendarSettings"), "", "CompanyWizardCalendarSettings.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardInformation"), "", "CompanyWizardGatheringInformation.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardEmployees"), "", "CompanyWizardEmployeesPage.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardPosts"), "", "CompanyWizardPostsPage.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardStatistics"), "", "CompanyWizardStatisticsPage.htm", strLocalizedChildText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyWizardUsers"), "", "CompanyWizardUsersPage.htm", strLocalizedChildText1));

            // The calendar entry passes strLocalizedParentText1, not the child text. It is a
            // sibling of the company wizard under the companies view, not one of the wizard's
            // pages.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCompanyCalendar"), "", "CalendarSetup.htm", strLocalizedParentText1));
            #endregion
            #region Administrator Employee View
            // The employees view has one child entry, the employee wizard.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminEmployeesView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminEmployeesView.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpEmployeeWizard"), "", "EmployeeWizard.htm", strLocalizedParentText1));
            #endregion
            #region Administrator Posts View
            // The posts view holds the post wizard and the change employee page.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminPostsView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminPostsView.htm", strLocalizedText1));

            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpPostWizard"), "", "PostWizard.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpPostChangingEmployee"), "", "ChangeEmployee.htm", strLocalizedParentText1));
            #endregion
            #region Administrator Statistics View
            // The statistics view has the most children in the administrator section: wizard,
            // types, categories, equations and calculation troubleshooting.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminStatisticsView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminStatisticsView.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticWizard"), "", "StatisticWizard.htm", strLocalizedParentText1));

            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticTypes"), "", "StatisticTypes.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticCategories"), "", "StatisticCategories.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpStatisticEquations"), "", "StatisticEquations.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpTroubleShootingCalculations"), "", "TroubleshootingCalculations.htm", strLocalizedParentText1));
            #endregion
            #region Administrator Groups View
            // The groups view has one child entry, the group wizard.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminGroupsView");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminGroupsView.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpGroupWizard"), "", "StatGroupWizard.htm", strLocalizedParentText1));
            #endregion
            #region Administrator Logs View
            // The logs view has no child entries. It is added directly under the administrator
            // heading, and strLocalizedParentText1 is left unchanged.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminLogView"), "", "AdminLogsView.htm", strLocalizedText1));
            #endregion

            #region Administrator Connections View
            // The connections group holds five entries on connections, issues, firewalls, network
            // installation and database password reset.
            strLocalizedParentText1 = LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAdminConnections");
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, strLocalizedParentText1, "", "AdminConnections.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowComputerConnectionsWork"), "", "HowComputerConnectionsWork.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHandlingConnectionIssues"), "", "HandlingConnectionIssues.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpFirewalls"), "", "Firewalls.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpInstallationonYourNetwork"), "", "InstallationOnYourComputerNetwork.htm", strLocalizedParentText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpResetDatabasePassword"), "", "ResetDatabasePassword.htm", strLocalizedParentText1));
            #endregion

            // The two Excel entries pass strLocalizedText1, not strLocalizedParentText1. They
            // attach at the first level under the administrator heading rather than under
            // connections.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpImportingFromExcel"), "", "ImportingAnExcelGraph.htm", strLocalizedText1));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpExportingToExcel"), "", "ExportAGraphToExcel.htm", strLocalizedText1));
            #endregion

            #region Support Connections View
            // The support entries pass an empty last argument, like section headings, and nothing
            // is added beneath them.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpSupport"), "", "Support.htm", ""));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpHowToOrderMoreUsers"), "", "HowToOrderMoreUsers.htm", ""));
            #endregion
            #region About LRon Hubbard
            // The two closing entries are also added with an empty last argument, so they sit at
            // the same level as the section headings.
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpAboutLRonHubbard"), "", "30LRonHubbard.htm", ""));
            muiContentsList.Add(new UIListBoxItem(muiContentsList, null, LocalizationFunctions.GetLocalizedText(langID, "Help", "helpCopyrights"), "", "Copyrights.htm", ""));
            #endregion


            // The glossary panel title is set after the contents list has been filled.
            uipanelHelpGlossary.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uipanelHelpGlossary.Name);
            #endregion

            #region Main View
            // The main view panels are titled by their Names from the form section.
            uiPanelMyBattleplans.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelMyBattleplans.Name);
            uiPanelMyConditions.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelMyConditions.Name);
            uiPanelDocuments.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelDocuments.Name);
            uiPanelChangesLog.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelChangesLog.Name);
            // This panel uses the fixed key "uiPanelStatEntry" instead of its Name. Renaming
            // uiPanelEntryPanel2 does not change the lookup, but editing the key string does.
            uiPanelEntryPanel2.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, "uiPanelStatEntry");
            #endregion Main View

            #region MyPosts grid

            // Each grid's six built-in texts come from the shared "GridCommon" section rather than
            // the form's section. One set of six entries therefore serves all seven grids
            // localized here, and this block of six assignments is repeated for each grid.
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridMyPostsList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");

            // The My Juniors post grid takes the same six GridCommon texts.
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridMyJuniorsPostList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");

            // The all-posts grid repeats the same six assignments.
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridAllPostList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");

            // The all-employees grid repeats the same six assignments.
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridAllEmployeesList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");

            // The all-statistics grid repeats the same six assignments.
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridAllStatisticsList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");


            // The groups grid repeats the block too, making six dashboard grids with identical
            // built-in texts.
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridGroupsList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");

            // The three group buttons get plain tooltips from the "DashboardView" section. Their
            // keys are fixed strings rather than the controls' Name, so renaming a control leaves
            // its lookup unchanged.
            uiDashboardNewGroup.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, "DashboardView", "uiDashboardNewGroup");
            uiDashboardEditGroup.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, "DashboardView", "uiDashboardEditGroup");
            uiDashboardDeleteGroup.ToolTipText = LocalizationFunctions.GetLocalizedText(langID, "DashboardView", "uiDashboardDeleteGroup");
            #endregion

            #region admin company list
            // The admin company grid repeats the GridCommon block, bringing the total to seven
            // grids that share the same six texts.
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.CalendarNoneButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarNoneButton");
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.CalendarTodayButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "CalendarTodayButton");
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.DropDownCancelButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownCancelButton");
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.DropDownOkButton] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "DropDownOkButton");
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.GridGroupText] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "GridGroupText");
            gridAdminCompanyList.BuiltInTexts[GridEXBuiltInText.EmptyGridInfo] = LocalizationFunctions.GetLocalizedText(langID, "GridCommon", "EmptyGridInfo");
            #endregion

            #region MyPosts Editbox

            // Column setup is called from inside this method, after the grid texts are assigned,
            // so it runs again whenever the localization pass runs.
            BuildColumnsGridListControls();

            // The contents columns are built after the grid list columns, in the order written
            // here.
            BuildContentsColumns();

            // Filter tooltips come from the shared "Tooltips" section and are attached through
            // toolTip1 to each edit box's inner TextBox. The My Juniors and post list filters read
            // the same "PostFilter" key, so one entry serves both.
            toolTip1.SetToolTip(editBoxMyJuniorsListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "PostFilter"));
            toolTip1.SetToolTip(editBoxPostListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "PostFilter"));
            toolTip1.SetToolTip(editBoxGroupListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "GroupFilter"));
            toolTip1.SetToolTip(editBoxEmployeeListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "EmployeeFilter"));
            toolTip1.SetToolTip(editBoxStatisticListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "StatisticFilter"));
            // The company filter reads its own "CompanyFilter" key. It is the last of six filter
            // boxes given tooltips here.
            toolTip1.SetToolTip(editBoxAdminCompanyFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "CompanyFilter"));
            #endregion
        }

	}
#endregion
}
