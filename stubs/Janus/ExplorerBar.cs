// Stand-in for the Janus Windows Forms control suite (Janus.Windows.ExplorerBar): a bar of groups, each listing its items.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.ExplorerBar
{
	public enum Office2007ColorScheme { Blue }

	public class ExplorerBarItem
	{
		public string Key { get; set; }
		public string Text { get; set; }
	}

	public class ExplorerBarGroup
	{
		public ExplorerBarGroup() { Items = new List<ExplorerBarItem>(); }
		public List<ExplorerBarItem> Items { get; private set; }
		public string Key { get; set; }
		public string Text { get; set; }
	}

	public class ExplorerBar : FlowLayoutPanel, ISupportInitialize
	{
		public ExplorerBar()
		{
			Groups = new List<ExplorerBarGroup>();
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			AutoScroll = true;
		}

		public List<ExplorerBarGroup> Groups { get; private set; }
		public Office2007ColorScheme Office2007ColorScheme { get; set; }
		public VisualStyleManager VisualStyleManager { get; set; }

		public void BeginInit() { }

		/// <summary>
		/// Groups and items are read only here, when EndInit runs, so any added later never show;
		/// the Janus explorer bar shows them as they are added.
		/// </summary>
		public void EndInit()
		{
			Controls.Clear();
			foreach (ExplorerBarGroup g in Groups)
			{
				Controls.Add(new Label { Text = g.Text, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(4, 8, 4, 2) });
				foreach (ExplorerBarItem i in g.Items) Controls.Add(new LinkLabel { Text = i.Text, AutoSize = true, Margin = new Padding(14, 2, 4, 2) });
			}
		}
	}
}
