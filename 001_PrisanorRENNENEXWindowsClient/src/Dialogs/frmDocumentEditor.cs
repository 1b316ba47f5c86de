/*
 * Fills the editor form's ribbon, combo box and menu captions with localized strings, then shows
 * any exception in a modal dialog styled like the form. Each string is looked up by language ID, a
 * section and a key. The section is the form's own Name for strings specific to this form and
 * "Common" for shared strings. The key is usually the control's Name, with ".Tooltip" appended for
 * tooltip text. While the captions are being filled, the paper-size combo is also populated and an
 * entry is preselected from textDocument.PageSize, so textDocument must already be set when
 * GetLocalizedText runs. The mboolDontUpdate flag is held true around that combo work.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;
using Janus.Windows.UI.Dock;
using NorvoZo;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.Dialogs;
using Prisanor.RENNENEX.Localization;

namespace Prisanor.RENNENEX.WindowsClient.Dialogs
{
    public partial class frmDocumentEditor : Form
    {
        /// <summary>
        /// Resolves every caption and tooltip in one pass, working down the Home, Insert and Layout
        /// ribbon tabs and then the context and File menus. Each lookup passes the same language
        /// ID. A control's Name doubles as its lookup key, so renaming a control in the designer
        /// changes which string it receives.
        /// </summary>
        private void GetLocalizedText()
        {
            // Ribbon tabs
            this.title = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.Name);
            // Only stored in a field here and not applied to any control; no code reads it.
            this.readOnly = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, "ReadOnly");
            // Tab and group captions use the plain control Name as the key, without the ".Tooltip"
            // suffix.
            this.rtabHome.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rtabHome.Name);
            this.rGroupDocument.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupDocument.Name);
            // Each tooltip assignment sets the KeyboardTip style first and then the text. Every
            // SuperTipSettings pair in this method follows that order.
            this.rGroupDocument.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            // The tooltip key is the control Name plus ".Tooltip". For this group the key is
            // rGroupDocument's Name followed by ".Tooltip", looked up in the form's own section.
            this.rGroupDocument.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupDocument.Name + ".Tooltip");
            this.btncmdNewDocument.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdNewDocument.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdNewDocument.Name + ".Tooltip");
            this.btncmdSaveDocument.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdSaveDocument.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdSaveDocument.Name + ".Tooltip");
            this.btncmdSaveDocumentAs.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdSaveDocumentAs.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdSaveDocumentAs.Name + ".Tooltip");
            this.btncmdDocumentProperties.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdDocumentProperties.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdDocumentProperties.Name + ".Tooltip");
            this.btncmdPrint.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdPrint.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdPrint.Name + ".Tooltip");
            this.btncmdWord.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdWord.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdWord.Name + ".Tooltip");
            this.btncmdPDF.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdPDF.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdPDF.Name + ".Tooltip");

            // Clipboard group: cut, copy, paste, undo and redo buttons get tooltips only, with no
            // caption lookup.
            this.rGroupClipboard.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupClipboard.Name);
            this.btncmdCut.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdCut.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdCut.Name + ".Tooltip");
            this.btncmdCopy.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdCopy.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdCopy.Name + ".Tooltip");
            this.btncmdPaste.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdPaste.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdPaste.Name + ".Tooltip");
            this.btncmdUndo.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdUndo.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdUndo.Name + ".Tooltip");
            this.btncmdRedo.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdRedo.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdRedo.Name + ".Tooltip");

            // Font group: bold, italic, the underline variants and strikethrough get tooltips in
            // the same pattern.
            this.rGroupFont.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupFont.Name);
            this.btncmdBold.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdBold.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdBold.Name + ".Tooltip");
            this.btncmdItalic.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdItalic.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdItalic.Name + ".Tooltip");
            this.btncmdUnderline.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdUnderline.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdUnderline.Name + ".Tooltip");
            this.btncmdUnderlineSingle.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdUnderlineSingle.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdUnderlineSingle.Name + ".Tooltip");
            this.btncmdUnderlineDouble.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdUnderlineDouble.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdUnderlineDouble.Name + ".Tooltip");
            this.btncmdUnderlineNone.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdUnderlineNone.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdUnderlineNone.Name + ".Tooltip");
            this.btncmdStrikeThrough.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdStrikeThrough.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdStrikeThrough.Name + ".Tooltip");
            // The two color pickers take plain ToolTipText instead of SuperTipSettings, so they
            // get no KeyboardTip style.
            this.uiColorFore.ToolTipText = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.uiColorFore.Name + ".Tooltip");
            this.uiColorBack.ToolTipText = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.uiColorBack.Name + ".Tooltip");

            // Paragraph group: alignment, list, line-spacing and indent buttons get tooltips only.
            this.rGroupParagraph.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupParagraph.Name);
            this.btncmdAlignLeft.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdAlignLeft.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdAlignLeft.Name + ".Tooltip");
            this.btncmdAlignCenter.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdAlignCenter.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdAlignCenter.Name + ".Tooltip");
            this.btncmdAlignRight.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdAlignRight.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdAlignRight.Name + ".Tooltip");
            this.btncmdAlignJustify.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdAlignJustify.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdAlignJustify.Name + ".Tooltip");
            this.btncmdListBullet.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdListBullet.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdListBullet.Name + ".Tooltip");
            this.btncmdListNumber.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdListNumber.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdListNumber.Name + ".Tooltip");
            this.btncmdListMulti1a.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdListMulti1a.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdListMulti1a.Name + ".Tooltip");
            this.btncmdParaLineSpacing.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdParaLineSpacing.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdParaLineSpacing.Name + ".Tooltip");
            this.btncmdTabParaLeft.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdTabParaLeft.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdTabParaLeft.Name + ".Tooltip");
            this.btncmdTabParaRight.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdTabParaRight.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdTabParaRight.Name + ".Tooltip");

            // The spell-check group has a single button, which receives the same tooltip
            // treatment.
            this.rGroupSpellCheck.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupSpellCheck.Name);
            this.btncmdSpellCheck.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdSpellCheck.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdSpellCheck.Name + ".Tooltip");

            // Insert tab. Unlike the Home buttons, these insert buttons get a visible caption
            // keyed by their Name as well as a ".Tooltip" string.
            this.rtabInsert.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rtabInsert.Name);
            this.rGroupInsertDocItems.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupInsertDocItems.Name);
            // The caption is set before the tooltip here and after it for the page-break button.
            // The two properties are independent, so the order does not matter.
            this.btncmdInsertTextBox.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertTextBox.Name);
            this.btncmdInsertPageBreak.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertPageBreak.Name);
            this.btncmdInsertPageBreak.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdInsertPageBreak.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertPageBreak.Name + ".Tooltip");
            this.btncmdInsertTextBox.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdInsertTextBox.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertTextBox.Name + ".Tooltip");

            // Image group: the picture and graph buttons get a caption and a tooltip, following
            // the insert buttons.
            this.rGroupImage.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupImage.Name);
            this.btncmdInsertPicture.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertPicture.Name);
            this.btncmdInsertGraph.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertGraph.Name);
            this.btncmdInsertPicture.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdInsertPicture.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertPicture.Name + ".Tooltip");
            this.btncmdInsertGraph.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdInsertGraph.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdInsertGraph.Name + ".Tooltip");

            // Layout tab, starting with the orientation buttons, which get tooltips only.
            this.rtabLayout.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rtabLayout.Name);
            this.rGroupOrientation.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupOrientation.Name);
            this.btncmdPortrait.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdPortrait.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdPortrait.Name + ".Tooltip");
            this.btncmdLandscape.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.btncmdLandscape.SuperTipSettings.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.btncmdLandscape.Name + ".Tooltip");
            // The flag goes true before any item is added or selected and is set back to false
            // only after the Custom entry is handled below.
            this.mboolDontUpdate = true;
            // insert always holds the item just added, so the check that follows each Add can
            // select that exact item.
            UIComboBoxItem insert = null;
            // Each entry pairs a localized label from the "Common" section with its PageSizes
            // value. Entries are added in a fixed order, ending with Custom.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.A3"), PageSizes.A3);
            // The A sizes use a tolerance of 5 either side instead of an exact match. For example,
            // a width of 830 and a height of 1170 select A4, and 1169 x 1651 selects A3.
            if ((this.textDocument.PageSize.Width >= 1164 && this.textDocument.PageSize.Width <= 1174) && (this.textDocument.PageSize.Height >= 1649 && this.textDocument.PageSize.Height <= 1659))
                this.uiComboPaperSize.SelectedItem = insert;

            // The A-size width ranges do not overlap each other or any of the exact sizes below.
            // At most one standard entry can match a given page, so no later check overwrites an
            // earlier selection.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.A4"), PageSizes.A4);
            // A4's height range is the A3 check's width range above.
            if ((this.textDocument.PageSize.Width >= 825 && this.textDocument.PageSize.Width <= 835) && (this.textDocument.PageSize.Height >= 1165 && this.textDocument.PageSize.Height <= 1175))
                this.uiComboPaperSize.SelectedItem = insert;

            // A5 uses the same plus-or-minus-5 tolerance. For example, a 580 x 830 page selects
            // A5, and so does 576 x 834.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.A5"), PageSizes.A5);
            if ((this.textDocument.PageSize.Width >= 575 && this.textDocument.PageSize.Width <= 585) && (this.textDocument.PageSize.Height >= 825 && this.textDocument.PageSize.Height <= 835))
                this.uiComboPaperSize.SelectedItem = insert;

            // The non-A sizes need an exact match. A 725 x 1051 page misses Executive and falls
            // through to Custom.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Executive"), PageSizes.Executive);
            if (this.textDocument.PageSize.Width == 725 && this.textDocument.PageSize.Height == 1050)
                this.uiComboPaperSize.SelectedItem = insert;

            // Legal and Letter share a width of 850 and differ only in height, 1400 against 1100,
            // so height alone separates them.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Legal"), PageSizes.Legal);
            if (this.textDocument.PageSize.Width == 850 && this.textDocument.PageSize.Height == 1400)
                this.uiComboPaperSize.SelectedItem = insert;

            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Letter"), PageSizes.Letter);
            if (this.textDocument.PageSize.Width == 850 && this.textDocument.PageSize.Height == 1100)
                this.uiComboPaperSize.SelectedItem = insert;

            // Statement is 550 x 850 and must match exactly. A page of 550 x 1100 matches nothing
            // and ends up as Custom.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Statement"), PageSizes.Statement);
            if (this.textDocument.PageSize.Width == 550 && this.textDocument.PageSize.Height == 850)
                this.uiComboPaperSize.SelectedItem = insert;

            // Tabloid is 1100 x 1700, the last exact-size check before the Custom entry is added.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Tabloid"), PageSizes.Tabloid);
            if (this.textDocument.PageSize.Width == 1100 && this.textDocument.PageSize.Height == 1700)
                this.uiComboPaperSize.SelectedItem = insert;

            // Custom is always added, whatever the page size, but it is only selected when nothing
            // above matched.
            insert = this.uiComboPaperSize.Items.Add(LocalizationFunctions.GetLocalizedText(this.langID, "Common", "PaperSize.Custom"), PageSizes.Custom);
            // A null selection at this point means none of the eight size checks above matched the
            // document's page.
            if (this.uiComboPaperSize.SelectedItem == null)
            {
                // The opened page size is recorded only in this branch, so mCustomSizedOpened is
                // assigned only when the document did not match a listed size.
                this.mCustomSizedOpened = new System.Drawing.Size(this.textDocument.PageSize.Width, this.textDocument.PageSize.Height);
                // Adds the document's own width and height in inches to the Custom label. For
                // example, a 900 x 1200 page (hundredths of an inch) shows as the Custom text
                // followed by (9" x 12").
                insert.Text = insert.Text + " (" + (this.textDocument.PageSize.Width / 100.0).ToString() + "\" x " + (this.textDocument.PageSize.Height / 100.0).ToString() + "\")";
                // Selecting the relabelled Custom item shows the document's real dimensions in the
                // combo.
                this.uiComboPaperSize.SelectedItem = insert;
            }
            // Cleared only after all combo selection changes are done.
            this.mboolDontUpdate = false;

            // Measurement-unit group and its inch and millimetre radio buttons take captions keyed
            // by their Names.
            this.rgroupMeasurement.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rgroupMeasurement.Name);
            this.uiRadioInches.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.uiRadioInches.Name);
            this.uiRadioMM.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.uiRadioMM.Name);

            // Margin group; each margin container gets a caption keyed by its own Name.
            this.rGroupMargins.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.rGroupMargins.Name);
            this.containerMarginTop.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.containerMarginTop.Name);
            this.containerMarginLeft.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.containerMarginLeft.Name);
            this.containerMarginRight.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.containerMarginRight.Name);
            this.containerMarginBottom.Text = LocalizationFunctions.GetLocalizedText(this.langID, this.Name, this.containerMarginBottom.Name);

            // Context menu
            this.menuCut.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Cut");
            // The context menu items read shared keys from the "Common" section instead of the
            // form's section. Print shares its "Menu.Print" key with the File menu's print item.
            this.menuCopy.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Copy");
            this.menuPaste.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Paste");
            this.menuUndo.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Undo");
            this.menuRedo.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Redo");
            this.menuPrint.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Print");
            this.menuDocumentProperties.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.DocProperties");
            this.menuImageProperties.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.ImageProperties");

            // The File caption is a fixed literal and is not looked up. The ampersand makes F the
            // access key in the menu text.
            this.menuFile.Text = "&File";
            // The File menu items also come from "Common" keys. Their resolved text is reused by
            // the commands below.
            this.menuNewDocument.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.NewDoc");
            this.menuFileSave.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Save");
            this.menuFileSaveAs.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.SaveAs");
            this.menuFileSaveAsPDF.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.SavePDF");
            this.menuFileSaveAsWord.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.SaveWord");
            this.menuFilePrint.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Print");
            this.menuFileExit.Text = LocalizationFunctions.GetLocalizedText(this.langID, "Common", "Menu.Exit");

            // The commands copy text already resolved for the File menu items and tooltips already
            // set on the ribbon buttons. This block must stay after those assignments, or it would
            // copy unset values.
            this.cmdNewDocument.Text = this.menuNewDocument.Text;
            this.cmdNewDocument.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdNewDocument.SuperTipSettings.Text = this.btncmdNewDocument.SuperTipSettings.Text;
            this.cmdSaveDocument.Text = this.menuFileSave.Text;
            this.cmdSaveDocument.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdSaveDocument.SuperTipSettings.Text = this.btncmdSaveDocument.SuperTipSettings.Text;
            this.cmdSaveDocumentAs.Text = this.menuFileSaveAs.Text;
            this.cmdSaveDocumentAs.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdSaveDocumentAs.SuperTipSettings.Text = this.btncmdSaveDocumentAs.SuperTipSettings.Text;
            // The save-as-PDF command takes its tooltip from the ribbon PDF button, not from a key
            // of its own.
            this.cmdSaveDocumentAsPDF.Text = this.menuFileSaveAsPDF.Text;
            this.cmdSaveDocumentAsPDF.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdSaveDocumentAsPDF.SuperTipSettings.Text = this.btncmdPDF.SuperTipSettings.Text;
            // Likewise, the save-as-Word command reuses the ribbon Word button's tooltip.
            this.cmdSaveDocumentAsWord.Text = this.menuFileSaveAsWord.Text;
            this.cmdSaveDocumentAsWord.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdSaveDocumentAsWord.SuperTipSettings.Text = this.btncmdWord.SuperTipSettings.Text;
            this.cmdDocumentPrint.Text = this.menuFilePrint.Text;
            this.cmdDocumentPrint.SuperTipSettings.ToolTipStyle = ToolTipStyle.KeyboardTip;
            this.cmdDocumentPrint.SuperTipSettings.Text = this.btncmdPrint.SuperTipSettings.Text;
            // The exit command gets only a caption, copied from the Exit menu item. It has no
            // tooltip.
            this.cmdDocumentExit.Text = this.menuFileExit.Text;
        }
        /// <summary>
        /// Shows the given exception in a modal frmException built with the current user. It
        /// returns only after that dialog is closed.
        /// </summary>
        private void ExceptionDialog(Exception ex)
        {
            frmException fe = new frmException(this.mUser, ex);
            // The dialog is given the same default color scheme and its custom Office 2007 color
            // from this form's visual style manager, so it matches the form.
            fe.Office2007CustomColor = this.visualStyleManager1.ColorSchemes[this.visualStyleManager1.DefaultColorScheme].Office2007CustomColor;
            fe.Office2007ColorScheme = this.visualStyleManager1.DefaultColorScheme;
            // ShowDialog is modal, so the lines after it run only once the user closes the
            // exception dialog.
            fe.ShowDialog();
            // Brings the editor back to the front after the modal dialog closes.
            this.BringToFront();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once it is no longer needed.
            fe.Dispose();
        }
    }
}
