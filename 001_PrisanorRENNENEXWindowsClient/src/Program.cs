using System;
using System.Windows.Forms;

namespace Prisanor.RENNENEX.WindowsClient
{
	/// <summary>
	/// The program's start.
	/// </summary>
	public static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
		}
	}
}
