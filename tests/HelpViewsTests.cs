/*
 * Drives the main window's help views: the contents grid, full-text search, the help window opened
 * by a view's help button, and the glossary. Only the administration help button needs a signed-in
 * user. Prop reads a public property by reflection from a grid row object whose type the test does
 * not use directly.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Views;
using Xunit;
using static App;

public class HelpViewsTests
{
	static object Prop(object o, string name) { return o.GetType().GetProperty(name).GetValue(o); }

	[Fact]
	public void ChoosingAContentsTopicShowsItsPage()
	{
		using (frmMain form = Start())
		{
			HelpAndSupportView view = Get<HelpAndSupportView>(form, "helpAndSupportView1");
			GridEX grid = Get<GridEX>(form, "gridHelpContents");
			// Row 1 is chosen and the selection handler is called directly; the Welcome page and
			// its title must follow.
			grid.Row = 1;
			Call(form, "gridHelpContents_SelectionChanged", form, EventArgs.Empty);
			Assert.Equal("Welcome.htm", view.Page);
			Assert.Equal("Welcome", Get<Label>(view, "lblTitle").Text);
		}
	}

	[Fact]
	public void SearchFindsATopicAndOpeningItShowsItAndItsContentsRow()
	{
		using (frmMain form = Start())
		{
			Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipHelpAndSupport");
			UIPanelGroup main = Get<UIPanelGroup>(form, "uiPanelGroupMain");
			main.SelectedPanel = Get<UIPanel>(form, "uipanelHelpSearchView");
			HelpSearchView search = Get<HelpSearchView>(form, "helpSearchView1");
			// Two lowercase words that appear, hyphen-joined and capitalised, in one title; the
			// search must find only that title.
			Get<TextBox>(search, "txtSearch").Text = "upside graphs";
			Call(search, "Search");
			ListBox results = Get<ListBox>(search, "lstResults");
			Assert.Equal(new object[] { "Upside-Down Graphs" }, results.Items.Cast<object>());
			results.SelectedIndex = 0;
			// Opening the result must show its page, move the contents grid to the row for the
			// same file and return the main group to the help panel.
			Call(search, "OpenSelected");
			Assert.Equal("08UpsideDownGraphs.htm", Get<HelpAndSupportView>(form, "helpAndSupportView1").Page);
			Assert.Equal("08UpsideDownGraphs.htm", Prop(Get<GridEX>(form, "gridHelpContents").CurrentRow.DataRow, "Column2Text"));
			Assert.Same(Get<UIPanel>(form, "uiPanelHelpAndSupport"), main.SelectedPanel);
		}
	}

	[Fact]
	public void TheAdminCompaniesHelpButtonOpensItsPageInTheHelpWindow()
	{
		using (frmMain form = Start())
		{
			// Signed in as admin so Administration can be used.
			Call(form, "SignInAs", SignIn("admin"));
			Get<UIPanelGroup>(form, "uiPanelOutlookBar").SelectedPanel = Get<UIPanelBase>(form, "uipAdministration");
			AdminCompaniesView view = Get<AdminCompaniesView>(form, "adminCompaniesView1");
			Call(view, "btncmdHelp_Click", view, null);
			// The help window is a separate open form; Single fails if none or several are open.
			Prisanor.RENNENEX.WindowsClient.Dialogs.frmHelp help = Application.OpenForms.OfType<Prisanor.RENNENEX.WindowsClient.Dialogs.frmHelp>().Single();
			Assert.Equal("Help - Admin Companies View", help.Text);
			Assert.Contains(help.Controls.OfType<TextBox>(), t => t.ReadOnly && t.Text == "Admin Companies View");
			// Disposed here, since the using block covers only the main window.
			help.Dispose();
		}
	}

	[Fact]
	public void ChoosingAGlossaryTermShowsItsDefinition()
	{
		using (frmMain form = Start())
		{
			HelpGlossaryView glossary = Get<HelpGlossaryView>(form, "helpGlossaryView1");
			// Setting the selected term is enough to show its definition.
			Get<ListBox>(glossary, "lstTerms").SelectedItem = "Quota";
			Assert.Equal("A value a statistic is expected to reach in a period.", Get<TextBox>(glossary, "txtDefinition").Text);
		}
	}
}
