using System.Linq;
using System.Windows.Forms;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;

public class DialogTests
{
	[Fact]
	public void MessageBoxShowsLanguageTextWithArgumentsAndAskedButtons()
	{
		using (frmMessageBox box = new frmMessageBox(null, "CannotDelete", "CannotDeleteCompany", false, true, true, false, false, false, "Acme", "", "", frmMessageBox.DefaultButtonType.Yes))
		{
			Control[] all = box.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
			Assert.Contains(all, c => c is Label && c.Text == "The company Acme has data and cannot be deleted. Do you want to make it inactive instead?");
			Assert.Equal(new[] { "No", "Yes" }, all.OfType<Button>().Select(b => b.Text).ToArray());
			Assert.Equal(DialogResult.Yes, ((Button)box.AcceptButton).DialogResult);
			Assert.Equal(DialogResult.No, ((Button)box.CancelButton).DialogResult);
		}
	}
}
