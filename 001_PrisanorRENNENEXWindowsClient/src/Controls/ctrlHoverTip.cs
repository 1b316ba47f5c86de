using System.Drawing;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
	/// <summary>A small tip box drawn over a form; starts hidden.</summary>
	public class ctrlHoverTip : Label
	{
		public ctrlHoverTip()
		{
			AutoSize = true;
			BorderStyle = BorderStyle.FixedSingle;
			BackColor = SystemColors.Info;
			Padding = new Padding(3);
		}

		public void HideHoverTip()
		{
			Visible = false;
		}
	}
}
