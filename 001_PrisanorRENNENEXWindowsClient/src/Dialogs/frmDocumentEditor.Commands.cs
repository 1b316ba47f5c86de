/*
 * Runs the document editor's ribbon commands against the TextControl and keeps the Document, its
 * post and the page settings in step. RunCommand dispatches every command by name inside one
 * exception guard. Saving writes the control's RTF into the Document and raises Saved, and AskSave
 * guards both New and closing. The list and indent commands go through EditParagraphs, which
 * gathers one edit per paragraph and applies them from last to first. The margin boxes and unit
 * radios share mboolDontUpdate, so showing values never writes them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using NorvoZo;
using Prisanor.RENNENEX.Localization;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Controls;
using Prisanor.RENNENEX.WindowsClient.Views;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	public partial class frmDocumentEditor
	{
		/// <summary>
		/// Used until the constructor picks the user's or the settings' language.
		/// </summary>
		private long langID = 1;
		private User mUser;
		private Post mPost;
		private Document mDocument;
		private string title, readOnly;
		private bool mboolDontUpdate;
		private Size mCustomSizedOpened;

		/// <summary>Edits a document of the post; with doc null a new one.</summary>
		public frmDocumentEditor(User user, Post post, Document doc)
		{
			mUser = user;
			mPost = post;
			// A user whose UserID is 0 is handled like no user.
			if (user != null && user.UserID != 0) langID = user.Language;
			else if (Program.Settings != null) langID = Program.Settings.LanguageID;
			InitializeComponent();
			// Enabled only when the post has statistics; InsertGraph depends on this, because it
			// selects the first entry.
			btncmdInsertGraph.Enabled = post != null && ReportsView.PostStatistics(user, post).Count > 0;
			// A null doc opens a new, empty Document bound to the post.
			OpenDocument(doc ?? new Document { ParentPost = post });
			GetLocalizedText();
			ShowTitle();
			foreach (ContainerControlCommand c in new[] { containerMarginTop, containerMarginLeft, containerMarginRight, containerMarginBottom })
				c.Control.Controls[1].Text = c.Text;
			// Called after OpenDocument, so the boxes show the opened document's margins.
			ShowMargins();
			ActiveControl = textDocument;
		}

		public Document Document { get { return mDocument; } }

		/// <summary>Raised after the document is saved to the post's documents.</summary>
		public event EventHandler Saved;

		private void OpenDocument(Document doc)
		{
			mDocument = doc;
			// Empty content gives a blank Letter page with margins of 100 on every side, which is
			// 1 inch in the hundredths that ShowMargins uses.
			if (doc.Content.Length > 0) textDocument.DocumentRtf = doc.Content;
			else { textDocument.Clear(); textDocument.PageSize = TextControl.SizeOf(PageSizes.Letter); textDocument.PageMargins = new Margins(100, 100, 100, 100); textDocument.LineSpacing = 1f; }
			// Cleared after loading, so opening a document does not count as a change for AskSave.
			textDocument.Modified = false;
			ShowTitle();
		}

		private void ShowTitle()
		{
			// An unnamed document shows "?", for example "Title - ? (Post)".
			this.Text = this.title + " - " + (mDocument.Name.Length > 0 ? mDocument.Name : "?") + (mPost != null ? " (" + mPost.Title + ")" : "");
		}

		private string Localized(string key) { return LocalizationFunctions.GetLocalizedText(this.langID, "DocumentEditor", key); }

		private void ribbon1_CommandClick(object sender, CommandEventArgs e) { RunCommand(e.Command); }

		private void RunCommand(CommandBase command)
		{
			try
			{
				TextControl t = textDocument;
				switch (command.Name)
				{
					// A new document is opened only when AskSave does not cancel.
					case "btncmdNewDocument": case "cmdNewDocument": if (AskSave()) OpenDocument(new Document { ParentPost = mPost }); break;
					case "btncmdSaveDocument": case "cmdSaveDocument": SaveDocument(false); break;
					case "btncmdSaveDocumentAs": case "cmdSaveDocumentAs": SaveDocument(true); break;
					// A null name means Cancel; otherwise the rename marks the text as modified so
					// that it is saved later.
					case "btncmdDocumentProperties": string name = AskText(Localized("DocumentName"), mDocument.Name); if (name != null) { mDocument.Name = name; t.Modified = true; ShowTitle(); } break;
					case "btncmdPrint": case "cmdDocumentPrint":
						using (PrintDialog dialog = new PrintDialog { Document = t.CreatePrintDocument(), UseEXDialog = true })
							if (dialog.ShowDialog(this) == DialogResult.OK) dialog.Document.Print();
						break;
					case "btncmdWord": case "cmdSaveDocumentAsWord": string rtf = AskFile("Rich Text (*.rtf)|*.rtf"); if (rtf != null) File.WriteAllText(rtf, t.DocumentRtf); break;
					case "btncmdPDF": case "cmdSaveDocumentAsPDF": string pdf = AskFile("PDF (*.pdf)|*.pdf"); if (pdf != null) t.SaveAsPdf(pdf); break;
					case "cmdDocumentExit": Close(); break;
					case "btncmdCut": t.Cut(); break;
					case "btncmdCopy": t.Copy(); break;
					case "btncmdPaste": t.Paste(); break;
					case "btncmdUndo": t.Undo(); break;
					case "btncmdRedo": t.Redo(); break;
					case "btncmdBold": SetStyle(FontStyle.Bold, null); break;
					case "btncmdItalic": SetStyle(FontStyle.Italic, null); break;
					case "btncmdStrikeThrough": SetStyle(FontStyle.Strikeout, null); break;
					// The text box has no double underline: double gives the single one.
					case "btncmdUnderlineSingle": case "btncmdUnderlineDouble": SetStyle(FontStyle.Underline, true); break;
					case "btncmdUnderlineNone": SetStyle(FontStyle.Underline, false); break;
					// Justify has no mode of its own here and aligns left.
					case "btncmdAlignLeft": case "btncmdAlignJustify": t.SelectionAlignment = HorizontalAlignment.Left; break;
					case "btncmdAlignCenter": t.SelectionAlignment = HorizontalAlignment.Center; break;
					case "btncmdAlignRight": t.SelectionAlignment = HorizontalAlignment.Right; break;
					case "btncmdListBullet": ListParagraphs(@"^\u2022 ", (n, level) => "\u2022 "); break;
					case "btncmdListNumber": ListParagraphs(@"^\d+\. ", (n, level) => n + ". "); break;
					// Even tab levels are numbered and odd levels lettered; the letters wrap after
					// z, so n = 27 gives "a" again through (27 - 1) % 26 = 0.
					case "btncmdListMulti1a": ListParagraphs(@"^(\d+|[a-z])\. ", (n, level) => (level % 2 == 0 ? n.ToString() : ((char)('a' + (n - 1) % 26)).ToString()) + ". "); break;
					// Inserts one tab at the start of each selected paragraph; Tab Left removes
					// one leading tab where there is any.
					case "btncmdTabParaRight": EditParagraphs((p, n, level) => Tuple.Create(0, 0, "\t")); break;
					case "btncmdTabParaLeft": EditParagraphs((p, n, level) => Tuple.Create(0, level > 0 ? 1 : 0, "")); break;
					case "btncmdSpellCheck": SpellCheck(); break;
					// The form-feed character stands in the text as a page break.
					case "btncmdInsertPageBreak": t.SelectedText = "\f"; break;
					case "btncmdInsertTextBox": string box = AskText(this.btncmdInsertTextBox.Text, ""); if (box != null) t.SelectedText = "\n" + box + "\n"; break;
					case "btncmdInsertPicture": InsertPicture(); break;
					case "btncmdInsertGraph": InsertGraph(); break;
					// Width and height are swapped only when the orientation differs, but the
					// document is marked modified either way.
					case "btncmdPortrait": if (t.Landscape) t.PageSize = new Size(t.PageSize.Height, t.PageSize.Width); t.Modified = true; break;
					case "btncmdLandscape": if (!t.Landscape) t.PageSize = new Size(t.PageSize.Height, t.PageSize.Width); t.Modified = true; break;
					default:
						// The value follows the 11 characters of "LineSpacing", so
						// "LineSpacing1.5" gives 1.5; the invariant culture reads the dot the same
						// way in any locale.
						if (command.Name.StartsWith("LineSpacing")) { t.LineSpacing = float.Parse(command.Name.Substring(11), CultureInfo.InvariantCulture); t.Modified = true; }
						break;
				}
			}
			catch (Exception ex)
			{
				// An exception from any command is shown in the exception dialog instead of
				// leaving the handler.
				ExceptionDialog(ex);
			}
		}

		/// <summary>Saves to the post's documents; a new name is asked for Save As and for an unnamed document.</summary>
		private bool SaveDocument(bool saveAs)
		{
			if (saveAs || mDocument.Name.Length == 0)
			{
				string name = AskText(Localized("DocumentName"), mDocument.Name);
				// A null or empty name cancels, and the false result lets AskSave keep the editor
				// open.
				if (string.IsNullOrEmpty(name)) return false;
				// Save As on a document that is already stored starts a new Document, so the
				// stored one is left as it was; an unsaved one (ID 0) is reused.
				if (saveAs && mDocument.DocumentID != 0) mDocument = new Document { ParentPost = mPost };
				mDocument.Name = name;
			}
			mDocument.Content = textDocument.DocumentRtf;
			mDocument.Save(mUser);
			textDocument.Modified = false;
			ShowTitle();
			// Saved is raised only after Save returns, because an exception from Save skips the
			// rest.
			if (Saved != null) Saved(this, EventArgs.Empty);
			return true;
		}

		/// <summary>False when the user cancels; unsaved changes are saved if the user asks.</summary>
		private bool AskSave()
		{
			if (!textDocument.Modified) return true;
			DialogResult answer = MessageBox.Show(this, Localized("SaveChanges"), this.Text, MessageBoxButtons.YesNoCancel);
			// No discards the changes, Yes must also save, and Cancel or a cancelled save gives
			// false.
			return answer == DialogResult.No || (answer == DialogResult.Yes && SaveDocument(false));
		}

		private void frmDocumentEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!AskSave()) e.Cancel = true;
		}

		/// <summary>Sets a font style on the selection, or toggles it after the selection's first character when on is null.</summary>
		private void SetStyle(FontStyle style, bool? on)
		{
			TextControl t = textDocument;
			int start = t.SelectionStart, length = t.SelectionLength;
			// A null SelectionFont, as with a mixed selection, falls back to the control's font;
			// with on null, the first character decides whether to add or remove.
			Font first = t.SelectionFont ?? t.Font;
			bool add = on ?? !first.Style.HasFlag(style);
			// With no selection, only the typing font at the caret changes.
			if (length == 0) t.SelectionFont = new Font(first, add ? first.Style | style : first.Style & ~style);
			// Walks runs of equal font, so "ab" in one face and "cd" in another become two runs,
			// each keeping its own face and size while the style changes.
			for (int i = start, j; i < start + length; i = j)
			{
				t.Select(i, 1);
				Font f = t.SelectionFont ?? t.Font;
				for (j = i + 1; j < start + length; j++) { t.Select(j, 1); if (!f.Equals(t.SelectionFont)) break; }
				t.Select(i, j - i);
				t.SelectionFont = new Font(f, add ? f.Style | style : f.Style & ~style);
			}
			// Restores the user's selection after the per-run selections.
			t.Select(start, length);
		}

		/// <summary>Edits the start of each paragraph in the selection: edit(paragraph, ordinal, leading tabs) gives offset, length to remove and text to insert.</summary>
		private void EditParagraphs(Func<string, int, int, Tuple<int, int, string>> edit)
		{
			TextControl t = textDocument;
			string text = t.Text;
			// start moves back to the beginning of the paragraph holding the selection start; end
			// is the selection end.
			int start = t.SelectionStart == 0 ? 0 : text.LastIndexOf('\n', t.SelectionStart - 1) + 1, end = t.SelectionStart + t.SelectionLength;
			List<Tuple<int, int, string>> edits = new List<Tuple<int, int, string>>();
			// Visits every paragraph that starts before end, and always at least one (n == 0), so
			// a bare caret still edits its own paragraph.
			for (int p = start, n = 0; p >= 0 && (p < end || n == 0) && p <= text.Length; n++)
			{
				int stop = text.IndexOf('\n', p);
				string para = stop < 0 ? text.Substring(p) : text.Substring(p, stop - p);
				// The level passed to edit is the number of leading tabs.
				Tuple<int, int, string> change = edit(para, n, para.Length - para.TrimStart('\t').Length);
				// The edit's offset is made absolute, and a null result leaves the paragraph
				// unchanged.
				if (change != null) edits.Add(Tuple.Create(p + change.Item1, change.Item2, change.Item3));
				p = stop < 0 ? -1 : stop + 1;
			}
			// Applying from last to first keeps the earlier offsets valid; end moves by each net
			// change so that the final selection still covers the edited paragraphs.
			for (int i = edits.Count - 1; i >= 0; i--)
			{
				t.Select(edits[i].Item1, edits[i].Item2);
				t.SelectedText = edits[i].Item3;
				end += edits[i].Item3.Length - edits[i].Item2;
			}
			t.Select(start, Math.Max(0, end - start));
		}

		/// <summary>Marks the selected paragraphs as a list, or removes the marks when all have this list's mark; numbers count per level of leading tabs.</summary>
		private void ListParagraphs(string mark, Func<int, int, string> make)
		{
			Regex own = new Regex(mark), any = new Regex(@"^(\u2022 |\d+\. |[a-z]\. )");
			bool remove = true;
			// This first pass only reads: remove stays true only when every paragraph already has
			// this list's mark after its tabs.
			EditParagraphs((para, n, level) => { remove &= own.IsMatch(para.Substring(level)); return null; });
			// Levels deeper than 31 share the last counter.
			int[] counters = new int[32];
			EditParagraphs((para, n, level) =>
			{
				level = Math.Min(level, 31);
				counters[level]++;
				// Deeper counters restart, so a list goes 1, a, b, 2, a.
				for (int k = level + 1; k < 32; k++) counters[k] = 0;
				// Any existing mark after the tabs, of any list kind, is replaced by the new mark,
				// or by nothing when removing.
				return Tuple.Create(level, any.Match(para.Substring(level)).Length, remove ? "" : make(counters[level], level));
			});
		}

		private void SpellCheck()
		{
			using (Form form = new Form { Text = this.btncmdSpellCheck.Text, ClientSize = new Size(330, 250), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
			{
				SpellChecking checker = new SpellChecking { Dock = DockStyle.Fill, User = mUser };
				form.Controls.Add(checker);
				checker.TextCorrected += (s, e) => ReplaceChanged(checker.CheckedText);
				checker.CheckFinished += (s, e) => checker.ShowDone();
				// A false result means there is nothing to correct, so done is shown at once.
				if (!checker.Check(textDocument.Text)) checker.ShowDone();
				form.ShowDialog(this);
			}
		}

		/// <summary>Puts a corrected text in, replacing only the part between the common start and end so the formatting stays.</summary>
		private void ReplaceChanged(string text)
		{
			string old = textDocument.Text;
			int head = 0, tail = 0;
			while (head < old.Length && head < text.Length && old[head] == text[head]) head++;
			while (tail < old.Length - head && tail < text.Length - head && old[old.Length - 1 - tail] == text[text.Length - 1 - tail]) tail++;
			textDocument.Select(head, old.Length - head - tail);
			textDocument.SelectedText = text.Substring(head, text.Length - head - tail);
		}

		private void InsertPicture()
		{
			using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Pictures|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK) return;
				using (Image image = Image.FromFile(dialog.FileName)) InsertPicture(image);
			}
		}

		/// <summary>Puts the picture in at the selection, as PNG in the RTF handed to the text box (Mono's keeps a picture as one character).</summary>
		private void InsertPicture(Image image)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				// The PNG bytes go into the \pict group as hex; the goal sizes are in twips (1440
				// per inch), so 300 px at 96 dpi gives 4500.
				image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				textDocument.SelectedRtf = string.Format("{{\\rtf1{{\\pict\\pngblip\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3} {4}}}}}", image.Width, image.Height,
					(int)(image.Width * 1440 / image.HorizontalResolution), (int)(image.Height * 1440 / image.VerticalResolution), BitConverter.ToString(ms.ToArray()).Replace("-", ""));
				textDocument.Modified = true;
			}
		}

		/// <summary>Offers the post's statistics and puts the chosen one's graph in as a picture, loaded and drawn as its tile draws it for Save to JPG.</summary>
		private void InsertGraph()
		{
			ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
			box.Items.AddRange(ReportsView.PostStatistics(mUser, mPost).ToArray());
			box.SelectedIndex = 0;
			// Cancel gives default(Statistic), which is null.
			Statistic statistic = Ask(this.btncmdInsertGraph.Text, box, () => (Statistic)box.SelectedItem);
			if (statistic == null) return;
			using (Graph graph = new Graph(statistic) { User = mUser })
			{
				// The data is loaded before RenderPicture draws it.
				graph.LoadGraphData();
				using (Bitmap picture = graph.RenderPicture())
				{
					// Mono gives a new bitmap no resolution (0 dpi), which the picture's size in the RTF is divided by; the graph is drawn at 96.
					picture.SetResolution(96, 96);
					InsertPicture(picture);
				}
			}
		}

		private void uiColor_Click(object sender, EventArgs e)
		{
			try
			{
				// One handler serves both colour buttons; each shows the chosen colour in its
				// ForeColor or its BackColor.
				bool fore = sender == uiColorFore;
				using (ColorDialog dialog = new ColorDialog { Color = fore ? uiColorFore.ForeColor : uiColorBack.BackColor })
				{
					if (dialog.ShowDialog(this) != DialogResult.OK) return;
					if (fore) textDocument.SelectionColor = uiColorFore.ForeColor = dialog.Color;
					else textDocument.SelectionBackColor = uiColorBack.BackColor = dialog.Color;
				}
			}
			catch (Exception ex)
			{
				ExceptionDialog(ex);
			}
			finally
			{
				// Focus goes back to the text even after Cancel or an error.
				textDocument.Focus();
			}
		}

		private void uiComboPaperSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while values are being shown, or when nothing is selected.
			if (mboolDontUpdate || uiComboPaperSize.SelectedItem == null) return;
			PageSizes size = (PageSizes)uiComboPaperSize.SelectedItem.Value;
			// Custom keeps the custom size remembered at opening, if any, and otherwise the
			// current size.
			Size page = size == PageSizes.Custom ? (mCustomSizedOpened.IsEmpty ? textDocument.PageSize : mCustomSizedOpened) : TextControl.SizeOf(size);
			// The new size is turned to match the current orientation: a portrait-shaped size in
			// landscape has its width and height swapped.
			textDocument.PageSize = textDocument.Landscape == page.Width > page.Height ? page : new Size(page.Height, page.Width);
			textDocument.Modified = true;
		}

		private NumericUpDown[] MarginBoxes
		{
			// The order Top, Left, Right, Bottom matches the arrays in ShowMargins and
			// margin_ValueChanged.
			get { return new[] { containerMarginTop, containerMarginLeft, containerMarginRight, containerMarginBottom }.Select(c => (NumericUpDown)c.Control.Controls[0]).ToArray(); }
		}

		/// <summary>Shows the margins in inches or millimetres.</summary>
		private void ShowMargins()
		{
			Margins m = textDocument.PageMargins;
			// Margins are in hundredths of an inch, so unit is 100 per inch or about 3.937 per mm;
			// a margin of 100 shows as 1.00 in or 25.4 mm.
			decimal unit = uiRadioInches.Checked ? 100m : 100m / 25.4m;
			mboolDontUpdate = true;
			int i = 0;
			foreach (NumericUpDown box in MarginBoxes)
			{
				// The decimal places are set before Value, so the rounding fits the box.
				box.DecimalPlaces = uiRadioInches.Checked ? 2 : 1;
				box.Value = Math.Round(new[] { m.Top, m.Left, m.Right, m.Bottom }[i++] / unit, box.DecimalPlaces);
			}
			mboolDontUpdate = false;
		}

		/// <summary>Each unit's radio sits in its own ribbon host, so choosing one unchecks the other here.</summary>
		private void uiRadioUnits_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked) return;
			(sender == uiRadioInches ? uiRadioMM : uiRadioInches).Checked = false;
			ShowMargins();
		}

		private void margin_ValueChanged(object sender, EventArgs e)
		{
			if (mboolDontUpdate) return;
			decimal unit = uiRadioInches.Checked ? 100m : 100m / 25.4m;
			int[] v = MarginBoxes.Select(b => (int)Math.Round(b.Value * unit)).ToArray();
			// Margins takes left, right, top, bottom, while v is Top, Left, Right, Bottom; a box
			// showing 1.00 in becomes 100.
			textDocument.PageMargins = new Margins(v[1], v[2], v[0], v[3]);
			textDocument.Modified = true;
		}

		private string AskText(string caption, string text)
		{
			TextBox box = new TextBox { Text = text };
			// Returns the trimmed text on OK and null on Cancel.
			return Ask(caption, box, () => box.Text.Trim());
		}

		/// <summary>Shows the box in a small dialog with OK and Cancel: the answer read from it on OK, else the default.</summary>
		private T Ask<T>(string caption, Control box, Func<T> answer)
		{
			using (Form form = new Form { Text = caption, ClientSize = new Size(320, 70), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
			{
				box.Bounds = new Rectangle(8, 8, 304, 22);
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(156, 38, 75, 25) };
				Button cancel = new Button { Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Cancel"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(237, 38, 75, 25) };
				form.Controls.AddRange(new Control[] { box, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				// The answer is read before the using block disposes the form.
				return form.ShowDialog(this) == DialogResult.OK ? answer() : default(T);
			}
		}

		private string AskFile(string filter)
		{
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = filter, FileName = mDocument.Name })
				return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
		}
	}
}
