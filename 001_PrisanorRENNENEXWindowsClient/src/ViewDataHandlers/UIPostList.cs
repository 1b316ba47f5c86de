using System;
using Prisanor.RENNENEX.Platform;

namespace Prisanor.RENNENEX.WindowsClient.ViewDataHandlers
{
  /// <summary>One post row; the grid binds "PostID", "Title" and "CurrentEmployee".</summary>
  class UIPostItem
  {
    public UIPostItem(Post post) { Post = post; }
    public Post Post { get; private set; }
    public long PostID { get { return Post.PostID; } }
    public string Title { get { return Post.Title; } }
    public string CurrentEmployee { get { Employee e = Post.CurrentEmployee; return e == null ? "" : e.EmployeeName; } }
  }

  /// <summary>The rows of a post collection; setting Posts builds one row per post.</summary>
  class UIPostList : UIBindingList
  {
    private Posts mPosts;

    public User User { get; set; }

    public Posts Posts
    {
      get { return mPosts; }
      set
      {
        mPosts = value;
        InnerList.Clear();
        if (mPosts != null)
          foreach (Post post in mPosts) InnerList.Add(new UIPostItem(post));
        OnReset();
      }
    }

    public UIPostItem this[int index] { get { return (UIPostItem)List[index]; } }
  }
}
