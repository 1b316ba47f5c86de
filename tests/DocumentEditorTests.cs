/*
 * Tests the rich-text document editor. Bold text and colours from the colour dialog must survive a
 * save to the post's documents and a reload. Repeated colour choices at a bare caret must raise no
 * errors. The paper size must be written into the document's RTF and restored into the paper size
 * combo. Each round trip saves in one editor, loads the post's Documents and opens a second editor
 * on what was stored. Run fires an editor command through RunCommand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using NorvoZo;
using Prisanor.RENNENEX.DataAccess;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Xunit;
using static App;

public class DocumentEditorTests
{
	private static void Run(frmDocumentEditor editor, string command)
	{
		// Looks up the editor's command by field name and passes it to RunCommand.
		Call(editor, "RunCommand", Get<CommandBase>(editor, command));
	}

	[Fact]
	public void BoldTextIsSavedToThePostsDocumentsAndReloaded()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, null))
		{
			TextControl text = Get<TextControl>(editor, "textDocument");
			text.Text = "Hello world";
			// Selects "Hello", characters 0 to 4, so only that word is made bold.
			text.Select(0, 5);
			Run(editor, "btncmdBold");
			editor.Document.Name = "Letter";
			Run(editor, "btncmdSaveDocument");
		}
		Documents documents = new Documents();
		documents.Load(user, post);
		// The post has exactly one document, with the name set before the save.
		Assert.Equal("Letter", Assert.Single(documents).Name);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, documents[0]))
		{
			TextControl text = Get<TextControl>(editor, "textDocument");
			// Trailing newlines are trimmed before the stored text is compared.
			Assert.Equal("Hello world", text.Text.TrimEnd('\n'));
			// Character 1 is the e of Hello, inside the bold run; character 7 is the o of world,
			// outside it.
			text.Select(1, 1);
			Assert.True(text.SelectionFont.Bold);
			text.Select(7, 1);
			Assert.False(text.SelectionFont.Bold);
		}
	}

	[Fact]
	public void TwoColourChoicesAtAClickKeepTheEditorRunningAndTheSavedTextHoldsTheColour()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, null))
		{
			editor.Show();
			TextControl text = Get<TextControl>(editor, "textDocument");
			text.Text = "Hello world";
			// Lets the shown editor process pending messages, so the text is laid out before
			// character positions are taken for clicks.
			Application.DoEvents();
			bool failed = false;
			// A click with nothing selected (later than a double click would come), then the colour dialog answered with the colour it offers
			// (the button's); an error dialog fails the test.
			Action<Point> click = at =>
			{
				// Waiting longer than the double-click time stops two clicks at one point from
				// counting as a double click. 0x201 and 0x202 are the left button down and up
				// messages; the 1 marks the left button as held.
				System.Threading.Thread.Sleep(SystemInformation.DoubleClickTime + 1);
				Send(text, 0x201, 1, at);
				Send(text, 0x202, 0, at);
				Assert.Equal(0, text.SelectionLength);
			};
			Action<Color> colour = c =>
			{
				// Setting the button's colour first makes it the colour the dialog offers, so
				// answering OK picks it. failed collects any error dialog across all calls.
				Get<UIButton>(editor, "uiColorFore").ForeColor = c;
				failed |= ShowsError(() => Answer<Form>(dialog => dialog.DialogResult = DialogResult.OK, Get<UIButton>(editor, "uiColorFore").PerformClick));
			};
			// Twice on the left half of "world"'s first letter.
			Point before = text.GetPositionFromCharIndex(6) + new Size(1, 4);
			for (int i = 0; i < 2; i++)
			{
				click(before);
				// The click leaves the caret at index 6, the start of world, with nothing
				// selected.
				Assert.Equal(6, text.SelectionStart);
				colour(Color.Red);
			}
			Assert.False(failed);
			// Typing at the caret gives "Hello big world". "big" takes red at indexes 6 to 8, as
			// checked after the reload.
			foreach (char c in "big ") Send(text, 0x102, c, Point.Empty);
			// At the line's end each typed character takes the colour, not the last one alone.
			Point end = new Point(text.ClientSize.Width - 4, before.Y);
			click(end);
			colour(Color.Blue);
			// "xyz" lands at indexes 15 to 17 of "Hello big worldxyz", and all three are checked
			// blue after the reload.
			foreach (char c in "xyz") Send(text, 0x102, c, Point.Empty);
			editor.Document.Name = "Colours";
			// This save is what the reload checks; everything after it is edited but never saved.
			Run(editor, "btncmdSaveDocument");
			// Colours at three carets, the last at the line's end twice; then the whole line deleted and the text box painted.
			foreach (Point at in new[] { text.GetPositionFromCharIndex(2) + new Size(1, 4), text.GetPositionFromCharIndex(12) + new Size(1, 4), end, end })
			{
				click(at);
				colour(Color.Blue);
				colour(Color.Green);
			}
			text.SelectAll();
			// 0x100 is the key-down message; Delete with everything selected empties the text.
			Send(text, 0x100, (int)Keys.Delete, Point.Empty);
			// An error in the paint would otherwise open Mono's own error dialog.
			System.Threading.ThreadExceptionEventHandler paintError = (s, e) => failed = true;
			Application.ThreadException += paintError;
			text.Refresh();
			Application.ThreadException -= paintError;
			Assert.False(failed);
			Assert.Equal("", text.Text);
			// The reload below expects the text saved earlier, not this emptied text.
			text.Modified = false;
		}
		Documents documents = new Documents();
		documents.Load(user, post);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, Assert.Single(documents)))
		{
			TextControl text = Get<TextControl>(editor, "textDocument");
			Assert.Equal("Hello big worldxyz", text.Text.TrimEnd('\n'));
			text.Select(6, 3);
			// Colours are compared by ARGB, since Color equality also compares names: "big" red,
			// "world" black, "xyz" blue.
			Assert.Equal(Color.Red.ToArgb(), text.SelectionColor.ToArgb());
			text.Select(10, 5);
			Assert.Equal(Color.Black.ToArgb(), text.SelectionColor.ToArgb());
			text.Select(15, 3);
			Assert.Equal(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
		}
	}

	[Fact]
	public void PaperSizeIsKeptWithTheDocumentAndPicksTheComboEntryOrCustom()
	{
		string a5, custom;
		// No user, post or document: only the paper size is tested, without the database.
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, null))
		{
			UIComboBox combo = Get<UIComboBox>(editor, "uiComboPaperSize");
			// Choosing combo item 2 must write that size into the RTF taken next.
			combo.SelectedItem = combo.Items[2];
			a5 = Get<TextControl>(editor, "textDocument").DocumentRtf;
			// 900 by 1200 is in hundredths of an inch, as the expected 9" x 12" label shows.
			Get<TextControl>(editor, "textDocument").PageSize = new Size(900, 1200);
			custom = Get<TextControl>(editor, "textDocument").DocumentRtf;
		}
		// Reopening with the first RTF must select the very same item 2 object.
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, new Document { Content = a5 }))
			Assert.Same(Get<UIComboBox>(editor, "uiComboPaperSize").Items[2], Get<UIComboBox>(editor, "uiComboPaperSize").SelectedItem);
		// The custom RTF selects an entry whose text ends with the size in inches.
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, new Document { Content = custom }))
			Assert.EndsWith("(9\" x 12\")", Get<UIComboBox>(editor, "uiComboPaperSize").SelectedItem.Text);
	}
}
