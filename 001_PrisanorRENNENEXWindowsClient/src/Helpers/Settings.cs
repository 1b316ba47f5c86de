/*
 * Holds the client's settings as public properties with defaults, fills them on construction from
 * the settings file, and writes them back with Save. Both directions work by reflection. Each line
 * is matched by name to a writable public property, and its text is converted with that type's
 * TypeDescriptor converter in invariant culture. So a new writable property is read and saved
 * without further code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using Prisanor.RENNENEX.Common;
using Prisanor.RENNENEX.DataAccess;

namespace Prisanor.RENNENEX.WindowsClient.Helpers
{
	/// <summary>
	/// The client's settings, read on construction from and saved to key=value lines in a file under
	/// the user's application-data folder.
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Static and settable, so every Settings instance reads and saves whatever file this
		/// currently names.
		/// </summary>
		public static string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RENNENEX", "Settings.txt");

		public long LanguageID { get; set; } = 1;
		public ProjectConstants.ShowFilterType AdminCompanyFilter { get; set; } = ProjectConstants.ShowFilterType.ShowAll;
		public Point WriteABattleplanWindowXY { get; set; }
		public Size WriteABattleplanWindowSize { get; set; }
		public string ColorScheme { get; set; } = "CornflowerBlue";
		public string Server { get; set; } = "localhost";
		public int Port { get; set; } = 5432;
		public string Database { get; set; } = "rennenex";
		public string DatabaseUser { get; set; } = "rennenex";
		public string DatabasePassword { get; set; } = "rennenex";
		public string WebAccessAddress { get; set; } = "http://localhost/";

		public string ConnectionString
		{
			get { return DataProvider.BuildConnectionString(Server, Port, Database, DatabaseUser, DatabasePassword); }
		}

		public Settings()
		{
			// Without a file yet, every property keeps its default.
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				int i = line.IndexOf('=');
				PropertyInfo property = i > 0 ? typeof(Settings).GetProperty(line.Substring(0, i)) : null;
				// ConnectionString has no setter, so it is never read back. A value the converter
				// cannot parse, such as a non-numeric Port, makes the constructor throw.
				if (property != null && property.CanWrite)
					property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(line.Substring(i + 1)));
			}
		}

		public void Save()
		{
			// Creates the folder on the first save; the writer then overwrites the whole file with
			// one line per writable property.
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			using (StreamWriter writer = new StreamWriter(FilePath))
			{
				foreach (PropertyInfo property in typeof(Settings).GetProperties())
				{
					if (property.CanWrite)
						writer.WriteLine(property.Name + "=" + TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this)));
				}
			}
		}
	}
}
