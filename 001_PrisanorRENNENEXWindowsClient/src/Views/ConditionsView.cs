/*
 * Loads the condition write-ups of every post in Posts over the full SQL Server date range, merges
 * them, sorts them newest first and binds them to a list grid. Setting Posts reloads the list.
 * Nothing loads without posts and a User, and a failure shows an error dialog but still binds what
 * was gathered.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The condition write-ups of the posts, newest first.</summary>
    public class ConditionsView : ViewControl
    {
        private Posts mPosts;
        private GridEX gridConditions;

        public ConditionsView() : base()
        {
            gridConditions = ReportsView.NewListGrid(this, "WriteupDate", "Post", "Condition", "Name");
        }

        public Company Company { get; set; }
        public Statistics Statistics { get; set; }

        public Posts Posts
        {
            get { return mPosts; }
            set { mPosts = value; LoadConditions(); }
        }

        private void LoadConditions()
        {
            List<ConditionWriteup> writeups = new List<ConditionWriteup>();
            try
            {
                if (mPosts != null && User != null)
                    foreach (Post post in mPosts)
                    {
                        ConditionWriteups postWriteups = new ConditionWriteups();
                        postWriteups.Load(User, post, ProjectConstants.SQL_SERVER_MINIMUM_DATE, ProjectConstants.SQL_SERVER_MAXIMUM_DATE);
                        foreach (ConditionWriteup writeup in postWriteups)
                            writeups.Add(writeup);
                    }
            }
            catch (Exception ex)
            {
                ReportsView.ExceptionDialog(this, ex);
            }
            // Sorting happens after the merge because each post's write-ups arrive separately.
            writeups.Sort((a, b) => b.WriteupDate.CompareTo(a.WriteupDate));
            // The Condition column shows the localized text keyed Formula.<formula>, not the
            // formula value itself. Post is the parent post's title.
            gridConditions.DataSource = writeups.ConvertAll(w => (object)new { WriteupDate = w.WriteupDate.ToShortDateString(), Post = w.ParentPost.Title,
                Condition = ReportsView.Localized("Formula." + w.Formula), Name = w.Name });
        }
    }
}
