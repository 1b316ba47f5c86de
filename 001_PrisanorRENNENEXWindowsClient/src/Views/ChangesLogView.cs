/*
 * Gathers the notes of every statistic of the post, drops repeats, sorts them newest first and
 * binds them to a list grid. Setting Post reloads the list. Nothing loads without a post and a
 * User, and a failure shows an error dialog but still binds whatever was gathered.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The changes log of the post's statistics: their notes and the post's, by date.</summary>
    public class ChangesLogView : ViewControl
    {
        private Post mPost;
        private GridEX gridChanges;

        public ChangesLogView() : base()
        {
            gridChanges = ReportsView.NewListGrid(this, "NoteDate", "StatisticName", "EmployeeName", "Text");
        }

        public Post Post
        {
            get { return mPost; }
            set { mPost = value; LoadChanges(); }
        }

        private void LoadChanges()
        {
            List<Note> notes = new List<Note>();
            try
            {
                if (mPost != null && User != null)
                    foreach (Statistic stat in ReportsView.PostStatistics(User, mPost))
                    {
                        Notes statNotes = new Notes { myDataProvider = User.myDataProvider };
                        statNotes.Load(stat, ProjectConstants.SQL_SERVER_MINIMUM_DATE, ProjectConstants.SQL_SERVER_MAXIMUM_DATE.AddDays(-1));
                        // The post's own notes come with every statistic; each is listed once.
                        notes.AddRange(statNotes.FindAll(n => !notes.Exists(m => m.StatisticID == n.StatisticID && m.PostID == n.PostID && m.NoteDate == n.NoteDate && m.Text == n.Text)));
                    }
            }
            catch (Exception ex)
            {
                ReportsView.ExceptionDialog(this, ex);
            }
            notes.Sort((a, b) => b.NoteDate.CompareTo(a.NoteDate));
            // A note with an empty StatisticName belongs to the post, so the post's title is shown
            // in its place.
            gridChanges.DataSource = notes.ConvertAll(n => (object)new { NoteDate = n.NoteDate.ToShortDateString(), StatisticName = n.StatisticName.Length > 0 ? n.StatisticName : n.PostTitle, EmployeeName = n.EmployeeName, Text = n.Text });
        }
    }
}
