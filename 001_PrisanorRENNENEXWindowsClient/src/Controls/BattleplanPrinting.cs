using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Prisanor.RENNENEX.Platform;
using Prisanor.RENNENEX.WindowsClient.ViewDataHandlers;

namespace Prisanor.RENNENEX.WindowsClient.Controls
{
	/// <summary>
	/// Prints a battle plan (a heading, then each section's numbered targets with a status box), on paper through a
	/// print dialog or to a PDF file. Units are hundredths of an inch.
	/// </summary>
	public class BattleplanPrinting : Component
	{
		private PrintDocument mDocument = new PrintDocument();
		private Font mFont = new Font("DejaVu Sans", 10f), mBold = new Font("DejaVu Sans", 10f, FontStyle.Bold), mTitleFont = new Font("DejaVu Sans", 14f, FontStyle.Bold);
		private string mHeading = "";
		private UIBPTargets mTargets;
		private int mRow;

		public BattleplanPrinting(IContainer container)
		{
			container.Add(this);
			mDocument.BeginPrint += (s, e) => mRow = 0;
			mDocument.PrintPage += (s, e) =>
			{
				// Hundredths of an inch as points scaled by 0.72: Mono's printer graphics place text in points, whatever the page unit,
				// and keep the transform from page to page.
				e.Graphics.PageUnit = GraphicsUnit.Point;
				e.Graphics.ResetTransform();
				e.Graphics.ScaleTransform(0.72f, 0.72f);
				e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds);
			};
		}

		public User User { get; set; }
		public string Office2007ColorScheme { get; set; }
		public Color Office2007CustomColor { get; set; }

		internal void Print(string heading, UIBPTargets targets)
		{
			mHeading = heading;
			mTargets = targets;
			mDocument.DocumentName = heading.Split('\n')[0];
			using (PrintDialog dialog = new PrintDialog { Document = mDocument, UseEXDialog = true })
				if (dialog.ShowDialog() == DialogResult.OK) mDocument.Print();
		}

		/// <summary>Each Letter page is drawn at 200 dpi and placed as an image.</summary>
		internal void PrintToPDF(string fileName, string heading, UIBPTargets targets)
		{
			mHeading = heading;
			mTargets = targets;
			mRow = 0;
			using (PdfDocument pdf = new PdfDocument())
			{
				for (bool more = true; more; )
				{
					using (Bitmap bitmap = new Bitmap(1700, 2200))
					using (MemoryStream stream = new MemoryStream())
					{
						bitmap.SetResolution(100, 100);
						using (Graphics g = Graphics.FromImage(bitmap))
						{
							g.Clear(Color.White);
							g.ScaleTransform(2f, 2f);
							more = DrawPage(g, new Rectangle(75, 75, 700, 950));
						}
						bitmap.Save(stream, ImageFormat.Png);
						PdfPage page = pdf.AddPage();
						page.Width = XUnit.FromInch(8.5);
						page.Height = XUnit.FromInch(11);
						using (XGraphics xg = XGraphics.FromPdfPage(page))
						using (XImage image = XImage.FromStream(stream))
							xg.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
					}
				}
				pdf.Save(fileName);
			}
		}

		/// <summary>Draws the targets from mRow on; true when some are left for another page.</summary>
		private bool DrawPage(Graphics g, Rectangle r)
		{
			float y = r.Top;
			if (mRow == 0)
			{
				SizeF size = g.MeasureString(mHeading, mTitleFont, r.Width);
				g.DrawString(mHeading, mTitleFont, Brushes.Black, new RectangleF(r.Left, y, r.Width, size.Height));
				y += size.Height + 20;
			}
			string section = mRow > 0 ? mTargets[mRow - 1].Section : null;
			for (; mRow < mTargets.Count; mRow++)
			{
				UIBPTarget t = mTargets[mRow];
				bool header = t.Section != section;
				SizeF size = g.MeasureString(t.Target, mFont, r.Width - 80);
				float height = size.Height + (header ? mBold.Height + 12 : 0);
				if (y + height > r.Bottom && y > r.Top) return true;
				if (header)
				{
					y += 8;
					g.DrawString(t.Section, mBold, Brushes.Black, r.Left, y);
					y += mBold.Height + 4;
					section = t.Section;
				}
				g.DrawString(t.TargetNumber + ".", mFont, Brushes.Black, r.Left + 15, y);
				g.DrawString(t.Target, mFont, Brushes.Black, new RectangleF(r.Left + 50, y, r.Width - 80, size.Height));
				g.DrawRectangle(Pens.Black, r.Right - 15, y + 2, 12, 12);
				if (t.Status) g.DrawString("X", mBold, Brushes.Black, r.Right - 15, y);
				y += Math.Max(size.Height, 16) + 4;
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mDocument.Dispose();
				mFont.Dispose();
				mBold.Dispose();
				mTitleFont.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
