/*
 * Draws the image held by an ImageStorage into a target rectangle. It either stretches the image
 * to the rectangle or draws it at its own size times a zoom factor, placed by alignment and
 * offset. The image is read from the storage on every call, and drawing with alpha goes through
 * UtilDrawing.DrawImage.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	public class ImageDrawer
	{
		private ImageStorage _imgStorage;

		public ImageDrawer(ImageStorage imgStorage)
		{
			_imgStorage = imgStorage;
		}

		public void Init()
		{
		}

		/// <summary>
		/// Draws without alpha straight through Graphics, and does nothing when g or the image is
		/// null.
		/// </summary>
		public void Draw(Graphics g, RectangleF r)
		{
			if (g != null && _imgStorage.Image != null)
			{
				g.DrawImage(_imgStorage.Image, r);
			}
		}

		public void Draw(Graphics g, RectangleF r, int alpha)
		{
			UtilDrawing.DrawImage(g, _imgStorage.Image, r, alpha);
		}

		public void Draw(Graphics g, RectangleF r, int alpha, StretchSettings settings, float zoomFactor)
		{
			if (g == null || _imgStorage.Image == null)
			{
				return;
			}
			if (settings == null)
			{
				Draw(g, r, alpha);
				return;
			}
			// Any other StretchType draws nothing.
			switch (settings.StretchType)
			{
			case ImageStretchType.OriginalSize:
				DrawImageWithOriginalSize(g, r, alpha, settings.Align, settings.Offset, zoomFactor);
				break;
			case ImageStretchType.FitToFill:
				UtilDrawing.DrawImage(g, _imgStorage.Image, r, alpha);
				break;
			case ImageStretchType.ZoomByPercent:
			{
				// The offset scales by the incoming zoom only, before that zoom is multiplied by
				// the percentage. With zoom 2, ZoomFactor 50 and offset (10,5), the image draws at
				// zoom 1 with offset (20,10).
				double offsetX = (double)zoomFactor * settings.Offset.X;
				double offsetY = (double)zoomFactor * settings.Offset.Y;
				zoomFactor = (float)((double)zoomFactor * settings.ZoomFactor / 100.0);
				DrawImageWithOriginalSize(g, r, alpha, settings.Align, offsetX, offsetY, zoomFactor);
				break;
			}
			}
		}

		private void DrawImageWithOriginalSize(Graphics g, RectangleF r, int alpha, AlignType align, Offset offset, float zoomFactor)
		{
			double offsetX = offset.X * (double)zoomFactor;
			double offsetY = offset.Y * (double)zoomFactor;
			DrawImageWithOriginalSize(g, r, alpha, align, offsetX, offsetY, zoomFactor);
		}

		private void DrawImageWithOriginalSize(Graphics g, RectangleF r, int alpha, AlignType align, double offsetX, double offsetY, float zoomFactor)
		{
			float x = r.X;
			float y = r.Y;
			Image image = _imgStorage.Image;
			if (image != null)
			{
				float width = image.Width * zoomFactor;
				float height = image.Height * zoomFactor;
				switch (align)
				{
				case AlignType.LeftTop:
					x = (float)((double)r.X + offsetX);
					y = (float)((double)r.Y + offsetY);
					break;
				// Centering ignores the offset. Any other alignment keeps r's top-left corner with
				// no offset. With a width of 100, an image 40 wide and zoom 1.5, x becomes r.X +
				// 20.
				case AlignType.Center:
					x = r.X + (r.Width - width) / 2f;
					y = r.Y + (r.Height - height) / 2f;
					break;
				}
				RectangleF r2 = new RectangleF(x, y, width, height);
				UtilDrawing.DrawImage(g, _imgStorage.Image, r2, alpha);
			}
		}
	}
}
