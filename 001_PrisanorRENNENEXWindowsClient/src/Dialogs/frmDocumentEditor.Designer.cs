using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
	partial class frmDocumentEditor
	{
		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.Common.VisualStyleManager visualStyleManager1;
		private Ribbon ribbon1;
		private NorvoZo.TextControl textDocument;
		private RibbonTab rtabHome, rtabInsert, rtabLayout;
		private RibbonGroup rGroupDocument, rGroupClipboard, rGroupFont, rGroupParagraph, rGroupSpellCheck, rGroupInsertDocItems, rGroupImage, rGroupOrientation, rgroupMeasurement, rGroupMargins;
		private ButtonCommand btncmdNewDocument, btncmdSaveDocument, btncmdSaveDocumentAs, btncmdDocumentProperties, btncmdPrint, btncmdWord, btncmdPDF,
			btncmdCut, btncmdCopy, btncmdPaste, btncmdUndo, btncmdRedo, btncmdBold, btncmdItalic, btncmdUnderlineSingle, btncmdUnderlineDouble, btncmdUnderlineNone, btncmdStrikeThrough,
			btncmdAlignLeft, btncmdAlignCenter, btncmdAlignRight, btncmdAlignJustify, btncmdListBullet, btncmdListNumber, btncmdListMulti1a, btncmdTabParaLeft, btncmdTabParaRight,
			btncmdSpellCheck, btncmdInsertTextBox, btncmdInsertPageBreak, btncmdInsertPicture, btncmdInsertGraph, btncmdPortrait, btncmdLandscape,
			cmdNewDocument, cmdSaveDocument, cmdSaveDocumentAs, cmdSaveDocumentAsPDF, cmdSaveDocumentAsWord, cmdDocumentPrint, cmdDocumentExit;
		private DropDownCommand btncmdUnderline, btncmdParaLineSpacing;
		private ContainerControlCommand containerColorFore, containerColorBack, containerPaperSize, containerInches, containerMM, containerMarginTop, containerMarginLeft, containerMarginRight, containerMarginBottom;
		private Janus.Windows.EditControls.UIButton uiColorFore, uiColorBack;
		private Janus.Windows.EditControls.UIComboBox uiComboPaperSize;
		private Janus.Windows.EditControls.UIRadioButton uiRadioInches, uiRadioMM;
		private MenuStrip menuStrip1;
		private Panel panelPage;
		private ContextMenuStrip contextMenu1;
		private ToolStripMenuItem menuCut, menuCopy, menuPaste, menuUndo, menuRedo, menuPrint, menuDocumentProperties, menuImageProperties,
			menuFile, menuNewDocument, menuFileSave, menuFileSaveAs, menuFileSaveAsPDF, menuFileSaveAsWord, menuFilePrint, menuFileExit;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		private T Command<T>(string name, string text) where T : CommandBase, new()
		{
			return new T { Key = name, Name = name, Text = text };
		}

		private RibbonGroup Group(string name, params CommandBase[] commands)
		{
			RibbonGroup group = new RibbonGroup { Key = name, Name = name, Text = name };
			group.Commands.AddRange(commands);
			return group;
		}

		private ContainerControlCommand HostCommand(string name, Control control, int width)
		{
			return new ContainerControlCommand { Key = name, Name = name, Control = control, ControlWidth = width };
		}

		/// <summary>A margin box: a caption and an up-down in the page's units.</summary>
		private ContainerControlCommand MarginBox(string name)
		{
			Panel panel = new Panel { Height = 22 };
			panel.Controls.Add(new NumericUpDown { Dock = DockStyle.Fill, DecimalPlaces = 2, Increment = 0.1m, Maximum = 500 });
			panel.Controls.Add(new Label { Dock = DockStyle.Left, Width = 50, TextAlign = ContentAlignment.MiddleLeft });
			((NumericUpDown)panel.Controls[0]).ValueChanged += this.margin_ValueChanged;
			return HostCommand(name, panel, 120);
		}

		private ToolStripMenuItem MenuEntry(string name, CommandBase command, Keys keys = Keys.None)
		{
			ToolStripMenuItem item = new ToolStripMenuItem { Name = name, Tag = command, ShortcutKeys = keys };
			if (command != null) item.Click += (s, e) => this.RunCommand((CommandBase)((ToolStripItem)s).Tag);
			return item;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.visualStyleManager1 = new Janus.Windows.Common.VisualStyleManager(this.components);
			this.visualStyleManager1.ColorSchemes.Add(new Janus.Windows.Common.JanusColorScheme { Name = "Office2007", VisualStyle = Janus.Windows.Common.VisualStyle.Office2007, Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue });
			this.visualStyleManager1.DefaultColorScheme = "Office2007";
			this.textDocument = new NorvoZo.TextControl { Name = "textDocument", Font = new Font("DejaVu Sans", 11f) };
			this.panelPage = new Panel { Dock = DockStyle.Fill, BackColor = Color.DarkGray };
			this.panelPage.Controls.Add(this.textDocument);
			this.panelPage.Layout += (s, e) => this.textDocument.SetBounds(Math.Max(0, (this.panelPage.ClientSize.Width - this.textDocument.Width) / 2), 0, 0, this.panelPage.ClientSize.Height, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Height);
			this.textDocument.SizeChanged += (s, e) => this.panelPage.PerformLayout();
			this.ribbon1 = new Ribbon { Name = "ribbon1", ItemRows = 3 };

			this.btncmdNewDocument = Command<ButtonCommand>("btncmdNewDocument", "New");
			this.btncmdSaveDocument = Command<ButtonCommand>("btncmdSaveDocument", "Save");
			this.btncmdSaveDocumentAs = Command<ButtonCommand>("btncmdSaveDocumentAs", "Save As");
			this.btncmdDocumentProperties = Command<ButtonCommand>("btncmdDocumentProperties", "Properties");
			this.btncmdPrint = Command<ButtonCommand>("btncmdPrint", "Print");
			this.btncmdWord = Command<ButtonCommand>("btncmdWord", "Word");
			this.btncmdPDF = Command<ButtonCommand>("btncmdPDF", "PDF");
			this.btncmdCut = Command<ButtonCommand>("btncmdCut", "Cut");
			this.btncmdCopy = Command<ButtonCommand>("btncmdCopy", "Copy");
			this.btncmdPaste = Command<ButtonCommand>("btncmdPaste", "Paste");
			this.btncmdUndo = Command<ButtonCommand>("btncmdUndo", "Undo");
			this.btncmdRedo = Command<ButtonCommand>("btncmdRedo", "Redo");
			this.btncmdBold = Command<ButtonCommand>("btncmdBold", "B");
			this.btncmdItalic = Command<ButtonCommand>("btncmdItalic", "I");
			this.btncmdUnderline = Command<DropDownCommand>("btncmdUnderline", "U");
			this.btncmdUnderlineSingle = Command<ButtonCommand>("btncmdUnderlineSingle", "Single");
			this.btncmdUnderlineDouble = Command<ButtonCommand>("btncmdUnderlineDouble", "Double");
			this.btncmdUnderlineNone = Command<ButtonCommand>("btncmdUnderlineNone", "None");
			this.btncmdUnderline.Commands.AddRange(new CommandBase[] { this.btncmdUnderlineSingle, this.btncmdUnderlineDouble, this.btncmdUnderlineNone });
			this.btncmdStrikeThrough = Command<ButtonCommand>("btncmdStrikeThrough", "abc");
			this.uiColorFore = new Janus.Windows.EditControls.UIButton { Name = "uiColorFore", Text = "A", ForeColor = Color.Red };
			this.uiColorBack = new Janus.Windows.EditControls.UIButton { Name = "uiColorBack", Text = "ab", BackColor = Color.Yellow };
			this.uiColorFore.Click += this.uiColor_Click;
			this.uiColorBack.Click += this.uiColor_Click;
			this.containerColorFore = HostCommand("containerColorFore", this.uiColorFore, 30);
			this.containerColorBack = HostCommand("containerColorBack", this.uiColorBack, 30);
			this.btncmdAlignLeft = Command<ButtonCommand>("btncmdAlignLeft", "Left");
			this.btncmdAlignCenter = Command<ButtonCommand>("btncmdAlignCenter", "Center");
			this.btncmdAlignRight = Command<ButtonCommand>("btncmdAlignRight", "Right");
			this.btncmdAlignJustify = Command<ButtonCommand>("btncmdAlignJustify", "Justify");
			this.btncmdListBullet = Command<ButtonCommand>("btncmdListBullet", "\u2022 List");
			this.btncmdListNumber = Command<ButtonCommand>("btncmdListNumber", "1. List");
			this.btncmdListMulti1a = Command<ButtonCommand>("btncmdListMulti1a", "1.a. List");
			this.btncmdParaLineSpacing = Command<DropDownCommand>("btncmdParaLineSpacing", "Spacing");
			foreach (string spacing in new[] { "1.0", "1.15", "1.5", "2.0" })
				this.btncmdParaLineSpacing.Commands.Add(Command<ButtonCommand>("LineSpacing" + spacing, spacing));
			this.btncmdTabParaLeft = Command<ButtonCommand>("btncmdTabParaLeft", "\u2190 Indent");
			this.btncmdTabParaRight = Command<ButtonCommand>("btncmdTabParaRight", "Indent \u2192");
			this.btncmdSpellCheck = Command<ButtonCommand>("btncmdSpellCheck", "Spelling");
			this.btncmdInsertTextBox = Command<ButtonCommand>("btncmdInsertTextBox", "Text Box");
			this.btncmdInsertPageBreak = Command<ButtonCommand>("btncmdInsertPageBreak", "Page Break");
			this.btncmdInsertPicture = Command<ButtonCommand>("btncmdInsertPicture", "Picture");
			this.btncmdInsertGraph = Command<ButtonCommand>("btncmdInsertGraph", "Graph");
			this.btncmdPortrait = Command<ButtonCommand>("btncmdPortrait", "Portrait");
			this.btncmdLandscape = Command<ButtonCommand>("btncmdLandscape", "Landscape");
			this.uiComboPaperSize = new Janus.Windows.EditControls.UIComboBox { Name = "uiComboPaperSize", ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList };
			this.uiComboPaperSize.SelectedIndexChanged += this.uiComboPaperSize_SelectedIndexChanged;
			this.containerPaperSize = HostCommand("containerPaperSize", this.uiComboPaperSize, 170);
			this.uiRadioInches = new Janus.Windows.EditControls.UIRadioButton { Name = "uiRadioInches", Checked = true };
			this.uiRadioMM = new Janus.Windows.EditControls.UIRadioButton { Name = "uiRadioMM" };
			this.uiRadioInches.CheckedChanged += this.uiRadioUnits_CheckedChanged;
			this.uiRadioMM.CheckedChanged += this.uiRadioUnits_CheckedChanged;
			this.containerInches = HostCommand("containerInches", this.uiRadioInches, 90);
			this.containerMM = HostCommand("containerMM", this.uiRadioMM, 90);
			this.containerMarginTop = MarginBox("containerMarginTop");
			this.containerMarginLeft = MarginBox("containerMarginLeft");
			this.containerMarginRight = MarginBox("containerMarginRight");
			this.containerMarginBottom = MarginBox("containerMarginBottom");

			this.rGroupDocument = Group("rGroupDocument", this.btncmdNewDocument, this.btncmdSaveDocument, this.btncmdSaveDocumentAs, this.btncmdDocumentProperties, this.btncmdPrint, this.btncmdWord, this.btncmdPDF);
			this.rGroupClipboard = Group("rGroupClipboard", this.btncmdCut, this.btncmdCopy, this.btncmdPaste, this.btncmdUndo, this.btncmdRedo);
			this.rGroupFont = Group("rGroupFont", this.btncmdBold, this.btncmdItalic, this.btncmdUnderline, this.btncmdStrikeThrough, this.containerColorFore, this.containerColorBack);
			this.rGroupParagraph = Group("rGroupParagraph", this.btncmdAlignLeft, this.btncmdAlignCenter, this.btncmdAlignRight, this.btncmdAlignJustify, this.btncmdListBullet, this.btncmdListNumber,
				this.btncmdListMulti1a, this.btncmdParaLineSpacing, this.btncmdTabParaLeft, this.btncmdTabParaRight);
			this.rGroupSpellCheck = Group("rGroupSpellCheck", this.btncmdSpellCheck);
			this.rGroupInsertDocItems = Group("rGroupInsertDocItems", this.btncmdInsertTextBox, this.btncmdInsertPageBreak);
			this.rGroupImage = Group("rGroupImage", this.btncmdInsertPicture, this.btncmdInsertGraph);
			this.rGroupOrientation = Group("rGroupOrientation", this.btncmdPortrait, this.btncmdLandscape, this.containerPaperSize);
			this.rgroupMeasurement = Group("rgroupMeasurement", this.containerInches, this.containerMM);
			this.rGroupMargins = Group("rGroupMargins", this.containerMarginTop, this.containerMarginLeft, this.containerMarginRight, this.containerMarginBottom);
			this.rtabHome = new RibbonTab { Key = "rtabHome", Name = "rtabHome" };
			this.rtabHome.Groups.AddRange(new[] { this.rGroupDocument, this.rGroupClipboard, this.rGroupFont, this.rGroupParagraph, this.rGroupSpellCheck });
			this.rtabInsert = new RibbonTab { Key = "rtabInsert", Name = "rtabInsert" };
			this.rtabInsert.Groups.AddRange(new[] { this.rGroupInsertDocItems, this.rGroupImage });
			this.rtabLayout = new RibbonTab { Key = "rtabLayout", Name = "rtabLayout" };
			this.rtabLayout.Groups.AddRange(new[] { this.rGroupOrientation, this.rgroupMeasurement, this.rGroupMargins });
			this.ribbon1.Tabs.AddRange(new[] { this.rtabHome, this.rtabInsert, this.rtabLayout });
			this.cmdNewDocument = Command<ButtonCommand>("cmdNewDocument", "New");
			this.cmdSaveDocument = Command<ButtonCommand>("cmdSaveDocument", "Save");
			this.cmdSaveDocumentAs = Command<ButtonCommand>("cmdSaveDocumentAs", "Save As");
			this.cmdSaveDocumentAsPDF = Command<ButtonCommand>("cmdSaveDocumentAsPDF", "PDF");
			this.cmdSaveDocumentAsWord = Command<ButtonCommand>("cmdSaveDocumentAsWord", "Word");
			this.cmdDocumentPrint = Command<ButtonCommand>("cmdDocumentPrint", "Print");
			this.cmdDocumentExit = Command<ButtonCommand>("cmdDocumentExit", "Exit");
			this.ribbon1.ControlBoxMenu.LeftCommands.AddRange(new CommandBase[] { this.cmdNewDocument, this.cmdSaveDocument, this.cmdSaveDocumentAs, this.cmdSaveDocumentAsPDF, this.cmdSaveDocumentAsWord, this.cmdDocumentPrint });
			this.ribbon1.ControlBoxMenu.BottomCommands.Add(this.cmdDocumentExit);
			this.ribbon1.CommandClick += this.ribbon1_CommandClick;

			this.menuCut = MenuEntry("menuCut", this.btncmdCut);
			this.menuCopy = MenuEntry("menuCopy", this.btncmdCopy);
			this.menuPaste = MenuEntry("menuPaste", this.btncmdPaste);
			this.menuUndo = MenuEntry("menuUndo", this.btncmdUndo);
			this.menuRedo = MenuEntry("menuRedo", this.btncmdRedo);
			this.menuPrint = MenuEntry("menuPrint", this.btncmdPrint);
			this.menuDocumentProperties = MenuEntry("menuDocumentProperties", this.btncmdDocumentProperties);
			this.menuImageProperties = MenuEntry("menuImageProperties", null);
			this.menuImageProperties.Enabled = false;
			this.contextMenu1 = new ContextMenuStrip(this.components);
			this.contextMenu1.Items.AddRange(new ToolStripItem[] { this.menuCut, this.menuCopy, this.menuPaste, new ToolStripSeparator(), this.menuUndo, this.menuRedo, new ToolStripSeparator(),
				this.menuPrint, this.menuDocumentProperties, this.menuImageProperties });
			this.textDocument.ContextMenuStrip = this.contextMenu1;
			this.menuNewDocument = MenuEntry("menuNewDocument", this.cmdNewDocument, Keys.Control | Keys.N);
			this.menuFileSave = MenuEntry("menuFileSave", this.cmdSaveDocument, Keys.Control | Keys.S);
			this.menuFileSaveAs = MenuEntry("menuFileSaveAs", this.cmdSaveDocumentAs);
			this.menuFileSaveAsPDF = MenuEntry("menuFileSaveAsPDF", this.cmdSaveDocumentAsPDF);
			this.menuFileSaveAsWord = MenuEntry("menuFileSaveAsWord", this.cmdSaveDocumentAsWord);
			this.menuFilePrint = MenuEntry("menuFilePrint", this.cmdDocumentPrint, Keys.Control | Keys.P);
			this.menuFileExit = MenuEntry("menuFileExit", this.cmdDocumentExit);
			this.menuFile = MenuEntry("menuFile", null);
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] { this.menuNewDocument, this.menuFileSave, this.menuFileSaveAs, this.menuFileSaveAsPDF, this.menuFileSaveAsWord,
				new ToolStripSeparator(), this.menuFilePrint, new ToolStripSeparator(), this.menuFileExit });
			this.menuStrip1 = new MenuStrip();
			this.menuStrip1.Items.Add(this.menuFile);

			this.Controls.Add(this.panelPage);
			this.Controls.Add(this.ribbon1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmDocumentEditor";
			this.ClientSize = new Size(1000, 700);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.FormClosing += this.frmDocumentEditor_FormClosing;
		}
	}
}
