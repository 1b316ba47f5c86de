/*
 * Shows, one at a time, the words of a text that a Hunspell dictionary does not know, offers
 * suggestions, and lets the user replace or skip each word. Check stores the text and searches
 * from its start. Each button acts on the current match and then resumes the search after it.
 * TextCorrected is raised after every replacement, and CheckFinished once no unknown word remains.
 * The owner reads CheckedText on TextCorrected to copy the change back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using WeCantSpell.Hunspell;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
	/// <summary>
	/// Finds the words of a text that the dictionary lacks, one at a time, and lets the user change or ignore each.
	/// </summary>
	public class SpellChecking : UserControl
	{
		private const string DictionaryFile = "/usr/share/hunspell/en_US.dic";
		/// <summary>
		/// A word is a run of letters, optionally joined by apostrophes, so "don't" is checked as
		/// one word and digits and punctuation are skipped.
		/// </summary>
		private static readonly Regex WordPattern = new Regex(@"\p{L}+(?:'\p{L}+)*");
		/// <summary>
		/// Loaded from DictionaryFile on the first search and then shared by every instance.
		/// </summary>
		private static WordList mDictionary;

		private User mUser;
		private long langID = 1;
		private string mText = "";
		private Match mWord;
		/// <summary>
		/// Words chosen with Ignore All, matched exactly (case included) and kept across later
		/// calls to Check.
		/// </summary>
		private List<string> mIgnored = new List<string>();
		private Label lblWord = new Label();
		private TextBox textChangeTo = new TextBox();
		private ListBox listSuggestions = new ListBox();
		private Button btnChange = new Button(), btnIgnore = new Button(), btnIgnoreAll = new Button();

		/// <summary>CheckedText was changed by the user.</summary>
		public event EventHandler TextCorrected;
		/// <summary>The user's last choice left no unknown word in the text.</summary>
		public event EventHandler CheckFinished;

		public SpellChecking()
		{
			lblWord.SetBounds(8, 8, 300, 36);
			textChangeTo.SetBounds(8, 48, 200, 22);
			listSuggestions.SetBounds(8, 76, 200, 160);
			btnChange.SetBounds(216, 47, 100, 25);
			btnIgnore.SetBounds(216, 77, 100, 25);
			btnIgnoreAll.SetBounds(216, 107, 100, 25);
			listSuggestions.SelectedIndexChanged += (s, e) => { if (listSuggestions.SelectedItem != null) textChangeTo.Text = (string)listSuggestions.SelectedItem; };
			btnChange.Click += (s, e) => Change();
			btnIgnore.Click += (s, e) => Continue(mWord.Index + mWord.Length);
			btnIgnoreAll.Click += (s, e) => { mIgnored.Add(mWord.Value); Continue(mWord.Index + mWord.Length); };
			Controls.AddRange(new Control[] { lblWord, textChangeTo, listSuggestions, btnChange, btnIgnore, btnIgnoreAll });
			// Sets the button captions in the default language before any user is given.
			User = null;
			ShowWord(null);
		}

		public User User
		{
			get { return mUser; }
			set
			{
				mUser = value;
				// With no user, or with UserID 0, the texts come in language 1.
				langID = mUser != null && mUser.UserID != 0 ? mUser.Language : 1;
				btnChange.Text = LocalizationFunctions.GetLocalizedText(langID, "SpellChecking", "btnChange");
				btnIgnore.Text = LocalizationFunctions.GetLocalizedText(langID, "SpellChecking", "btnIgnore");
				btnIgnoreAll.Text = LocalizationFunctions.GetLocalizedText(langID, "SpellChecking", "btnIgnoreAll");
			}
		}

		public string CheckedText { get { return mText; } }

		/// <summary>Starts on a text; false when it has no unknown word.</summary>
		public bool Check(string text)
		{
			mText = text ?? "";
			// Check raises neither event; the caller learns the outcome from the return value.
			return Find(0);
		}

		public void ShowDone()
		{
			ShowWord(null);
			lblWord.Text = LocalizationFunctions.GetLocalizedText(langID, "SpellChecking", "Done");
		}

		private bool Find(int start)
		{
			if (mDictionary == null) mDictionary = WordList.CreateFromFiles(DictionaryFile);
			for (Match m = WordPattern.Match(mText, start); m.Success; m = m.NextMatch())
			{
				if (!mIgnored.Contains(m.Value) && !mDictionary.Check(m.Value))
				{
					ShowWord(m);
					return true;
				}
			}
			ShowWord(null);
			return false;
		}

		private void ShowWord(Match word)
		{
			mWord = word;
			lblWord.Text = word == null ? "" : LocalizationFunctions.GetLocalizedText(langID, "SpellChecking", "NotInDictionary") + " " + word.Value;
			textChangeTo.Text = word == null ? "" : word.Value;
			listSuggestions.Items.Clear();
			if (word != null)
				foreach (string suggestion in mDictionary.Suggest(word.Value)) listSuggestions.Items.Add(suggestion);
			btnChange.Enabled = btnIgnore.Enabled = btnIgnoreAll.Enabled = textChangeTo.Enabled = word != null;
		}

		private void Change()
		{
			mText = mText.Substring(0, mWord.Index) + textChangeTo.Text + mText.Substring(mWord.Index + mWord.Length);
			// The search resumes after the replacement, so the new text is not checked again; for
			// "teh cat" with "teh" at 0 changed to "the", it resumes at 0 + 3 = 3.
			int next = mWord.Index + textChangeTo.Text.Length;
			if (TextCorrected != null) TextCorrected(this, EventArgs.Empty);
			Continue(next);
		}

		private void Continue(int start)
		{
			// Raised only when the rest of the text, from start on, holds no unknown word.
			if (!Find(start) && CheckFinished != null) CheckFinished(this, EventArgs.Empty);
		}
	}
}
