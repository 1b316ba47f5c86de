using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Prisanor.RENNENEX.Localization
{
	/// <summary>
	/// Interface texts by language, section and key, read once per language from Languages/{langID}.xml
	/// beside the client assembly. A language without a file uses English (1); a key without a text gives
	/// the key itself, so a caption never ends up empty.
	/// </summary>
	public static class LocalizationFunctions
	{
		private static readonly Dictionary<long, Dictionary<string, string>> mLanguages = new Dictionary<long, Dictionary<string, string>>();

		public static string GetLocalizedText(long langID, string section, string key)
		{
			string text;
			return Texts(langID).TryGetValue(section + "|" + key, out text) ? text : key;
		}

		private static Dictionary<string, string> Texts(long langID)
		{
			lock (mLanguages)
			{
				Dictionary<string, string> texts;
				if (mLanguages.TryGetValue(langID, out texts))
					return texts;
				string folder = Path.GetDirectoryName(new Uri(typeof(LocalizationFunctions).Assembly.CodeBase).LocalPath);
				string path = Path.Combine(Path.Combine(folder, "Languages"), langID + ".xml");
				if (!File.Exists(path) && langID != 1)
					texts = Texts(1);
				else
				{
					texts = new Dictionary<string, string>();
					if (File.Exists(path))
					{
						XmlDocument doc = new XmlDocument();
						doc.Load(path);
						foreach (XmlElement t in doc.SelectNodes("/texts/s/t"))
							texts[((XmlElement)t.ParentNode).GetAttribute("n") + "|" + t.GetAttribute("k")] = t.InnerText;
					}
				}
				mLanguages[langID] = texts;
				return texts;
			}
		}
	}
}
