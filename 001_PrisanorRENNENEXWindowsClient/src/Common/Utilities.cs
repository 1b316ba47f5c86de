/*
 * Turns an hours text such as "1:30" or "1.5" into decimal hours. A lone number is read in the
 * current culture, while "h:mm" uses invariant integers with minutes from 0 to 59.
 */
using System;
using System.Globalization;

namespace Prisanor.RENNENEX.Common
{
	public static class Utilities
	{
		/// <summary>"h:mm" (or a plain number of hours) as decimal hours; throws FormatException on bad input.</summary>
		public static decimal HoursMinutesStringToDecimal(string text)
		{
			string[] parts = (text ?? "").Trim().Split(':');
			if (parts.Length == 1) return decimal.Parse(parts[0], CultureInfo.CurrentCulture);
			if (parts.Length != 2) throw new FormatException(text);
			int minutes = int.Parse(parts[1], CultureInfo.InvariantCulture);
			if (minutes < 0 || minutes > 59) throw new FormatException(text);
			decimal hours = parts[0].Trim() == "" || parts[0].Trim() == "-" ? 0 : int.Parse(parts[0], CultureInfo.InvariantCulture);
			// The sign comes from the hours text and applies to the whole value, so "-1:15" gives
			// -(1 + 0.25) = -1.25 and "-0:30" gives -0.5.
			return (parts[0].Trim().StartsWith("-") ? -1 : 1) * (Math.Abs(hours) + minutes / 60m);
		}
	}
}
