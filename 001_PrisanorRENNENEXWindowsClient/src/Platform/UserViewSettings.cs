/*
 * Caches a user's view settings as string values, by section and key. The first access to a
 * section loads its rows from user_view_settings. Later reads and SetSetting work only on the
 * cache, and Save upserts the cached values of one section. The typed getters parse the stored
 * string and return the default when it is missing or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Prisanor.RENNENEX.Platform
{
	/// <summary>A user's view settings by section and key, read from and saved to the database a section at a time.</summary>
	public class UserViewSettings
	{
		private User mUser;
		/// <summary>
		/// The key is userID + "\n" + section; user 42 with section "Grid" gives "42\nGrid".
		/// Several users' settings can be cached side by side.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> mSections = new Dictionary<string, Dictionary<string, string>>();

		internal UserViewSettings(User user)
		{
			mUser = user;
		}

		public string GetSettingString(long userID, string section, string key, string defaultValue)
		{
			string value;
			return Section(userID, section).TryGetValue(key, out value) ? value : defaultValue;
		}

		public int GetSettingInt(long userID, string section, string key, int defaultValue)
		{
			int value;
			// A missing key yields null, TryParse fails on it, and the default is returned.
			return int.TryParse(GetSettingString(userID, section, key, null), out value) ? value : defaultValue;
		}

		public bool GetSettingBoolean(long userID, string section, string key, bool defaultValue)
		{
			bool value;
			return bool.TryParse(GetSettingString(userID, section, key, null), out value) ? value : defaultValue;
		}

		public float GetSettingFloat(long userID, string section, string key, float defaultValue)
		{
			float value;
			// Parsed with the current culture, so the decimal separator depends on the machine's
			// culture settings.
			return float.TryParse(GetSettingString(userID, section, key, null), NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
		}

		/// <summary>A colour stored as its ARGB number or as an HTML/known colour name.</summary>
		public Color GetSettingColor(long userID, string section, string key, Color defaultValue)
		{
			string text = GetSettingString(userID, section, key, null);
			int argb;
			if (string.IsNullOrEmpty(text)) return defaultValue;
			// A whole number is taken as ARGB, so "-1" gives opaque white. Other text goes to
			// ColorTranslator.FromHtml, for example "#FF0000" or "Red", and text it rejects
			// returns the default.
			if (int.TryParse(text, out argb)) return Color.FromArgb(argb);
			try { return ColorTranslator.FromHtml(text); }
			catch (Exception) { return defaultValue; }
		}

		public void SetSetting(long userID, string section, string key, string value)
		{
			// Changes only the cache. Nothing reaches the database until Save is called for this
			// section.
			Section(userID, section)[key] = value;
		}

		/// <summary>Writes every loaded user's settings of the section.</summary>
		public void Save(string section)
		{
			foreach (KeyValuePair<string, Dictionary<string, string>> entry in mSections)
			{
				// Splits into two parts, so id[0] is the user ID and id[1] is the whole section,
				// even if the section contains a newline.
				string[] id = entry.Key.Split(new[] { '\n' }, 2);
				// Without a provider, nothing is written.
				if (id[1] != section || mUser.myDataProvider == null) continue;
				foreach (KeyValuePair<string, string> setting in entry.Value)
					mUser.myDataProvider.ExecuteNonQuery("INSERT INTO user_view_settings (user_id, section, setting_key, value) VALUES (@p0, @p1, @p2, @p3) ON CONFLICT (user_id, section, setting_key) DO UPDATE SET value = EXCLUDED.value",
						long.Parse(id[0]), section, setting.Key, setting.Value);
			}
		}

		private Dictionary<string, string> Section(long userID, string section)
		{
			Dictionary<string, string> values;
			if (mSections.TryGetValue(userID + "\n" + section, out values)) return values;
			values = new Dictionary<string, string>();
			// A user ID of 0 or less, or a missing provider, caches an empty section. Database
			// rows are not read later for that key.
			if (userID > 0 && mUser.myDataProvider != null)
				foreach (DataRow row in mUser.myDataProvider.GetDataTable("SELECT setting_key, value FROM user_view_settings WHERE user_id = @p0 AND section = @p1", userID, section).Rows)
					values[(string)row["setting_key"]] = (string)row["value"];
			mSections[userID + "\n" + section] = values;
			return values;
		}
	}
}
