/*
 * Checks GetLocalizedText, looked up by language number, section and key. Language 1 gives English
 * captions and format strings, a missing key comes back as the key itself, and an unknown language
 * number falls back to English.
 */
using System.Linq;
using Prisanor.RENNENEX.Localization;
using Xunit;

public class LocalizationTests
{
	[Fact]
	public void LanguageFileGivesEnglishTexts()
	{
		Assert.Equal("Sign In", LocalizationFunctions.GetLocalizedText(1, "frmMain", "btncmdSignIn"));
		// PageOfTotal takes the page number as {0} and the total as {1}.
		Assert.Equal("Page 3 of 7", string.Format(LocalizationFunctions.GetLocalizedText(1, "Common", "PageOfTotal"), 3, 7));
		// UIBPTargets strips a section prefix of two characters plus a space.
		Assert.All(Enumerable.Range(1, 26), n => Assert.Equal(2, LocalizationFunctions.GetLocalizedText(1, "Common", "LetterSort." + n).Length));
	}

	[Fact]
	public void MissingKeyGivesKeyAndUnknownLanguageEnglish()
	{
		Assert.Equal("NoSuchKey", LocalizationFunctions.GetLocalizedText(1, "frmMain", "NoSuchKey"));
		Assert.Equal("Sign In", LocalizationFunctions.GetLocalizedText(99, "frmMain", "btncmdSignIn"));
	}
}
