/*
 * Builds the main form's visual setup in two stages. First it creates 88 colour schemes, fills in
 * each one's name and colours, and registers them all, in order, with visualStyleManager1. It then
 * picks the default scheme by name and attaches the scheme-change handler. After that it
 * configures ribbon1: the control-box menu, the quick-access bar, the three tabs, and their groups
 * and commands. Each command gets its key, text, images from the form's resource file, and a Click
 * handler. The fields visualStyleManager1, ribbon1 and every command, tab and group must already
 * be constructed before this runs, or the first property access throws NullReferenceException.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.Dock;

#endregion

namespace Prisanor.RENNENEX.WindowsClient
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Default scheme is CornflowerBlue by name; the ribbon sets that colour separately.
		/// </summary>
		private void InitializeColorSchemesAndRibbon()
		{
			// Every scheme is a fresh local object that lives only in this method, and the
			// numbering here sets the order in which they are added to the manager further down.
			// Nothing else holds these locals, so once the method returns,
			// visualStyleManager1.ColorSchemes is the only path to them. Running the method a
			// second time would create and add a second full set of 88 schemes.
			Janus.Windows.Common.JanusColorScheme janusColorScheme1 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme2 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme3 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme4 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme5 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme6 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme7 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme8 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme9 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme10 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme11 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme12 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme13 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme14 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme15 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme16 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme17 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme18 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme19 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme20 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme21 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme22 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme23 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme24 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme25 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme26 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme27 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme28 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme29 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme30 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme31 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme32 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme33 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme34 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme35 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme36 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme37 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme38 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme39 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme40 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme41 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme42 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme43 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme44 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme45 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme46 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme47 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme48 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme49 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme50 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme51 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme52 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme53 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme54 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme55 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme56 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme57 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme58 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme59 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme60 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme61 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme62 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme63 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme64 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme65 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme66 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme67 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme68 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme69 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme70 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme71 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme72 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme73 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme74 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme75 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme76 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme77 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme78 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme79 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme80 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme81 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme82 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme83 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme84 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme85 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme86 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme87 = new Janus.Windows.Common.JanusColorScheme();
			Janus.Windows.Common.JanusColorScheme janusColorScheme88 = new Janus.Windows.Common.JanusColorScheme();
			// Every Icon and Image assigned below is read through this manager, using string keys
			// of the form "commandName.Icon" or "commandName.Image". A key with no matching
			// resource makes GetObject return null, so the command simply has no picture. A
			// resource of some other type makes the cast throw InvalidCastException. Renaming a
			// command therefore does not move its picture; the key string and the resource entry
			// have to be renamed together.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			// The first three schemes use built-in presets rather than a custom colour, which is
			// why Office2007CustomColor is Color.Empty for them. Their highlight text follows the
			// system setting, SystemColors.HighlightText, instead of a fixed colour, so it changes
			// when the user changes system colours.
			janusColorScheme1.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme1.Name = "Black";
			janusColorScheme1.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Black;
			janusColorScheme1.Office2007CustomColor = global::System.Drawing.Color.Empty;
			janusColorScheme1.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// A preset scheme like the one above. Only the Name string and the preset enum value
			// differ between these first three entries.
			janusColorScheme2.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme2.Name = "Blue";
			janusColorScheme2.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Blue;
			janusColorScheme2.Office2007CustomColor = global::System.Drawing.Color.Empty;
			janusColorScheme2.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// This is the last of the three preset entries. Every scheme after it sets
			// Office2007ColorScheme to Custom and supplies its own colour.
			janusColorScheme3.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme3.Name = "Silver";
			janusColorScheme3.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Silver;
			janusColorScheme3.Office2007CustomColor = global::System.Drawing.Color.Empty;
			janusColorScheme3.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// The Name here must match the string given to DefaultColorScheme below, character for
			// character. If either one is renamed without the other, the default no longer refers
			// to any scheme in the collection. The Custom preset plus a named System.Drawing
			// colour is the pattern that most of the remaining schemes follow.
			janusColorScheme4.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme4.Name = "CornflowerBlue";
			janusColorScheme4.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme4.Office2007CustomColor = global::System.Drawing.Color.CornflowerBlue;
			janusColorScheme4.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// Unlike every other scheme, this one sets a full palette by hand instead of only a
			// tint. Each FromArgb call takes three byte channels in red, green, blue order, each
			// widened to int, so every channel lies between 0 and 255. Here only the blue channel
			// is non-zero, which keeps all of these caption, control and highlight colours in the
			// blue range.
			janusColorScheme5.ActiveCaptionColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(163)))));
			janusColorScheme5.ActiveCaptionTextColor = global::System.Drawing.Color.White;
			// ControlColor and DisabledColor receive the same channels (0, 0, 248).
			// ActiveCaptionColor, ControlDarkColor, GrayTextColor and HighlightColor all share (0,
			// 0, 163). A change meant for one of these roles therefore has to be repeated on every
			// line that shares its value.
			janusColorScheme5.ControlColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(248)))));
			janusColorScheme5.ControlDarkColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(163)))));
			janusColorScheme5.ControlTextColor = global::System.Drawing.Color.Black;
			janusColorScheme5.DisabledColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(248)))));
			janusColorScheme5.GrayTextColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(163)))));
			janusColorScheme5.HighlightColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(163)))));
			// Unlike the other schemes, this one uses fixed white highlight text instead of the
			// system colour, so its highlight stays white whatever the system setting.
			janusColorScheme5.HighlightTextColor = global::System.Drawing.Color.White;
			janusColorScheme5.InfoColor = global::System.Drawing.Color.White;
			janusColorScheme5.InfoTextColor = global::System.Drawing.Color.Black;
			janusColorScheme5.MenuColor = global::System.Drawing.Color.White;
			janusColorScheme5.MenuTextColor = global::System.Drawing.Color.Black;
			// This name is just one of the strings that DefaultColorScheme and any lookup by name
			// compare against. Nothing else ties it to the colours set on the lines around it.
			janusColorScheme5.Name = "BrightBlue";
			janusColorScheme5.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme5.Office2007CustomColor = global::System.Drawing.Color.Blue;
			// With themes switched off, this scheme is the one that depends on the explicit colour
			// properties set above. Every other scheme leaves those properties at their defaults
			// and sets only a tint.
			janusColorScheme5.UseThemes = false;
			janusColorScheme5.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme5.WindowColor = global::System.Drawing.Color.White;
			janusColorScheme5.WindowTextColor = global::System.Drawing.Color.Black;
			// The tint here is built from raw channels (0, 0, 64) rather than a named colour. The
			// scheme called "DeepBlue" further down uses exactly the same three values, so the two
			// entries differ only in name.
			janusColorScheme6.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme6.Name = "Navy";
			janusColorScheme6.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme6.Office2007CustomColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			janusColorScheme6.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// From here on, each entry repeats the same five assignments: system highlight text, a
			// name, the Custom preset, a tint, and the visual style. For each of these, the Name
			// string equals the name of the System.Drawing colour used as the tint.
			janusColorScheme7.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme7.Name = "RoyalBlue";
			janusColorScheme7.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme7.Office2007CustomColor = global::System.Drawing.Color.RoyalBlue;
			janusColorScheme7.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme8.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme8.Name = "DodgerBlue";
			janusColorScheme8.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme8.Office2007CustomColor = global::System.Drawing.Color.DodgerBlue;
			janusColorScheme8.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// Every scheme passes the same VisualStyle value. Only the tint changes, whether it is
			// white, a gray or a strong colour, so the whole list stays within a single visual
			// style.
			janusColorScheme9.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme9.Name = "White";
			janusColorScheme9.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme9.Office2007CustomColor = global::System.Drawing.Color.White;
			janusColorScheme9.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme10.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// DimGray, DarkGray, LightGray and Gainsboro come one after another. The gray family
			// is only partly grouped, though: SlateGray, LightSlateGray, DarkSlateGray and Gray
			// appear much later in the list.
			janusColorScheme10.Name = "DimGray";
			janusColorScheme10.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme10.Office2007CustomColor = global::System.Drawing.Color.DimGray;
			janusColorScheme10.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme11.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme11.Name = "DarkGray";
			janusColorScheme11.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme11.Office2007CustomColor = global::System.Drawing.Color.DarkGray;
			janusColorScheme11.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme12.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme12.Name = "LightGray";
			janusColorScheme12.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme12.Office2007CustomColor = global::System.Drawing.Color.LightGray;
			janusColorScheme12.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme13.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme13.Name = "Gainsboro";
			janusColorScheme13.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme13.Office2007CustomColor = global::System.Drawing.Color.Gainsboro;
			janusColorScheme13.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme14.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme14.Name = "LightSteelBlue";
			janusColorScheme14.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme14.Office2007CustomColor = global::System.Drawing.Color.LightSteelBlue;
			janusColorScheme14.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme15.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme15.Name = "SteelBlue";
			janusColorScheme15.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme15.Office2007CustomColor = global::System.Drawing.Color.SteelBlue;
			janusColorScheme15.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme16.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme16.Name = "DarkSlateBlue";
			janusColorScheme16.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme16.Office2007CustomColor = global::System.Drawing.Color.DarkSlateBlue;
			janusColorScheme16.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme17.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme17.Name = "SlateBlue";
			janusColorScheme17.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme17.Office2007CustomColor = global::System.Drawing.Color.SlateBlue;
			janusColorScheme17.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme18.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme18.Name = "MediumSlateBlue";
			janusColorScheme18.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme18.Office2007CustomColor = global::System.Drawing.Color.MediumSlateBlue;
			janusColorScheme18.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme19.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme19.Name = "PowderBlue";
			janusColorScheme19.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme19.Office2007CustomColor = global::System.Drawing.Color.PowderBlue;
			janusColorScheme19.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme20.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme20.Name = "DeepSkyBlue";
			janusColorScheme20.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme20.Office2007CustomColor = global::System.Drawing.Color.DeepSkyBlue;
			janusColorScheme20.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme21.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme21.Name = "SkyBlue";
			janusColorScheme21.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme21.Office2007CustomColor = global::System.Drawing.Color.SkyBlue;
			janusColorScheme21.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme22.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme22.Name = "LightSkyBlue";
			janusColorScheme22.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme22.Office2007CustomColor = global::System.Drawing.Color.LightSkyBlue;
			janusColorScheme22.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme23.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme23.Name = "Maroon";
			janusColorScheme23.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme23.Office2007CustomColor = global::System.Drawing.Color.Maroon;
			janusColorScheme23.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// This name does not belong to a System.Drawing colour, so its tint below is built
			// from raw channels (64, 0, 0), with only red set.
			janusColorScheme24.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme24.Name = "DeepRed";
			janusColorScheme24.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme24.Office2007CustomColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			janusColorScheme24.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme25.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// The names that follow again match System.Drawing colour names one to one, so each
			// tint can be found from its Name string alone.
			janusColorScheme25.Name = "DarkRed";
			janusColorScheme25.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme25.Office2007CustomColor = global::System.Drawing.Color.DarkRed;
			janusColorScheme25.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme26.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme26.Name = "Red";
			janusColorScheme26.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme26.Office2007CustomColor = global::System.Drawing.Color.Red;
			janusColorScheme26.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme27.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme27.Name = "Brown";
			janusColorScheme27.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme27.Office2007CustomColor = global::System.Drawing.Color.Brown;
			janusColorScheme27.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme28.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// The red-to-orange run (Firebrick, IndianRed, LightCoral and the ones after them)
			// only sets the order of entries in the collection. Reordering these blocks changes
			// nothing else, as long as the Add calls below still cover every scheme.
			janusColorScheme28.Name = "Firebrick";
			janusColorScheme28.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme28.Office2007CustomColor = global::System.Drawing.Color.Firebrick;
			janusColorScheme28.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme29.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme29.Name = "IndianRed";
			janusColorScheme29.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme29.Office2007CustomColor = global::System.Drawing.Color.IndianRed;
			janusColorScheme29.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme30.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme30.Name = "LightCoral";
			janusColorScheme30.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme30.Office2007CustomColor = global::System.Drawing.Color.LightCoral;
			janusColorScheme30.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme31.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme31.Name = "RosyBrown";
			janusColorScheme31.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme31.Office2007CustomColor = global::System.Drawing.Color.RosyBrown;
			janusColorScheme31.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme32.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme32.Name = "Salmon";
			janusColorScheme32.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme32.Office2007CustomColor = global::System.Drawing.Color.Salmon;
			janusColorScheme32.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme33.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme33.Name = "Tomato";
			janusColorScheme33.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme33.Office2007CustomColor = global::System.Drawing.Color.Tomato;
			janusColorScheme33.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme34.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme34.Name = "DarkSalmon";
			janusColorScheme34.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme34.Office2007CustomColor = global::System.Drawing.Color.DarkSalmon;
			janusColorScheme34.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme35.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme35.Name = "Coral";
			janusColorScheme35.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme35.Office2007CustomColor = global::System.Drawing.Color.Coral;
			janusColorScheme35.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme36.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme36.Name = "OrangeRed";
			janusColorScheme36.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme36.Office2007CustomColor = global::System.Drawing.Color.OrangeRed;
			janusColorScheme36.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme37.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme37.Name = "LightSalmon";
			janusColorScheme37.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme37.Office2007CustomColor = global::System.Drawing.Color.LightSalmon;
			janusColorScheme37.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme38.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme38.Name = "Sienna";
			janusColorScheme38.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme38.Office2007CustomColor = global::System.Drawing.Color.Sienna;
			janusColorScheme38.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme39.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme39.Name = "Chocolate";
			janusColorScheme39.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme39.Office2007CustomColor = global::System.Drawing.Color.Chocolate;
			janusColorScheme39.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme40.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme40.Name = "SaddleBrown";
			janusColorScheme40.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme40.Office2007CustomColor = global::System.Drawing.Color.SaddleBrown;
			janusColorScheme40.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme41.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme41.Name = "SandyBrown";
			janusColorScheme41.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme41.Office2007CustomColor = global::System.Drawing.Color.SandyBrown;
			janusColorScheme41.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme42.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme42.Name = "Peru";
			janusColorScheme42.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme42.Office2007CustomColor = global::System.Drawing.Color.Peru;
			janusColorScheme42.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme43.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme43.Name = "DarkOrange";
			janusColorScheme43.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme43.Office2007CustomColor = global::System.Drawing.Color.DarkOrange;
			janusColorScheme43.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme44.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme44.Name = "BurlyWood";
			janusColorScheme44.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme44.Office2007CustomColor = global::System.Drawing.Color.BurlyWood;
			janusColorScheme44.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme45.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme45.Name = "Tan";
			janusColorScheme45.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme45.Office2007CustomColor = global::System.Drawing.Color.Tan;
			janusColorScheme45.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme46.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme46.Name = "Orange";
			janusColorScheme46.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme46.Office2007CustomColor = global::System.Drawing.Color.Orange;
			janusColorScheme46.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme47.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme47.Name = "DarkGoldenrod";
			janusColorScheme47.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme47.Office2007CustomColor = global::System.Drawing.Color.DarkGoldenrod;
			janusColorScheme47.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme48.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme48.Name = "Goldenrod";
			janusColorScheme48.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme48.Office2007CustomColor = global::System.Drawing.Color.Goldenrod;
			janusColorScheme48.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme49.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme49.Name = "Gold";
			janusColorScheme49.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme49.Office2007CustomColor = global::System.Drawing.Color.Gold;
			janusColorScheme49.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme50.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme50.Name = "DarkKhaki";
			janusColorScheme50.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme50.Office2007CustomColor = global::System.Drawing.Color.DarkKhaki;
			janusColorScheme50.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme51.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme51.Name = "Olive";
			janusColorScheme51.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme51.Office2007CustomColor = global::System.Drawing.Color.Olive;
			janusColorScheme51.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme52.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme52.Name = "OliveDrab";
			janusColorScheme52.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme52.Office2007CustomColor = global::System.Drawing.Color.OliveDrab;
			janusColorScheme52.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme53.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme53.Name = "YellowGreen";
			janusColorScheme53.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme53.Office2007CustomColor = global::System.Drawing.Color.YellowGreen;
			janusColorScheme53.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme54.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme54.Name = "DarkOliveGreen";
			janusColorScheme54.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme54.Office2007CustomColor = global::System.Drawing.Color.DarkOliveGreen;
			janusColorScheme54.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme55.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme55.Name = "DarkSeaGreen";
			janusColorScheme55.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme55.Office2007CustomColor = global::System.Drawing.Color.DarkSeaGreen;
			janusColorScheme55.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme56.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme56.Name = "ForestGreen";
			janusColorScheme56.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme56.Office2007CustomColor = global::System.Drawing.Color.ForestGreen;
			janusColorScheme56.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme57.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// As with DeepRed, this name has no matching System.Drawing colour, so the tint is
			// built from channels (0, 64, 0), with only green set.
			janusColorScheme57.Name = "DeepGreen";
			janusColorScheme57.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme57.Office2007CustomColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			janusColorScheme57.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme58.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme58.Name = "DarkGreen";
			janusColorScheme58.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme58.Office2007CustomColor = global::System.Drawing.Color.DarkGreen;
			janusColorScheme58.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme59.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme59.Name = "Green";
			janusColorScheme59.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme59.Office2007CustomColor = global::System.Drawing.Color.Green;
			janusColorScheme59.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme60.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme60.Name = "SeaGreen";
			janusColorScheme60.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme60.Office2007CustomColor = global::System.Drawing.Color.SeaGreen;
			janusColorScheme60.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme61.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme61.Name = "MediumSeaGreen";
			janusColorScheme61.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme61.Office2007CustomColor = global::System.Drawing.Color.MediumSeaGreen;
			janusColorScheme61.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme62.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme62.Name = "SpringGreen";
			janusColorScheme62.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme62.Office2007CustomColor = global::System.Drawing.Color.SpringGreen;
			janusColorScheme62.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme63.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme63.Name = "MediumSpringGreen";
			janusColorScheme63.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme63.Office2007CustomColor = global::System.Drawing.Color.MediumSpringGreen;
			janusColorScheme63.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme64.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme64.Name = "MediumAquamarine";
			janusColorScheme64.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme64.Office2007CustomColor = global::System.Drawing.Color.MediumAquamarine;
			janusColorScheme64.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme65.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme65.Name = "Aquamarine";
			janusColorScheme65.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme65.Office2007CustomColor = global::System.Drawing.Color.Aquamarine;
			janusColorScheme65.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme66.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme66.Name = "LightSeaGreen";
			janusColorScheme66.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme66.Office2007CustomColor = global::System.Drawing.Color.LightSeaGreen;
			janusColorScheme66.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme67.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme67.Name = "DarkSlateGray";
			janusColorScheme67.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme67.Office2007CustomColor = global::System.Drawing.Color.DarkSlateGray;
			janusColorScheme67.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme68.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme68.Name = "Teal";
			janusColorScheme68.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme68.Office2007CustomColor = global::System.Drawing.Color.Teal;
			janusColorScheme68.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme69.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme69.Name = "DarkTurquoise";
			janusColorScheme69.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme69.Office2007CustomColor = global::System.Drawing.Color.DarkTurquoise;
			janusColorScheme69.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme70.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme70.Name = "CadetBlue";
			janusColorScheme70.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme70.Office2007CustomColor = global::System.Drawing.Color.CadetBlue;
			janusColorScheme70.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme71.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme71.Name = "SlateGray";
			janusColorScheme71.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme71.Office2007CustomColor = global::System.Drawing.Color.SlateGray;
			janusColorScheme71.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme72.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme72.Name = "LightSlateGray";
			janusColorScheme72.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme72.Office2007CustomColor = global::System.Drawing.Color.LightSlateGray;
			janusColorScheme72.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme73.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// This tint uses the same channels, (0, 0, 64), as the "Navy" scheme near the top. A
			// user picking either one gets the same colour under a different name.
			janusColorScheme73.Name = "DeepBlue";
			janusColorScheme73.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme73.Office2007CustomColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			janusColorScheme73.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme74.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme74.Name = "MidnightBlue";
			janusColorScheme74.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme74.Office2007CustomColor = global::System.Drawing.Color.MidnightBlue;
			janusColorScheme74.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme75.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme75.Name = "DarkBlue";
			janusColorScheme75.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme75.Office2007CustomColor = global::System.Drawing.Color.DarkBlue;
			janusColorScheme75.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme76.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme76.Name = "MediumBlue";
			janusColorScheme76.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme76.Office2007CustomColor = global::System.Drawing.Color.MediumBlue;
			janusColorScheme76.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme77.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme77.Name = "MediumPurple";
			janusColorScheme77.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme77.Office2007CustomColor = global::System.Drawing.Color.MediumPurple;
			janusColorScheme77.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme78.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme78.Name = "BlueViolet";
			janusColorScheme78.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme78.Office2007CustomColor = global::System.Drawing.Color.BlueViolet;
			janusColorScheme78.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme79.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme79.Name = "Indigo";
			janusColorScheme79.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme79.Office2007CustomColor = global::System.Drawing.Color.Indigo;
			janusColorScheme79.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme80.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme80.Name = "DarkOrchid";
			janusColorScheme80.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme80.Office2007CustomColor = global::System.Drawing.Color.DarkOrchid;
			janusColorScheme80.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme81.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme81.Name = "DarkMagenta";
			janusColorScheme81.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme81.Office2007CustomColor = global::System.Drawing.Color.DarkMagenta;
			janusColorScheme81.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme82.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme82.Name = "PaleVioletRed";
			janusColorScheme82.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme82.Office2007CustomColor = global::System.Drawing.Color.PaleVioletRed;
			janusColorScheme82.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme83.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme83.Name = "Crimson";
			janusColorScheme83.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme83.Office2007CustomColor = global::System.Drawing.Color.Crimson;
			janusColorScheme83.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme84.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			// Another name with no System.Drawing equivalent. Its tint is built from raw channels
			// (149, 0, 21), with red dominant and a small blue component. The name string is used
			// exactly as written.
			janusColorScheme84.Name = "Scarlett";
			janusColorScheme84.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme84.Office2007CustomColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(0)))), ((int)(((byte)(21)))));
			janusColorScheme84.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme85.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme85.Name = "Gray";
			janusColorScheme85.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme85.Office2007CustomColor = global::System.Drawing.Color.Gray;
			janusColorScheme85.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme86.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme86.Name = "PaleGoldenrod";
			janusColorScheme86.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme86.Office2007CustomColor = global::System.Drawing.Color.PaleGoldenrod;
			janusColorScheme86.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			janusColorScheme87.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme87.Name = "Khaki";
			janusColorScheme87.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme87.Office2007CustomColor = global::System.Drawing.Color.Khaki;
			janusColorScheme87.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// This is the last of the 88 schemes. Adding another one takes three steps: a new
			// local, a block of property assignments, and an Add call. If the Add is left out, the
			// scheme is built and then dropped without ever reaching the manager.
			janusColorScheme88.HighlightTextColor = global::System.Drawing.SystemColors.HighlightText;
			janusColorScheme88.Name = "LightPink";
			janusColorScheme88.Office2007ColorScheme = Janus.Windows.Common.Office2007ColorScheme.Custom;
			janusColorScheme88.Office2007CustomColor = global::System.Drawing.Color.LightPink;
			janusColorScheme88.VisualStyle = Janus.Windows.Common.VisualStyle.Office2007;
			// The schemes go into the manager in the same order they were numbered, from 1 to 88.
			// Any list that reads from visualStyleManager1.ColorSchemes will see them in this
			// order, and an index into that collection refers to this position.
			visualStyleManager1.ColorSchemes.Add(janusColorScheme1);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme2);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme3);
			// This is the CornflowerBlue scheme. It must already be in the collection by the time
			// DefaultColorScheme names it, which is why the default is assigned after all the Add
			// calls.
			visualStyleManager1.ColorSchemes.Add(janusColorScheme4);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme5);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme6);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme7);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme8);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme9);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme10);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme11);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme12);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme13);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme14);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme15);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme16);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme17);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme18);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme19);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme20);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme21);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme22);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme23);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme24);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme25);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme26);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme27);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme28);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme29);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme30);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme31);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme32);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme33);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme34);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme35);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme36);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme37);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme38);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme39);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme40);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme41);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme42);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme43);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme44);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme45);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme46);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme47);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme48);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme49);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme50);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme51);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme52);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme53);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme54);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme55);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme56);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme57);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme58);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme59);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme60);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme61);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme62);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme63);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme64);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme65);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme66);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme67);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme68);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme69);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme70);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme71);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme72);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme73);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme74);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme75);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme76);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme77);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme78);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme79);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme80);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme81);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme82);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme83);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme84);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme85);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme86);
			visualStyleManager1.ColorSchemes.Add(janusColorScheme87);
			// After this call the collection holds exactly 88 entries. That is true only if the
			// collection was empty before, since this method never clears it.
			visualStyleManager1.ColorSchemes.Add(janusColorScheme88);
			// The default is chosen by name, not by reference, and the match is against the Name
			// properties set above. It is assigned only after every scheme has been added, so the
			// named scheme is already in the collection when the lookup happens.
			visualStyleManager1.DefaultColorScheme = "CornflowerBlue";
			// The handler is attached only after the default has been assigned. Any event raised
			// by that assignment therefore happens before the handler exists and never reaches it.
			// Each call of this method adds another subscription, so running it twice would make
			// the handler run twice for every change.
			visualStyleManager1.ColorSchemeChanged += new Janus.Windows.Common.ColorSchemeChangedEventHandler(this.visualStyleManager1_ColorSchemeChanged);
			// 
			// ribbon1
			// 
			this.ribbon1.BackColor = global::System.Drawing.SystemColors.AppWorkspace;
			// The order of this array is the order of the control-box menu: refresh and print, web
			// access, sign-in and sign-out, and exit, with a separator command between each pair
			// of groups. Putting a separator at the start or end of the array would create an
			// empty divider.
			this.ribbon1.ControlBoxMenu.LeftCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.cmdRefresh,
            this.cmdPrint,
            this.separatorCommand4,
            this.cmdWebAccess,
            this.separatorCommand1,
            this.cmdSignIn,
            this.cmdSignOut,
            this.separatorCommand2,
            this.cmdExit});
			// The menu is given itself as the provider of images for its own super tip. Every
			// command and group below follows the same self-reference pattern.
			this.ribbon1.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.ribbon1.ControlBoxMenu;
			// The ribbon is told not to take over the form's title bar. Its position starts at the
			// top-left of the client area, at point (0, 0), with no margin.
			this.ribbon1.HandlesTitleBar = false;
			this.ribbon1.Location = new global::System.Drawing.Point(0, 0);
			this.ribbon1.Margin = new global::System.Windows.Forms.Padding(0);
			this.ribbon1.Name = "ribbon1";
			// The ribbon's tint is set directly to the same colour that the CornflowerBlue scheme
			// uses, rather than being taken from the manager. If DefaultColorScheme is pointed at
			// a different scheme, these two lines have to be changed as well, or the ribbon will
			// no longer match the default.
			this.ribbon1.Office2007ColorScheme = Janus.Windows.Ribbon.Office2007ColorScheme.Custom;
			this.ribbon1.Office2007CustomColor = global::System.Drawing.Color.CornflowerBlue;
			// cmdRefresh and cmdWebAccess are the same object instances that appear in the
			// control-box menu above. Each has its Click handler attached only once further down,
			// so clicking it in either place goes through that one subscription.
			this.ribbon1.QuickAccessCommands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.cmdRefresh,
            this.cmdWebAccess});
			// This string is the key the ribbon uses to identify its settings. Changing it stops
			// the ribbon from matching anything stored under the previous key.
			this.ribbon1.SettingsKey = "frmMainRibbon";
			// This is a fixed size of 1292 by 142 in the form's coordinate units. No anchoring or
			// docking is set anywhere in this method.
			this.ribbon1.Size = new global::System.Drawing.Size(1292, 142);
			// All super tips on the ribbon share this pop delay and the font below, unless a
			// command overrides them itself.
			this.ribbon1.SuperTipComponent.AutoPopDelay = 2000;
			// The final byte argument is the character set, passed straight through to the font
			// constructor. The size of 8.25 is measured in points, as GraphicsUnit.Point
			// indicates.
			this.ribbon1.SuperTipComponent.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			// The tip component has no shared image list. Instead, each command's SuperTipSettings
			// points at the command itself to supply images.
			this.ribbon1.SuperTipComponent.ImageList = null;
			// This is the ribbon's position in the form's tab order. Other controls on the form
			// that use the same number would tie with it.
			this.ribbon1.TabIndex = 22;
			// The tabs appear in array order: Home, then Actions, then User Settings. Their groups
			// and commands are configured further down, but they are already attached here by
			// reference.
			this.ribbon1.Tabs.AddRange(new Janus.Windows.Ribbon.RibbonTab[] {
            this.rtabHome,
            this.rtabActions,
            this.rtabUserSettings});
			// The title bar font is set to 16-point bold, even though HandlesTitleBar was set to
			// false above.
			this.ribbon1.TitleBarFont = new global::System.Drawing.Font("Tahoma", 16F, global::System.Drawing.FontStyle.Bold);
			// This ribbon-wide handler runs in addition to the Click handlers attached to each
			// command. A command that has both will reach both pieces of code.
			this.ribbon1.CommandClick += new Janus.Windows.Ribbon.CommandEventHandler(this.ribbon1_CommandClick);
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.Icon = ((Icon)(resources.GetObject("cmdRefresh.Icon")));
			// The Key, KeyTip, Name and Text of this command all repeat the same word or
			// identifier. The KeyTip is the keyboard-access label, and the Text is what is
			// displayed.
			this.cmdRefresh.Key = "cmdRefresh";
			this.cmdRefresh.KeyTip = "Refresh";
			this.cmdRefresh.Name = "cmdRefresh";
			// The command is its own provider of super-tip images, as are all the other commands
			// here.
			this.cmdRefresh.SuperTipSettings.ImageListProvider = this.cmdRefresh;
			this.cmdRefresh.Text = "Refresh";
			// Refresh is placed in two spots, the control-box menu and the quick-access bar, but
			// it is wired to this handler just once.
			this.cmdRefresh.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.cmdRefresh_Click);
			// 
			// cmdPrint
			// 
			this.cmdPrint.Icon = ((Icon)(resources.GetObject("cmdPrint.Icon")));
			// The print command appears only in the control-box menu and follows the same Key,
			// KeyTip and Text pattern as refresh.
			this.cmdPrint.Key = "cmdPrint";
			this.cmdPrint.KeyTip = "Print";
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.SuperTipSettings.ImageListProvider = this.cmdPrint;
			this.cmdPrint.Text = "Print";
			// The print handler is attached directly to this command. The ribbon-wide CommandClick
			// handler also receives clicks on it.
			this.cmdPrint.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.cmdPrint_Click);
			// 
			// separatorCommand4
			// 
			this.separatorCommand4.Key = "SeparatorCommand4";
			// The separator's Key starts with a capital letter while its Name does not. Any lookup
			// has to use the exact string for whichever of the two it relies on.
			this.separatorCommand4.Name = "separatorCommand4";
			// 
			// cmdWebAccess
			// 
			this.cmdWebAccess.Icon = ((Icon)(resources.GetObject("cmdWebAccess.Icon")));
			// Unlike the commands on either side, this one has no KeyTip assigned, and its Text is
			// the same as its key string.
			this.cmdWebAccess.Key = "cmdWebAccess";
			this.cmdWebAccess.Name = "cmdWebAccess";
			this.cmdWebAccess.SuperTipSettings.ImageListProvider = this.cmdWebAccess;
			this.cmdWebAccess.Text = "cmdWebAccess";
			// This handler serves both places the command appears, the control-box menu and the
			// quick-access bar.
			this.cmdWebAccess.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.cmdWebAccess_Click);
			// 
			// separatorCommand1
			// 
			this.separatorCommand1.Key = "SeparatorCommand1";
			// This separator divides web access from the sign-in and sign-out pair in the
			// control-box menu.
			this.separatorCommand1.Name = "separatorCommand1";
			// 
			// cmdSignIn
			// 
			this.cmdSignIn.Icon = ((Icon)(resources.GetObject("cmdSignIn.Icon")));
			// This is the menu version of sign-in. The Home tab has its own button object,
			// btncmdSignIn, which is a separate instance.
			this.cmdSignIn.Key = "cmdSignIn";
			this.cmdSignIn.KeyTip = "Sign In";
			this.cmdSignIn.Name = "cmdSignIn";
			// The ImageAndText style shows both the icon and the label. Sign-in and sign-out in
			// the menu are the only commands here that set this style.
			this.cmdSignIn.Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
			this.cmdSignIn.SuperTipSettings.ImageListProvider = this.cmdSignIn;
			this.cmdSignIn.Text = "Sign In";
			// This menu command shares the handler btncmdSignIn_Click with the Home-tab button.
			// The handler therefore cannot assume which of the two objects was clicked unless it
			// checks the sender or the event arguments.
			this.cmdSignIn.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdSignIn_Click);
			// 
			// cmdSignOut
			// 
			this.cmdSignOut.Icon = ((Icon)(resources.GetObject("cmdSignOut.Icon")));
			// This is the menu counterpart of btncmdSignOut, set up just like cmdSignIn.
			this.cmdSignOut.Key = "cmdSignOut";
			this.cmdSignOut.KeyTip = "Sign Out";
			this.cmdSignOut.Name = "cmdSignOut";
			this.cmdSignOut.Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
			this.cmdSignOut.SuperTipSettings.ImageListProvider = this.cmdSignOut;
			this.cmdSignOut.Text = "Sign Out";
			// The Home-tab button below also attaches btncmdSignOut_Click, so this handler runs
			// for both sign-out entry points.
			this.cmdSignOut.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdSignOut_Click);
			// 
			// separatorCommand2
			// 
			this.separatorCommand2.Key = "SeparatorCommand2";
			// This separator sets the exit command apart at the bottom of the control-box menu.
			this.separatorCommand2.Name = "separatorCommand2";
			// 
			// cmdExit
			// 
			this.cmdExit.Image = ((Image)(resources.GetObject("cmdExit.Image")));
			// Exit is the only command here that takes its pictures from the Image and LargeImage
			// resources rather than from a single Icon. Both resource keys must exist, or the
			// command shows no picture at that size.
			this.cmdExit.Key = "cmdExit";
			this.cmdExit.LargeImage = ((Image)(resources.GetObject("cmdExit.LargeImage")));
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.SuperTipSettings.ImageListProvider = this.cmdExit;
			this.cmdExit.Text = "Exit";
			// The exit handler is reached only from the control-box menu, since exit does not
			// appear in any tab or in the quick-access bar.
			this.cmdExit.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.cmdExit_Click);
			// 
			// rtabHome
			// 
			this.rtabHome.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroupUser});
			// The Home tab holds one group, ribbonGroupUser, which was attached just above before
			// the group's own properties are set.
			this.rtabHome.Key = "rtabHome";
			this.rtabHome.Name = "rtabHome";
			this.rtabHome.Text = "Home";
			// 
			// ribbonGroupUser
			// 
			this.ribbonGroupUser.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdSignIn,
            this.btncmdSignOut,
            this.lblUserName});
			// Like the commands, the group is the image provider for both its dialog-button tip
			// and its ordinary super tip.
			this.ribbonGroupUser.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupUser;
			// The group's icon comes from the resource key "ribbonGroupUser.Icon", following the
			// same lookup rules as the command icons.
			this.ribbonGroupUser.Icon = ((Icon)(resources.GetObject("ribbonGroupUser.Icon")));
			this.ribbonGroupUser.ImageKey = "";
			this.ribbonGroupUser.Key = "ribbonGroupUser";
			this.ribbonGroupUser.Name = "ribbonGroupUser";
			this.ribbonGroupUser.SuperTipSettings.ImageListProvider = this.ribbonGroupUser;
			// The group contains the two large sign-in and sign-out buttons and the user-name
			// label, in that order.
			this.ribbonGroupUser.Text = "Sign In/User";
			// 
			// btncmdSignIn
			// 
			this.btncmdSignIn.Icon = ((Icon)(resources.GetObject("btncmdSignIn.Icon")));
			// This Home-tab button is a separate object from cmdSignIn in the control-box menu,
			// but it is wired to the same handler further down.
			this.btncmdSignIn.Key = "btncmdSignIn";
			this.btncmdSignIn.Name = "btncmdSignIn";
			// The Large size style is what separates these tab buttons from the menu versions. All
			// the buttons on the Home and Actions tabs use it.
			this.btncmdSignIn.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
			this.btncmdSignIn.SuperTipSettings.ImageListProvider = this.btncmdSignIn;
			this.btncmdSignIn.Text = "Sign In";
			// This is the second subscription to btncmdSignIn_Click. The first one is on cmdSignIn
			// in the control-box menu.
			this.btncmdSignIn.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdSignIn_Click);
			// 
			// btncmdSignOut
			// 
			this.btncmdSignOut.Icon = ((Icon)(resources.GetObject("btncmdSignOut.Icon")));
			// This button mirrors btncmdSignOut's role in the menu. Its key, name and icon
			// resource all use the "btncmdSignOut" string.
			this.btncmdSignOut.Key = "btncmdSignOut";
			this.btncmdSignOut.Name = "btncmdSignOut";
			this.btncmdSignOut.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
			this.btncmdSignOut.SuperTipSettings.ImageListProvider = this.btncmdSignOut;
			this.btncmdSignOut.Text = "Sign Out";
			// This button and cmdSignOut both go through this one handler, so any change to it
			// affects both the menu and the Home tab.
			this.btncmdSignOut.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdSignOut_Click);
			// 
			// lblUserName
			// 
			this.lblUserName.Key = "lblUserName";
			// The label has no Click handler and no icon. It exists only to display text inside
			// the user group.
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.SuperTipSettings.ImageListProvider = this.lblUserName;
			// This is the text the label shows before anything else changes it.
			this.lblUserName.Text = "User: None";
			// 
			// rtabActions
			// 
			this.rtabActions.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroupActions});
			// The Actions tab holds a single group, ribbonGroupActions, which contains the three
			// writing commands.
			this.rtabActions.Key = "rtabActions";
			this.rtabActions.Name = "rtabActions";
			this.rtabActions.Text = "Actions";
			// 
			// ribbonGroupActions
			// 
			this.ribbonGroupActions.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btncmdWriteACondition,
            this.btncmdWriteABattlePlan,
            this.btncmdWriteADocument});
			// The group supplies its own tip images, the same way ribbonGroupUser does, but unlike
			// that group it has no Icon assigned.
			this.ribbonGroupActions.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupActions;
			this.ribbonGroupActions.ImageKey = "";
			this.ribbonGroupActions.Key = "ribbonGroupActions";
			this.ribbonGroupActions.Name = "ribbonGroupActions";
			this.ribbonGroupActions.SuperTipSettings.ImageListProvider = this.ribbonGroupActions;
			// The three buttons appear in the order of the array above: condition, battle plan,
			// document.
			this.ribbonGroupActions.Text = "Actions";
			// 
			// btncmdWriteACondition
			// 
			this.btncmdWriteACondition.Icon = ((Icon)(resources.GetObject("btncmdWriteACondition.Icon")));
			// The Key, Name and icon resource key all use the same identifier string,
			// "btncmdWriteACondition".
			this.btncmdWriteACondition.Key = "btncmdWriteACondition";
			this.btncmdWriteACondition.Name = "btncmdWriteACondition";
			this.btncmdWriteACondition.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
			this.btncmdWriteACondition.SuperTipSettings.ImageListProvider = this.btncmdWriteACondition;
			// The displayed Text is the identifier string itself, which is also true of the other
			// two Actions buttons.
			this.btncmdWriteACondition.Text = "btncmdWriteACondition";
			// Each Actions button has its own handler. None of the three share one, unlike the
			// sign-in and sign-out commands.
			this.btncmdWriteACondition.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdWriteACondition_Click);
			// 
			// btncmdWriteABattlePlan
			// 
			this.btncmdWriteABattlePlan.Icon = ((Icon)(resources.GetObject("btncmdWriteABattlePlan.Icon")));
			// The button is set up the same way as btncmdWriteACondition: Large size, icon from
			// the resource file, and itself as its tip image provider.
			this.btncmdWriteABattlePlan.Key = "btncmdWriteABattlePlan";
			this.btncmdWriteABattlePlan.Name = "btncmdWriteABattlePlan";
			this.btncmdWriteABattlePlan.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
			this.btncmdWriteABattlePlan.SuperTipSettings.ImageListProvider = this.btncmdWriteABattlePlan;
			this.btncmdWriteABattlePlan.Text = "btncmdWriteABattlePlan";
			// This handler is attached only here. The button appears nowhere else on the ribbon.
			this.btncmdWriteABattlePlan.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdWriteABattlePlan_Click);
			// 
			// btncmdWriteADocument
			// 
			this.btncmdWriteADocument.Icon = ((Icon)(resources.GetObject("btncmdWriteADocument.Icon")));
			// This is the last of the three Actions buttons, with the same identifier-based Key,
			// Name and resource key.
			this.btncmdWriteADocument.Key = "btncmdWriteADocument";
			this.btncmdWriteADocument.Name = "btncmdWriteADocument";
			this.btncmdWriteADocument.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
			this.btncmdWriteADocument.SuperTipSettings.ImageListProvider = this.btncmdWriteADocument;
			this.btncmdWriteADocument.Text = "btncmdWriteADocument";
			// Together with the ribbon-wide CommandClick handler, this is one of two pieces of
			// code that receive clicks on this button.
			this.btncmdWriteADocument.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btncmdWriteADocument_Click);
			// 
			// rtabUserSettings
			// 
			this.rtabUserSettings.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this.ribbonGroupColorScheme,
            this.ribbonGroupUserOptions});
			// The User Settings tab holds two groups, the colour-scheme group and the user-options
			// group, in that order.
			this.rtabUserSettings.Key = "rtabUserSettings";
			this.rtabUserSettings.Name = "rtabUserSettings";
			this.rtabUserSettings.Text = "User Settings";
			// 
			// ribbonGroupColorScheme
			// 
			this.ribbonGroupColorScheme.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.galleryColor});
			// The colour-scheme group contains only galleryColor. It supplies its own
			// dialog-button tip images, like the other groups.
			this.ribbonGroupColorScheme.DialogButtonSuperTipSettings.ImageListProvider = this.ribbonGroupColorScheme;
			this.ribbonGroupColorScheme.ImageKey = "";
			this.ribbonGroupColorScheme.Key = "ribbonGroupColorScheme";
			// The group's Key and Name both use the string "ribbonGroupColorScheme", following the
			// same convention as the other groups.
			this.ribbonGroupColorScheme.Name = "ribbonGroupColorScheme";
		}
	}
}
