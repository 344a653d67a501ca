/*
 * Prints the image open in the picture box on one page. Print builds a PrintDocument, sets its
 * orientation from the print settings or from the image's shape, and prints once the user confirms
 * the dialog. The page handler reduces the printable area by the margins, fits it to the canvas,
 * and draws the image and document into it.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Controls;
using minoTec.Editor;
using minoTec.Render;
using minoTec.Document;
using minoTec.Utility;
using System.Drawing.Printing;
using System.Drawing;

namespace minoTec.Domain
{
	class PrintController
	{
		private PrintDialog _prnitDialog;
		private IPicBox _picBox;
		private IPicDocument _picDoc;
		private IWin32Window _frmOwner;

		public PrintController(PrintDialog printDialog, IPicBox picBox, IPicDocument picDoc, IWin32Window frmOwner)
		{
			_prnitDialog = printDialog;
			_picBox = picBox;
			_picDoc = picDoc;
			_frmOwner = frmOwner;
		}

		public void Print()
		{
			PrintDocument printDocument = ConstructPrintDocument();
			// With OriginAtMargins false, the graphics origin sits at the printable area's corner,
			// so CalcDrawArea applies the margins as offsets.
			printDocument.OriginAtMargins = false;
			this.ConfigOrientation(printDocument.DefaultPageSettings);
			this._prnitDialog.Document = printDocument;
			if (this._prnitDialog.ShowDialog(this._frmOwner) == DialogResult.OK)
			{
				printDocument.Print();
			}
		}
		private PrintDocument ConstructPrintDocument()
		{
			PrintDocument printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
			return printDocument;
		}
		private Rectangle CalcDrawArea(Margin margin, Rectangle rPrintableArea, bool bLandscape)
		{
			Size canvasSize = this._picBox.CanvasSize;
			Rectangle result = default(Rectangle);
			bool areaIsLandscape = rPrintableArea.Width > rPrintableArea.Height;
			// When the requested orientation disagrees with the printable area's shape, width and
			// height are swapped. Example: an 850 x 1100 area with 50 on each margin and landscape
			// requested gives 1000 x 750 at (50, 50).
			if (bLandscape == areaIsLandscape)
			{
				result.X = (int)margin.Left;
				result.Y = (int)margin.Top;
				result.Width = (int)((float)rPrintableArea.Width - (margin.Left + margin.Right));
				result.Height = (int)((float)rPrintableArea.Height - (margin.Top + margin.Bottom));
			}
			else
			{
				result.X = (int)margin.Left;
				result.Y = (int)margin.Top;
				result.Width = (int)((float)rPrintableArea.Height - (margin.Left + margin.Right));
				result.Height = (int)((float)rPrintableArea.Width - (margin.Top + margin.Bottom));
			}
			// The margin-reduced rectangle and the canvas size go to ZoomToFullExtent, whose
			// result is the area actually drawn.
			return UtilGraphic.ZoomToFullExtent(result, canvasSize);
		}
		private void ConfigOrientation(PageSettings pageSettings)
		{
			PageOrientation pageOrientation = this.DecidePageOrientation();
			// Only a decided Landscape sets the page to landscape; any other result prints
			// portrait.
			if (pageOrientation != PageOrientation.Portrait && pageOrientation == PageOrientation.Landscape)
			{
				pageSettings.Landscape = true;
			}
			else
			{
				pageSettings.Landscape = false;
			}
		}
		private PageOrientation DecidePageOrientation()
		{
			PageOrientation result;
			PrintSettings printSettings = AppEnvironment.GetInstance().AppSettings.PrintSettings;
			Size imageSize = this._picBox.ImageSize;

			switch (printSettings.PageOrientation)
			{
				case PageOrientation.Portrait:
				case PageOrientation.Landscape:
					result = printSettings.PageOrientation;
					break;
				// Any setting other than Portrait or Landscape follows the image: 1600 x 1200
				// gives landscape, while a square image gives portrait.
				default:
					if (imageSize.Width > imageSize.Height)
					{
						result = PageOrientation.Landscape;
					}
					else
					{
						result = PageOrientation.Portrait;
					}
					break;
			}
			return result;
		}
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				// Nothing is drawn without an opened image of positive size, and errors are logged
				// instead of being thrown into the print run. HasMorePages is never set, so each
				// job prints this single page.
				if (this._picBox.HasImageOpened && this._picBox.ImageSize.Width > 0 && this._picBox.ImageSize.Height > 0)
				{
					Margin pageMargin = AppEnvironment.GetInstance().AppSettings.PrintSettings.PageMargin;
					Rectangle printableArea = UtilData.RectF2Rect(e.PageSettings.PrintableArea);
					// Mono reports an empty printable area: the page's bounds serve then. Its
					// libgdiplus draws picture parts in points whatever the page unit, so the page
					// is drawn in points scaled to hundredths of an inch.
					if (printableArea.IsEmpty)
					{
						printableArea = e.PageBounds;
						e.Graphics.PageUnit = GraphicsUnit.Point;
						e.Graphics.ScaleTransform(72f / 100f, 72f / 100f);
					}
					Rectangle drawingArea = this.CalcDrawArea(pageMargin, printableArea, e.PageSettings.Landscape);
					PicBoxHelper.DrawImage(this._picBox, _picDoc, e.Graphics, drawingArea);
				}
			}
			catch (Exception e2)
			{
				LogHelper.ShowError(e2);
			}
		}
	}
}
