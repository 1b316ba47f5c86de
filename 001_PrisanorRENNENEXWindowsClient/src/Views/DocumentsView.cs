/*
 * Lists a post's documents and opens the double-clicked one in the document editor. Setting Post
 * reloads the list. The collection is cleared first, so without a post or User, or after a
 * failure, the grid shows an empty or partial list. Grid rows are built from the collection in
 * order, so a row number indexes the matching document.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The post's documents; a double click opens one in the editor.</summary>
    public class DocumentsView : ViewControl
    {
        private Post mPost;
        private Documents mDocuments = new Documents();
        private GridEX gridDocuments;

        public DocumentsView() : base()
        {
            gridDocuments = ReportsView.NewListGrid(this, "Name", "Modified");
            gridDocuments.RowDoubleClick += new RowActionEventHandler(gridDocuments_RowDoubleClick);
        }

        public Post Post
        {
            get { return mPost; }
            set { mPost = value; LoadDocuments(); }
        }

        private void LoadDocuments()
        {
            try
            {
                mDocuments.Clear();
                if (mPost != null && User != null)
                    mDocuments.Load(User, mPost);
            }
            catch (Exception ex)
            {
                ReportsView.ExceptionDialog(this, ex);
            }
            // Modified uses the g format, which is a short date with a short time.
            gridDocuments.DataSource = mDocuments.ConvertAll(d => (object)new { Name = d.Name, Modified = d.Modified.ToString("g") });
        }

        private void gridDocuments_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            try
            {
                if (gridDocuments.Row < 0) return;
                Dialogs.frmDocumentEditor frmEditor = new Dialogs.frmDocumentEditor(User, mPost, mDocuments[gridDocuments.Row]);
                frmEditor.FormClosed += (s, args) => LoadDocuments();
                // The editor opens modeless, so the list is reloaded from its FormClosed handler
                // rather than after Show returns.
                frmEditor.Show();
            }
            catch (Exception ex)
            {
                ReportsView.ExceptionDialog(this, ex);
            }
        }
    }
}
