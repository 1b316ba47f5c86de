namespace Prisanor.RENNENEX.WindowsClient.Properties
{
	/// <summary>
	/// Strongly typed access to Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("Prisanor.RENNENEX.WindowsClient.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		private static global::System.Drawing.Bitmap GetBitmap(string name)
		{
			return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name, Culture);
		}

		internal static global::System.Drawing.Bitmap GraphYellowBackground { get { return GetBitmap("GraphYellowBackground"); } }

		internal static global::System.Drawing.Bitmap GraphYellowHoverBackground { get { return GetBitmap("GraphYellowHoverBackground"); } }

		internal static global::System.Drawing.Bitmap GraphYellowSelectedBackground { get { return GetBitmap("GraphYellowSelectedBackground"); } }

		internal static global::System.Drawing.Bitmap NoteIcon7 { get { return GetBitmap("NoteIcon7"); } }

		internal static global::System.Drawing.Bitmap NoteIcon9 { get { return GetBitmap("NoteIcon9"); } }

		internal static global::System.Drawing.Bitmap NoteIcon12 { get { return GetBitmap("NoteIcon12"); } }

		internal static global::System.Drawing.Bitmap PasswordGreen { get { return GetBitmap("PasswordGreen"); } }

		internal static global::System.Drawing.Bitmap PasswordOrange { get { return GetBitmap("PasswordOrange"); } }

		internal static global::System.Drawing.Bitmap PasswordRed { get { return GetBitmap("PasswordRed"); } }

		internal static global::System.Drawing.Bitmap PasswordYellow { get { return GetBitmap("PasswordYellow"); } }

		internal static global::System.Drawing.Bitmap PasswordYellowGreen { get { return GetBitmap("PasswordYellowGreen"); } }
	}
}
