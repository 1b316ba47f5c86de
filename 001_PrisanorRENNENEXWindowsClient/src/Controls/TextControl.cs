using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NorvoZo
{
	public enum PageSizes { A3, A4, A5, Executive, Legal, Letter, Statement, Tabloid, Custom }

	/// <summary>Rich text editor for documents: page setup in hundredths of an inch, pages laid out for printing and PDF.</summary>
	public class TextControl : RichTextBox
	{
		private Size mPageSize = new Size(850, 1100);
		private Margins mMargins = new Margins(100, 100, 100, 100);

		public TextControl() { AcceptsTab = true; HideSelection = false; }

		public Size PageSize { get { return mPageSize; } set { mPageSize = value; FitWidth(); } }
		public Margins PageMargins { get { return mMargins; } set { mMargins = value; FitWidth(); } }
		public bool Landscape { get { return mPageSize.Width > mPageSize.Height; } }
		public float LineSpacing { get; set; } = 1f;

		public static Size SizeOf(PageSizes size)
		{
			switch (size)
			{
				case PageSizes.A3: return new Size(1169, 1654);
				case PageSizes.A4: return new Size(827, 1169);
				case PageSizes.A5: return new Size(583, 827);
				case PageSizes.Executive: return new Size(725, 1050);
				case PageSizes.Legal: return new Size(850, 1400);
				case PageSizes.Statement: return new Size(550, 850);
				case PageSizes.Tabloid: return new Size(1100, 1700);
				default: return new Size(850, 1100);
			}
		}

		/// <summary>The document as RTF with its page setup (twips) and line spacing; page breaks are \page.</summary>
		public string DocumentRtf
		{
			get
			{
				Func<int, int> twips = h => (int)Math.Round(h * 14.4);
				string head = string.Format("\\paperw{0}\\paperh{1}\\margl{2}\\margr{3}\\margt{4}\\margb{5}{6}{{\\*\\linespacing {7}}}", twips(mPageSize.Width), twips(mPageSize.Height),
					twips(mMargins.Left), twips(mMargins.Right), twips(mMargins.Top), twips(mMargins.Bottom), Landscape ? "\\landscape" : "", (int)(LineSpacing * 100));
				string rtf = Rtf.Replace("\f", "\\page ");
				return rtf.Insert(rtf.IndexOf("{\\fonttbl", StringComparison.Ordinal) is int i && i > 0 ? i : 6, head);
			}
			set
			{
				Func<string, int, int> twips = (word, def) => { Match m = Regex.Match(value, "\\\\" + word + "(-?\\d+)"); return m.Success ? (int)Math.Round(int.Parse(m.Groups[1].Value) / 14.4) : def; };
				mMargins = new Margins(twips("margl", 100), twips("margr", 100), twips("margt", 100), twips("margb", 100));
				Match s = Regex.Match(value, "\\{\\\\\\*\\\\linespacing (\\d+)\\}");
				LineSpacing = s.Success ? int.Parse(s.Groups[1].Value) / 100f : 1f;
				PageSize = new Size(twips("paperw", 850), twips("paperh", 1100));
				Rtf = Regex.Replace(value, "\\\\page(?![a-z])", "\\'0c");
			}
		}

		private void FitWidth()
		{
			using (Graphics g = CreateGraphics())
				Width = RightMargin = Math.Max(50, (int)((mPageSize.Width - mMargins.Left - mMargins.Right) * g.DpiX / 100));
		}

		// A font or colour chosen with nothing selected waits at the caret for the characters typed there: Mono's text box would keep it as an
		// empty run, which its paint cannot draw once the text around it is deleted. mTyped is where those characters begin.
		private int mCaret = -1, mTyped = -1;
		private Font mCaretFont;
		private Color mCaretColor, mCaretBackColor;

		public new Font SelectionFont { get { return AtCaret && mCaretFont != null ? mCaretFont : base.SelectionFont; } set { if (HoldAtCaret()) mCaretFont = value; else base.SelectionFont = value; } }
		public new Color SelectionColor { get { return AtCaret && !mCaretColor.IsEmpty ? mCaretColor : base.SelectionColor; } set { if (HoldAtCaret()) mCaretColor = value; else base.SelectionColor = value; } }
		public new Color SelectionBackColor { get { return AtCaret && !mCaretBackColor.IsEmpty ? mCaretBackColor : base.SelectionBackColor; } set { if (HoldAtCaret()) mCaretBackColor = value; else base.SelectionBackColor = value; } }

		private bool AtCaret { get { return mCaret == SelectionStart && SelectionLength == 0; } }

		/// <summary>True when nothing is selected, so that what is set waits at the caret.</summary>
		private bool HoldAtCaret()
		{
			if (SelectionLength > 0) return false;
			if (!AtCaret) { mCaret = SelectionStart; mCaretFont = null; mCaretColor = mCaretBackColor = Color.Empty; }
			mTyped = mCaret;
			return true;
		}

		protected override void OnSelectionChanged(EventArgs e) { if (!AtCaret) mCaret = -1; base.OnSelectionChanged(e); }

		/// <summary>Each character typed at a caret that holds a font or colour is put in with them, and so are those typed there before it:
		/// at a line's end Mono's text box moves a run one character long on to the next character inserted.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || !AtCaret || char.IsControl(e.KeyChar)) return;
			int at = mCaret;
			SelectedText = e.KeyChar.ToString();
			Select(mTyped, at + 1 - mTyped);
			if (mCaretFont != null) base.SelectionFont = mCaretFont;
			if (!mCaretColor.IsEmpty) base.SelectionColor = mCaretColor;
			if (!mCaretBackColor.IsEmpty) base.SelectionBackColor = mCaretBackColor;
			Select(at + 1, 0);
			mCaret = at + 1;
			e.Handled = true;
		}

		private static readonly StringFormat Typographic = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces };

		private class Piece { public string Text; public Font Font; public Color Fore; public float X, Width; }
		private class Line { public List<Piece> Pieces = new List<Piece>(); public float Height; public bool Break; }

		/// <summary>Lays the text out on pages of the page size, in pixels of g: lines wrap at words, '\f' starts a new page.</summary>
		private List<List<Line>> Paginate(Graphics g)
		{
			int start = SelectionStart, length = SelectionLength;
			float scale = g.DpiX / 100f, width = (mPageSize.Width - mMargins.Left - mMargins.Right) * scale, height = (mPageSize.Height - mMargins.Top - mMargins.Bottom) * scale;
			List<Line> lines = new List<Line>();
			Line line = new Line();
			HorizontalAlignment align = HorizontalAlignment.Left;
			string text = Text;
			Action close = () =>
			{
				float used = line.Pieces.Count == 0 ? 0 : line.Pieces[line.Pieces.Count - 1].X + g.MeasureString(line.Pieces[line.Pieces.Count - 1].Text.TrimEnd(), line.Pieces[line.Pieces.Count - 1].Font, PointF.Empty, Typographic).Width;
				float shift = align == HorizontalAlignment.Center ? (width - used) / 2 : align == HorizontalAlignment.Right ? width - used : 0;
				foreach (Piece p in line.Pieces) { p.X += shift; line.Height = Math.Max(line.Height, p.Font.GetHeight(g)); }
				if (line.Height == 0) line.Height = Font.GetHeight(g);
				lines.Add(line);
				line = new Line();
			};
			for (int i = 0; i < text.Length;)
			{
				if (text[i] == '\n' || text[i] == '\f') { close(); if (text[i++] == '\f') lines[lines.Count - 1].Break = true; continue; }
				Select(i, 1);
				if (line.Pieces.Count == 0) align = SelectionAlignment;
				Font font = SelectionFont ?? Font;
				Color fore = SelectionColor;
				int end = i + 1;
				while (text[i] != '\t' && end < text.Length && text[end] != '\n' && text[end] != '\f' && text[end] != '\t' && !(text[end - 1] == ' ' && text[end] != ' ')) end++;
				for (int k = i + 1; k < end; k++) { Select(k, 1); if (!font.Equals(SelectionFont) || SelectionColor != fore) { end = k; break; } }
				string word = text[i] == '\t' ? "        " : text.Substring(i, end - i);
				float w = g.MeasureString(word, font, PointF.Empty, Typographic).Width;
				float x = line.Pieces.Count == 0 ? 0 : line.Pieces[line.Pieces.Count - 1].X + line.Pieces[line.Pieces.Count - 1].Width;
				if (x > 0 && x + g.MeasureString(word.TrimEnd(), font, PointF.Empty, Typographic).Width > width) { close(); x = 0; }
				line.Pieces.Add(new Piece { Text = word, Font = font, Fore = fore, X = x, Width = w });
				i = end;
			}
			if (line.Pieces.Count > 0) close();
			Select(start, length);
			List<List<Line>> pages = new List<List<Line>> { new List<Line>() };
			float y = 0;
			foreach (Line l in lines)
			{
				float h = l.Height * LineSpacing;
				if (y + h > height && pages[pages.Count - 1].Count > 0) { pages.Add(new List<Line>()); y = 0; }
				pages[pages.Count - 1].Add(l);
				y += h;
				if (l.Break) { pages.Add(new List<Line>()); y = 0; }
			}
			return pages;
		}

		private void DrawPage(Graphics g, List<Line> page)
		{
			float scale = g.DpiX / 100f, y = mMargins.Top * scale;
			foreach (Line l in page)
			{
				foreach (Piece p in l.Pieces)
				{
					using (Brush b = new SolidBrush(p.Fore)) g.DrawString(p.Text, p.Font, b, mMargins.Left * scale + p.X, y + l.Height - p.Font.GetHeight(g), Typographic);
				}
				y += l.Height * LineSpacing;
			}
		}

		/// <summary>A print document that prints the pages on paper of the page size, each the picture that Save as PDF draws: Mono's
		/// printer graphics size and place text unlike their lines.</summary>
		public PrintDocument CreatePrintDocument()
		{
			PrintDocument doc = new PrintDocument();
			List<List<Line>> pages = null;
			float dpi = 0;
			int next = 0;
			// A landscape page is a turned sheet, not Landscape: Mono asks CUPS for "landscape" too, which turns pages after the first.
			doc.DefaultPageSettings.PaperSize = new PaperSize("Document", mPageSize.Width, mPageSize.Height);
			doc.DefaultPageSettings.Margins = mMargins;
			doc.BeginPrint += (s, e) => { pages = null; next = 0; };
			doc.PrintPage += (s, e) =>
			{
				if (pages == null) pages = Paginate(out dpi);
				using (Bitmap page = PagePicture(pages[next++], dpi)) e.Graphics.DrawImage(page, e.PageBounds);
				e.HasMorePages = next < pages.Count;
			};
			return doc;
		}

		/// <summary>The pages laid out at the screen's resolution, which dpi receives.</summary>
		private List<List<Line>> Paginate(out float dpi)
		{
			using (Bitmap measure = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(measure)) { dpi = g.DpiX; return Paginate(g); }
		}

		/// <summary>The page drawn as a picture at twice the screen resolution.</summary>
		private Bitmap PagePicture(List<Line> page, float dpi)
		{
			Bitmap bmp = new Bitmap((int)(mPageSize.Width * dpi / 50), (int)(mPageSize.Height * dpi / 50));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				g.ScaleTransform(2, 2);
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				DrawPage(g, page);
			}
			return bmp;
		}

		/// <summary>Writes the pages to a PDF file, each page drawn as a picture at twice the screen resolution.</summary>
		public void SaveAsPdf(string path)
		{
			using (PdfSharp.Pdf.PdfDocument pdf = new PdfSharp.Pdf.PdfDocument())
			{
				float dpi;
				foreach (List<Line> page in Paginate(out dpi))
				{
					using (Bitmap bmp = PagePicture(page, dpi))
					using (MemoryStream ms = new MemoryStream())
					{
						bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
						ms.Position = 0;
						PdfSharp.Pdf.PdfPage p = pdf.AddPage();
						p.Width = PdfSharp.Drawing.XUnit.FromInch(mPageSize.Width / 100.0);
						p.Height = PdfSharp.Drawing.XUnit.FromInch(mPageSize.Height / 100.0);
						using (PdfSharp.Drawing.XGraphics xg = PdfSharp.Drawing.XGraphics.FromPdfPage(p))
						using (PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(ms))
							xg.DrawImage(img, 0, 0, p.Width.Point, p.Height.Point);
					}
				}
				pdf.Save(path);
			}
		}
	}
}
