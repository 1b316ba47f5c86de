/*
 * Enumerations shared by the view data handlers: kinds of business data, kinds of views, view
 * feature flags, and when a view loads.
 */
using System;
using System.Windows.Forms;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.WindowsClient;
using Prisanor.RENNENEX.Localization;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using NorvoZo;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
	/// <summary>
	/// Every member has an explicit number, so the values stay fixed if members are reordered.
	/// </summary>
	public enum MBSDataType
	{
		None = 0,
		User = 1,
		Company = 2,
		Employee = 3,
		Post = 4,
		Division = 5,
		Department = 6,
		Statistic = 7,
		StatisticEntry = 8,
		Note = 9,
		Condition = 10,
		Battleplan = 11,
		Group = 12,
		Report = 13,
		UserSettings = 14,
		GraphSettings = 15,
		Document = 16
	}

	public enum ViewDataHandlerType
	{
		Statistics = 0,
		Entries = 1,
		StatisticComparison = 2,
		Conditions = 3,
		BattlePlans = 4,
		Document = 5,
		Juniors = 6,
		ChangesLog = 7,
		PostList = 8,
		PostTreeView = 9,
		PostHistory = 10,
		EmployeeHistory = 11,
		Reports = 12,
		Tutorial = 13,
		HelpAndSupport = 14,
		AdminCompanies = 15,
		AdminEmployees = 16,
		AdminPosts = 17,
		AdminUsers = 18,
		AdminStatistics = 19,
		AdminGroups = 20,
		AdminReports = 21,
		AdminLogs = 22,
		Quotes = 23
	}

	/// <summary>
	/// Bit flags that can be combined; All is 7, the OR of MultipleViews 1, ReadingPane 2 and
	/// NewItem 4.
	/// </summary>
	[Flags]
	public enum ViewFeatures
	{
		None = 0,
		MultipleViews = 1,
		ReadingPane = 2,
		NewItem = 4,
		All = 7
	}

	/// <summary>
	/// Chooses when a view loads its data: never, only as the current view, or always.
	/// </summary>
	public enum ViewLoadMode
	{
		Never = 0,
		CurrentView = 1,
		Always = 2
	}
}
