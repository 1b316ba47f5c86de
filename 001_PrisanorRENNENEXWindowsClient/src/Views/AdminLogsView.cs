/*
 * Lists event log rows in the shared admin grid and wires two buttons: one reloads the list, the
 * other shows the selected row's Details text in a message box titled with that button's localized
 * caption.
 */
using System.Data;
using System.Windows.Forms;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The account's exception and event log entries, newest first; a double click shows an entry's details.</summary>
    public class AdminLogsView : AdminListView
    {
        public AdminLogsView() : base(false, MBSDataType.None, "LoggedAt", "UserName", "Module", "Method", "Message")
        {
            ViewType = ViewDataHandlerType.AdminLogs;
            AddButton("btnRefreshLog", RefreshList);
            AddButton("btnLogDetails", EditSelected);
        }

        protected override object LoadRecords()
        {
            return User.LoadEventLog();
        }

        protected override void EditSelected()
        {
            DataRowView entry = Selected<DataRowView>();
            // With no selection, or one that Selected does not return as a DataRowView, nothing is
            // shown.
            if (entry != null)
                MessageBox.Show(this, (string)entry["Details"], Localize("btnLogDetails"));
        }
    }
}
