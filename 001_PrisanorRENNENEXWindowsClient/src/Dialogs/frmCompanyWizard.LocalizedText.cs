/*
 * Sets the wording of the company wizard from the localization tables: form and panel captions,
 * step labels, buttons, drop-down lists and the filter tooltips, all inside one method of the
 * partial form class. The language is chosen once at the start and stored in the langID field, and
 * every lookup after that passes it to LocalizationFunctions.GetLocalizedText along with a section
 * and a key. Control captions use the form's name as the section. Shared wording such as weekdays,
 * months, periods, countries and the navigation buttons comes from the "Common" section. Each
 * drop-down is emptied and rebuilt with shown text paired to a typed value, so other code reads
 * the chosen value and not the text. The method reads mUser, mStep and mboolNewCompany, so those
 * fields need their current values before it runs.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Controls;
using StatPeriodType = Prisanor.RENNENEX.Platform.Statistic.StatPeriodType;
using MonthOfYear = Prisanor.RENNENEX.Common.ProjectConstants.MonthOfYear;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
   public partial class frmCompanyWizard : Form
   {
      #region Initialize Screen Events
      /// <summary>
      /// Fills every caption, list and tooltip on the wizard with text for the chosen language.
      /// Each list is cleared before it is filled, so calling this again after the language changes
      /// swaps the text instead of adding a second set of entries. Label and button lookups use the
      /// form name as the section and the control name as the key, so renaming a control in the
      /// designer changes which text it gets.
      /// </summary>
      private void GetLocalizedText()
      {
         #region Localized or display text
         // A user with no record yet, or one whose UserID is still 0, has no stored language. In
         // that case the language comes from the program settings. Once a saved user exists, that
         // user's own language is used.
         if (mUser == null || mUser.UserID == 0)
            langID = Program.Settings.LanguageID;
         else
            langID = mUser.Language;
         #region Form
         // The adorner's document name is set first so that the window title below can copy it,
         // and both then show the same text.
         officeFormAdorner1.DocumentName = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, this.Name);
         // The form's own name is both the section and the key for the title, so one table entry
         // names the whole wizard. Copying DocumentName into the window text saves a second lookup
         // of the same entry.
         this.Text = officeFormAdorner1.DocumentName;
         #endregion Form
         #region Panel 1: Welcome
         // Each step panel's heading is looked up under the form's section by the panel's control
         // name. So uiPanelStep2a to uiPanelStep2d each need their own table entry, even though
         // they all sit under step 2.
         uiPanelStep1.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep1.Name);
         // The step 2 panel and its sub-step panels each get a heading, and each is followed by
         // its matching label, in the order the steps appear.
         uiPanelStep2.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep2.Name);
         uiPanelStep2a.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep2a.Name);
         // A panel and its lblStep label are looked up under different keys, so the heading and
         // the label text for the same step can be worded differently.
         lblStep2.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep2.Name);
         lblStep2a.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep2a.Name);
         uiPanelStep2b.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep2b.Name);
         lblStep2b.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep2b.Name);
         uiPanelStep2c.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep2c.Name);
         lblStep2c.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep2c.Name);
         uiPanelStep2d.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep2d.Name);
         lblStep2d.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep2d.Name);
         // Steps 3 to 6 follow the same pattern of panel heading then step label as the step 2
         // sub-steps above.
         uiPanelStep3.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep3.Name);
         lblStep3.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep3.Name);
         uiPanelStep4.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep4.Name);
         lblStep4.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep4.Name);
         uiPanelStep5.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep5.Name);
         lblStep5.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep5.Name);
         uiPanelStep6.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiPanelStep6.Name);
         // lblStep6 is the last step label. The instruction text set next depends on mStep and not
         // on a fixed control name, so it is the only caption here that changes with the wizard's
         // position.
         lblStep6.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStep6.Name);
         // The instructions key is the label name with the current step number added, so each
         // wizard step has its own text. ShowPage sets it the same way for each step it shows.
         lblInstructions.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblInstructions.Name + mStep);
         // This label's key is its bare control name with no step number added, so it shows the
         // same text whichever step is current.
         lblCloseToImport.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblCloseToImport.Name);
         #endregion Panel 1: Welcome
         #region Panel 2: Company info
         // The company detail labels share the form's section. Each key is the label's own name,
         // such as lblCity or lblPhone2, so the table needs one entry per label, even for the
         // numbered address and phone lines.
         lblCompanyName.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblCompanyName.Name);
         lblAddress1.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblAddress1.Name);
         lblAddress2.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblAddress2.Name);
         lblAddress3.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblAddress3.Name);
         lblCity.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblCity.Name);
         lblPhone.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblPhone.Name);
         lblPhone2.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblPhone2.Name);
         lblFax.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblFax.Name);
         lblEmail.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblEmail.Name);
         lblContact.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblContact.Name);
         // The active check box is captioned the same way as the labels, keyed by its own control
         // name under the form's section.
         uiCheckBoxIsActive.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCheckBoxIsActive.Name);
         // Clearing first matters because this list is built by appending. Without the clear,
         // every call would add another prompt entry and another full set of countries.
         uiComboCountry.Items.Clear();
         // The first entry is a "select one" prompt with an empty value. Code that reads the
         // chosen country has to treat the empty value as "nothing chosen" rather than as a
         // country.
         uiComboCountry.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "SelectOne"), "");
         // Goes through i = 1 to Countries.Length, both ends included, because the text keys start
         // at "Country1". Entry i is paired with Countries[i - 1]. With three countries, for
         // example, the keys are Country1 to Country3 and they match array items 0 to 2. If the
         // array and the text keys ever get out of step, a country name will sit next to the wrong
         // value.
         for (int i = 1; i <= Constants.Countries.Length; i++)
         {
            // Country names are read from the shared "Common" section and not the form's section,
            // so every screen that reads that section gets the same names. The key is built from
            // the loop counter: i = 2 gives "Country2".
            string countryText = LocalizationFunctions.GetLocalizedText(langID, "Common", "Country" + i.ToString());
            // The shown text and the stored value come from different places: the text from the
            // localization table, the value from Constants.Countries. Switching language changes
            // only the names on screen and never the stored values. An empty Countries array
            // leaves only the prompt entry.
            uiComboCountry.Items.Add(countryText, Constants.Countries[i - 1]);
         }
         #endregion Panel 2: Company info
         #region Panel 2: Company calendar
         // lblStartDate still gets its text here even though the visibility settings below hide
         // it, so showing it later needs no second lookup.
         lblFirstCalendar.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, lblFirstCalendar.Name);
         lblStartDate.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, lblStartDate.Name);
         // The four group boxes for starting date, days of operation, week-ending day and
         // bi-weekly date each take their heading from their own control name under the form's
         // section.
         uiGroupStartingDate.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiGroupStartingDate.Name);
         uiGroupDaysOfOperation.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiGroupDaysOfOperation.Name);
         uiGroupWeekEndingDay.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiGroupWeekEndingDay.Name);
         uiGroupBiWeeklyDate.Text = LocalizationFunctions.GetLocalizedText(langID, this.Name, uiGroupBiWeeklyDate.Name);
         // The seven day check boxes are captioned from the shared "WeekDay." keys and not from
         // their own control names. They therefore show exactly the same day names as the
         // week-ending list filled just below, and renaming a check box does not change its text.
         uiCheckSunday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Sunday");
         uiCheckMonday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Monday");
         uiCheckTuesday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Tuesday");
         uiCheckWednesday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Wednesday");
         uiCheckThursday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Thursday");
         uiCheckFriday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Friday");
         uiCheckSaturday.Text = LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Saturday");
         // Clearing before refilling keeps the week-ending list at exactly seven entries, however
         // many times this method runs.
         uiComboWeekEndingDay.Items.Clear();
         // The week-ending list holds real DayOfWeek values, in order from Sunday to Saturday, so
         // the position of an item matches the enum's numeric value.
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Sunday"), DayOfWeek.Sunday);
         // The remaining days follow in calendar order. For example, Thursday is added fifth, at
         // position 4, and DayOfWeek.Thursday has the value 4, so position and value agree all the
         // way to Saturday at 6.
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Monday"), DayOfWeek.Monday);
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Tuesday"), DayOfWeek.Tuesday);
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Wednesday"), DayOfWeek.Wednesday);
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Thursday"), DayOfWeek.Thursday);
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Friday"), DayOfWeek.Friday);
         // Only the seven items are added here. No SelectedIndex is set for this list, so whatever
         // the list shows as chosen is left to other code.
         uiComboWeekEndingDay.Items.Add(Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", "WeekDay.Saturday"), DayOfWeek.Saturday);

         // Both branches set the same visibility, so the calendar labels look the same whether or
         // not the company is new.
         if (mboolNewCompany)
         {
            lblFirstCalendar.Visible = true;
            lblStartDate.Visible = false;
         }
         else
         {
            lblFirstCalendar.Visible = true;
            lblStartDate.Visible = false;
         }
         // The review-period list holds StatPeriodType values, from Daily to Yearly.
         uiComboReviewPeriod.Items.Clear();
         // Each entry pairs the shown period name with its StatPeriodType value, so code that
         // reads the selection gets the enum member whatever language the text is in. The clear
         // just above stops the list from doubling on repeated calls.
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.Daily"), StatPeriodType.Daily);
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.Weekly"), StatPeriodType.Weekly);
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.BiWeekly"), StatPeriodType.BiWeekly);
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.SemiMonthly"), StatPeriodType.SemiMonthly);
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.Monthly"), StatPeriodType.Monthly);
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.Quarterly"), StatPeriodType.Quarterly);
         // Yearly is added last, at position 6. Positions follow the order of the Add calls, so
         // inserting a period in the middle would shift every later entry and change what any
         // index-based selection picks.
         uiComboReviewPeriod.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Period.Yearly"), StatPeriodType.Yearly);
         // Choosing index 0 makes Daily the default, so the combo never starts out empty. Setting
         // SelectedIndex may also raise selection-changed handlers while this method is running.
         uiComboReviewPeriod.SelectedIndex = 0;

         #endregion Panel 2: Company calendar
         #region Panel 6
         // Buttons at the bottom
         uiHelp.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", uiHelp.Name);
         // The bottom buttons take their text from the "Common" section keyed by control name, so
         // the same wording is shared with other dialogs. The guide link below uses this form's
         // section instead.
         uiCancel.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", uiCancel.Name);
         // Cancel, Back, Next and Finish are all captioned on every call, whatever step is
         // current. A button that is hidden now and shown later already has its text.
         uiBack.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", uiBack.Name);
         // Next and Finish use separate keys, so the two buttons can carry different wording even
         // when a step shows them both.
         uiNext.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", uiNext.Name);
         uiFinish.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, "Common", uiFinish.Name);
         linkGettingStartedGuide.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, linkGettingStartedGuide.Name);
         #endregion Panel 6
         #region Step 3
         // The employee buttons for step 3 take their text from the form's section by control
         // name, like the step labels, so these captions belong to this wizard and are not shared
         // through "Common".
         uiAddEmployee.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiAddEmployee.Name);
         uiEditEmployee.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiEditEmployee.Name);
         uiDeleteEmployee.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDeleteEmployee.Name);
         #endregion Step 3

         #region Step 4
         // The post buttons for step 4 include a copy button along with add, edit and delete, and
         // each needs its own key under the form's section.
         uiAddPost.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiAddPost.Name);
         uiEditPost.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiEditPost.Name);
         uiCopyPost.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyPost.Name);
         uiDeletePost.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDeletePost.Name);
         #endregion Step 4
         #region Step 5
         // The statistic buttons for step 5 match the post buttons: add, edit, copy and delete,
         // each looked up by its own control name.
         uiAddStatistic.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiAddStatistic.Name);
         uiEditStatistic.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiEditStatistic.Name);
         uiCopyStatistic.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiCopyStatistic.Name);
         uiDeleteStatistic.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDeleteStatistic.Name);
         #endregion Step 5
         #region Step 6
         // Step 6 has no copy button but has separate deactivate and activate buttons. Both are
         // captioned on every call, so either can be shown without another lookup.
         uiAddUser.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiAddUser.Name);
         uiEditUser.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiEditUser.Name);
         uiDeleteUser.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDeleteUser.Name);
         uiDeactivateUser.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiDeactivateUser.Name);
         uiActivateUser.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiActivateUser.Name);
         #endregion Step 6
         // Both change-calendar buttons get their text here, whichever one is shown.
         uiChangeCalendarNew.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiChangeCalendarNew.Name);
         // The two change-calendar buttons read the separate keys uiChangeCalendarNew and
         // uiChangeCalendar, so their captions can be worded differently.
         uiChangeCalendar.Text = Localization.LocalizationFunctions.GetLocalizedText(langID, this.Name, uiChangeCalendar.Name);

         #region Calendar Periods
         // The semi-monthly, month-ending and Q4 day lists are filled with the same
         // MonthEndingDays sequence and must stay in step. Each text key is the enum member's
         // name, so renaming a member also changes the key that is looked up.
         uiComboSemiMonth1.Items.Clear();
         // On each line the text and the stored value come from the same MonthEndingDays member,
         // so an entry cannot show one day while storing another. The clear above keeps the list
         // from growing on repeated calls.
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day1.ToString()), MonthEndingDays.Day1);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day2.ToString()), MonthEndingDays.Day2);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day3.ToString()), MonthEndingDays.Day3);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day4.ToString()), MonthEndingDays.Day4);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day5.ToString()), MonthEndingDays.Day5);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day6.ToString()), MonthEndingDays.Day6);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day7.ToString()), MonthEndingDays.Day7);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day8.ToString()), MonthEndingDays.Day8);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day9.ToString()), MonthEndingDays.Day9);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day10.ToString()), MonthEndingDays.Day10);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day11.ToString()), MonthEndingDays.Day11);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day12.ToString()), MonthEndingDays.Day12);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day13.ToString()), MonthEndingDays.Day13);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day14.ToString()), MonthEndingDays.Day14);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day15.ToString()), MonthEndingDays.Day15);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day16.ToString()), MonthEndingDays.Day16);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day17.ToString()), MonthEndingDays.Day17);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day18.ToString()), MonthEndingDays.Day18);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day19.ToString()), MonthEndingDays.Day19);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day20.ToString()), MonthEndingDays.Day20);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day21.ToString()), MonthEndingDays.Day21);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day22.ToString()), MonthEndingDays.Day22);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day23.ToString()), MonthEndingDays.Day23);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day24.ToString()), MonthEndingDays.Day24);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day25.ToString()), MonthEndingDays.Day25);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day26.ToString()), MonthEndingDays.Day26);
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day27.ToString()), MonthEndingDays.Day27);
         // The numbered days stop at Day28. A month end later than the 28th can only be chosen
         // through LastDay or one of the half-month entries that follow, which fits every month,
         // February included.
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day28.ToString()), MonthEndingDays.Day28);
         // The special entries are listed after Day28 and carry values of 99 and above, so their
         // order in the list does not follow their numbers. Code that works out which entry is
         // selected should read the stored value, not the position in the list.
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.LastDay.ToString()), MonthEndingDays.LastDay); // 99;
         // The half-month entries are looked up in "Common" like the numbered days, each under its
         // own member name, so each needs its own translated entry in every language.
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalf.ToString()), MonthEndingDays.FirstHalf);  // 101;
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalf.ToString()), MonthEndingDays.SecondHalf);  // 102;
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstSecondHalf.ToString()), MonthEndingDays.FirstSecondHalf);  // 103;
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondFirstHalf.ToString()), MonthEndingDays.SecondFirstHalf);  // 104;
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalfByLastDay.ToString()), MonthEndingDays.FirstHalfByLastDay);  // 105;
         // SecondHalfByLastDay is the final entry, at position 34, after 28 numbered days and six
         // earlier special entries.
         uiComboSemiMonth1.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalfByLastDay.ToString()), MonthEndingDays.SecondHalfByLastDay);  // 109;

         // This list holds the same entries as the semi-monthly list above, in the same order. Any
         // entry added to one needs to be added to the others as well.
         uiComboMonthEndingDay.Items.Clear();
         // The month-ending list uses the same "Common" keys as the semi-monthly list, so changing
         // the translation of a day name once changes it in both lists.
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day1.ToString()), MonthEndingDays.Day1);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day2.ToString()), MonthEndingDays.Day2);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day3.ToString()), MonthEndingDays.Day3);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day4.ToString()), MonthEndingDays.Day4);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day5.ToString()), MonthEndingDays.Day5);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day6.ToString()), MonthEndingDays.Day6);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day7.ToString()), MonthEndingDays.Day7);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day8.ToString()), MonthEndingDays.Day8);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day9.ToString()), MonthEndingDays.Day9);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day10.ToString()), MonthEndingDays.Day10);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day11.ToString()), MonthEndingDays.Day11);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day12.ToString()), MonthEndingDays.Day12);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day13.ToString()), MonthEndingDays.Day13);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day14.ToString()), MonthEndingDays.Day14);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day15.ToString()), MonthEndingDays.Day15);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day16.ToString()), MonthEndingDays.Day16);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day17.ToString()), MonthEndingDays.Day17);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day18.ToString()), MonthEndingDays.Day18);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day19.ToString()), MonthEndingDays.Day19);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day20.ToString()), MonthEndingDays.Day20);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day21.ToString()), MonthEndingDays.Day21);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day22.ToString()), MonthEndingDays.Day22);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day23.ToString()), MonthEndingDays.Day23);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day24.ToString()), MonthEndingDays.Day24);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day25.ToString()), MonthEndingDays.Day25);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day26.ToString()), MonthEndingDays.Day26);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day27.ToString()), MonthEndingDays.Day27);
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day28.ToString()), MonthEndingDays.Day28);
         // LastDay follows Day28 here too, at position 28, which is the same position it has in
         // uiComboSemiMonth1 and uiComboQ4Day.
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.LastDay.ToString()), MonthEndingDays.LastDay); // 99;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalf.ToString()), MonthEndingDays.FirstHalf);  // 101;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalf.ToString()), MonthEndingDays.SecondHalf);  // 102;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstSecondHalf.ToString()), MonthEndingDays.FirstSecondHalf);  // 103;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondFirstHalf.ToString()), MonthEndingDays.SecondFirstHalf);  // 104;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalfByLastDay.ToString()), MonthEndingDays.FirstHalfByLastDay);  // 105;
         uiComboMonthEndingDay.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalfByLastDay.ToString()), MonthEndingDays.SecondHalfByLastDay);  // 109;

         // The Q4 month list pairs each month's text with MonthOfYear values 1 to 12, in calendar
         // order. List position 0 is therefore month 1.
         uiComboQ4Month.Items.Clear();
         // Month names come from "Common" under keys such as "Month.January", and the stored value
         // is the MonthOfYear member. For example, the last entry, at position 11, shows
         // December's text and stores MonthOfYear.December.
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.January"), MonthOfYear.January);   // 1;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.February"), MonthOfYear.February);  // 2;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.March"), MonthOfYear.March);     // 3;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.April"), MonthOfYear.April);    // 4;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.May"), MonthOfYear.May);      // 5;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.June"), MonthOfYear.June);     // 6;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.July"), MonthOfYear.July);     // 7;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.August"), MonthOfYear.August);     // 8;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.September"), MonthOfYear.September);   // 9;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.October"), MonthOfYear.October);   // 10;
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.November"), MonthOfYear.November);   // 11;
         // December is the last month added. Like the other calendar lists, this one gets no
         // default selection here, unlike the review-period list.
         uiComboQ4Month.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", "Month.December"), MonthOfYear.December);  // 12;

         // Q4 day choices use the same MonthEndingDays set as the lists above, so the end of the
         // year can be a fixed day, the last day of the month, or one of the half-month options.
         uiComboQ4Day.Items.Clear();
         // The Q4 day list is cleared and rebuilt with the same 35 entries as the other two
         // MonthEndingDays lists: 28 numbered days followed by seven special entries, at positions
         // 0 to 34.
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day1.ToString()), MonthEndingDays.Day1);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day2.ToString()), MonthEndingDays.Day2);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day3.ToString()), MonthEndingDays.Day3);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day4.ToString()), MonthEndingDays.Day4);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day5.ToString()), MonthEndingDays.Day5);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day6.ToString()), MonthEndingDays.Day6);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day7.ToString()), MonthEndingDays.Day7);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day8.ToString()), MonthEndingDays.Day8);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day9.ToString()), MonthEndingDays.Day9);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day10.ToString()), MonthEndingDays.Day10);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day11.ToString()), MonthEndingDays.Day11);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day12.ToString()), MonthEndingDays.Day12);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day13.ToString()), MonthEndingDays.Day13);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day14.ToString()), MonthEndingDays.Day14);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day15.ToString()), MonthEndingDays.Day15);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day16.ToString()), MonthEndingDays.Day16);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day17.ToString()), MonthEndingDays.Day17);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day18.ToString()), MonthEndingDays.Day18);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day19.ToString()), MonthEndingDays.Day19);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day20.ToString()), MonthEndingDays.Day20);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day21.ToString()), MonthEndingDays.Day21);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day22.ToString()), MonthEndingDays.Day22);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day23.ToString()), MonthEndingDays.Day23);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day24.ToString()), MonthEndingDays.Day24);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day25.ToString()), MonthEndingDays.Day25);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day26.ToString()), MonthEndingDays.Day26);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day27.ToString()), MonthEndingDays.Day27);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.Day28.ToString()), MonthEndingDays.Day28);
         // From LastDay on, these lines have no trailing value notes, but they add the same
         // members in the same order as the two lists above.
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.LastDay.ToString()), MonthEndingDays.LastDay);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalf.ToString()), MonthEndingDays.FirstHalf);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalf.ToString()), MonthEndingDays.SecondHalf);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstSecondHalf.ToString()), MonthEndingDays.FirstSecondHalf);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondFirstHalf.ToString()), MonthEndingDays.SecondFirstHalf);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.FirstHalfByLastDay.ToString()), MonthEndingDays.FirstHalfByLastDay);
         uiComboQ4Day.Items.Add(LocalizationFunctions.GetLocalizedText(langID, "Common", MonthEndingDays.SecondHalfByLastDay.ToString()), MonthEndingDays.SecondHalfByLastDay);
         #endregion
         // The tooltips are attached to each filter box's inner TextBox, not to the wrapper
         // control, because hovering happens over the inner box. The text comes from the
         // "Tooltips" section.
         toolTip1.SetToolTip(editBoxEmployeeListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "EmployeeFilter"));
         // Each filter has its own key in the "Tooltips" section, such as "PostFilter", so the
         // hint for each of the four lists can describe that list's filter on its own.
         toolTip1.SetToolTip(editBoxPostListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "PostFilter"));
         toolTip1.SetToolTip(editBoxStatisticListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "StatisticFilter"));
         // All four filter hints go through the one toolTip1 component. SetToolTip replaces any
         // text already set for that control, so calling this method again updates the hints and
         // does not stack them.
         toolTip1.SetToolTip(editBoxUserListFilter.TextBox, LocalizationFunctions.GetLocalizedText(langID, "Tooltips", "UserFilter"));
         #endregion
      }
      #endregion Initialize Screen Events
   }
}
