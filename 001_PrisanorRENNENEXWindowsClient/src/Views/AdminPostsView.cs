/*
 * Lists a company's posts in the admin grid and edits them through a small dialog. Setting Company
 * reloads the list. LoadRecords fetches the posts afresh and hands them back in the one reused
 * UIPostList wrapper, together with the current User. Add, Edit and the grid's edit route all run
 * through EditPost, which builds the employee choice, asks, and saves through Change. Delete asks
 * first, then deletes through Change.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Views
{
    /// <summary>The admin company's posts with their present employees: add, edit and delete.</summary>
    public class AdminPostsView : AdminListView
    {
        private readonly UIPostList mPosts = new UIPostList();

        public AdminPostsView() : base(true, MBSDataType.Post, "Title", "CurrentEmployee")
        {
            ViewType = ViewDataHandlerType.AdminPosts;
            AddButton("btnAddPost", () => EditPost(new Post()));
            AddButton("btnEditPost", EditSelected);
            AddButton("btnDeletePost", DeletePost);
        }

        public Company Company
        {
            get { return mCompany; }
            set { mCompany = value; RefreshList(); }
        }

        protected override object LoadRecords()
        {
            Posts posts = new Posts();
            posts.GetByCompanyEmployee(User, mCompany, null);
            mPosts.User = User;
            mPosts.Posts = posts;
            return mPosts;
        }

        protected override void EditSelected()
        {
            UIPostItem item = Selected<UIPostItem>();
            if (item != null) EditPost(item.Post);
        }

        /// <summary>The title and the employee posted from now on (none ends the present posting); a copy stores them as a new post.</summary>
        internal void EditPost(Post source, bool copy = false)
        {
            if (!CanLoad) return;
            Post post = copy ? new Post() : source;
            // Reloads the company's employees, active ones only, so the choice lists nobody who
            // has left. A present holder who is no longer active is therefore not preselected.
            mCompany.Employees.GetByCompany(User, mCompany, ProjectConstants.ShowFilterType.ShowActiveOnly);
            Employee current = source.CurrentEmployee;
            // Entries alternate caption and value. None carries null, so choosing it saves no
            // employee.
            List<object> employees = new List<object> { LocalizationFunctions.GetLocalizedText(LangID, "Common", "Text.None"), null };
            object selected = null;
            foreach (Employee employee in mCompany.Employees)
            {
                employees.Add(employee.EmployeeName);
                employees.Add(employee);
                // Matches by EmployeeID rather than by reference, because the employees were just
                // reloaded.
                if (current != null && current.EmployeeID == employee.EmployeeID) selected = employee;
            }
            TextBox title = new TextBox { Text = source.Title };
            Janus.Windows.EditControls.UIComboBox employeeChoice = Choice(selected, employees.ToArray());
            // A cancelled dialog or a blank title saves nothing, and the title is trimmed before
            // the save.
            if (Ask("Post", new[] { "lblPostTitle", "lblPostEmployee" }, title, employeeChoice) && title.Text.Trim().Length > 0)
                Change(() => post.Save(User, mCompany.CompanyID, title.Text.Trim(), employeeChoice.SelectedValue as Employee));
        }

        private void DeletePost()
        {
            UIPostItem item = Selected<UIPostItem>();
            if (item != null && AskDelete(item.Title))
                Change(() => item.Post.Delete(User));
        }
    }
}
