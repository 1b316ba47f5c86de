using System;
using System.Drawing;
using System.Reflection;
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
	private static T Field<T>(frmDocumentEditor editor, string name)
	{
		return (T)typeof(frmDocumentEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
	}

	private static void Run(frmDocumentEditor editor, string command)
	{
		typeof(frmDocumentEditor).GetMethod("RunCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { Field<CommandBase>(editor, command) });
	}

	[Fact]
	public void BoldTextIsSavedToThePostsDocumentsAndReloaded()
	{
		User user = User.SignIn(Provider, "admin", "admin");
		Post post = NewPost(user, out Company company);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, null))
		{
			TextControl text = Field<TextControl>(editor, "textDocument");
			text.Text = "Hello world";
			text.Select(0, 5);
			Run(editor, "btncmdBold");
			editor.Document.Name = "Letter";
			Run(editor, "btncmdSaveDocument");
		}
		Documents documents = new Documents();
		documents.Load(user, post);
		Assert.Equal("Letter", Assert.Single(documents).Name);
		using (frmDocumentEditor editor = new frmDocumentEditor(user, post, documents[0]))
		{
			TextControl text = Field<TextControl>(editor, "textDocument");
			Assert.Equal("Hello world", text.Text.TrimEnd('\n'));
			text.Select(1, 1);
			Assert.True(text.SelectionFont.Bold);
			text.Select(7, 1);
			Assert.False(text.SelectionFont.Bold);
		}
	}

	[Fact]
	public void PaperSizeIsKeptWithTheDocumentAndPicksTheComboEntryOrCustom()
	{
		string a5, custom;
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, null))
		{
			UIComboBox combo = Field<UIComboBox>(editor, "uiComboPaperSize");
			combo.SelectedItem = combo.Items[2];
			a5 = Field<TextControl>(editor, "textDocument").DocumentRtf;
			Field<TextControl>(editor, "textDocument").PageSize = new Size(900, 1200);
			custom = Field<TextControl>(editor, "textDocument").DocumentRtf;
		}
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, new Document { Content = a5 }))
			Assert.Same(Field<UIComboBox>(editor, "uiComboPaperSize").Items[2], Field<UIComboBox>(editor, "uiComboPaperSize").SelectedItem);
		using (frmDocumentEditor editor = new frmDocumentEditor(null, null, new Document { Content = custom }))
			Assert.EndsWith("(900\" x 1200\")", Field<UIComboBox>(editor, "uiComboPaperSize").SelectedItem.Text);
	}
}
