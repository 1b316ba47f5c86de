using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.WindowsClient.Views;
using Xunit;

public class HelpViewsTests
{
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
	static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, name.EndsWith("Changed") ? new object[] { o, EventArgs.Empty } : null); }
	static object Prop(object o, string name) { return o.GetType().GetProperty(name).GetValue(o); }
	static frmMain Start() { return (frmMain)typeof(MainWindowTests).GetMethod("Start", Any).Invoke(null, null); }

	[Fact]
	public void ChoosingAContentsTopicShowsItsPage()
	{
		using (frmMain form = Start())
		{
			HelpAndSupportView view = Get<HelpAndSupportView>(form, "helpAndSupportView1");
			GridEX grid = Get<GridEX>(form, "gridHelpContents");
			grid.Row = 1;
			Call(form, "gridHelpContents_SelectionChanged");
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
			Get<TextBox>(search, "txtSearch").Text = "upside graphs";
			Call(search, "Search");
			ListBox results = Get<ListBox>(search, "lstResults");
			Assert.Equal(new object[] { "Upside-Down Graphs" }, results.Items.Cast<object>());
			results.SelectedIndex = 0;
			Call(search, "OpenSelected");
			Assert.Equal("08UpsideDownGraphs.htm", Get<HelpAndSupportView>(form, "helpAndSupportView1").Page);
			Assert.Equal("08UpsideDownGraphs.htm", Prop(Get<GridEX>(form, "gridHelpContents").CurrentRow.DataRow, "Column2Text"));
			Assert.Same(Get<UIPanel>(form, "uiPanelHelpAndSupport"), main.SelectedPanel);
		}
	}
}
