/*
 * Caches a soft-shadow bitmap for one shape and paints it at the shape's position in view
 * coordinates. SoftShadowCreator builds the bitmap and its image-space margins on the first draw
 * or on an explicit UpdateShadow. Later draws reuse the bitmap and only recompute its view
 * rectangle from the shape extent, shadow offset and zoom. DrawShadow rebuilds only when no bitmap
 * is held, so after a shape's style changes the caller must call UpdateShadow or Clear to get a
 * new bitmap.
 */
using System;
using minoTec.Interface;
using System.Drawing;
using minoTec.Utility;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace minoTec.Render
{
	public class ShapeSoftShadowController : IDisposable
	{
		#region Constructor

		public ShapeSoftShadowController()
		{
			_shadowCreator = new SoftShadowCreator();
		}

		/// <summary>
		/// Dispose(false) skips Clear, so the finalizer does not dispose the bitmap.
		/// </summary>
		~ShapeSoftShadowController()
		{
			Dispose(false);
		}
		#endregion

		#region Private Data

		bool _disposed = false;

		private Bitmap _bmp = null;
		//when pen width = 1, shape.Extent doesn't really contain the shape content, need to *expand
		private double _xMarginShadowBitmap = 0.0;
		/// <summary>
		/// Both margins are in image units and are set as out parameters by
		/// CreateShapeShadowBitmap.
		/// </summary>
		private double _yMarginShadowBitmap = 0.0;
		private SoftShadowCreator _shadowCreator;
		#endregion

		#region Draw

		public void DrawShadow(Graphics g, Shape shape, IImageSpaceConverter imageSpaceConverter)
		{
			if (_bmp == null)
			{
				// The bitmap is built lazily, only when none is cached.
				UpdateShadow(shape);
			}

			RectangleF viewBmpBounds = CalcShadowBitmapSizeInViewCoord(shape, imageSpaceConverter);
			if (shape.InRotation)
			{
				DrawShadowBitmapWithRotation(g, viewBmpBounds, shape, imageSpaceConverter);
			}
			else
			{
				DrawShadowBitmap(g, viewBmpBounds);
			}
		}
		#endregion

		#region Update Shadow

		public void UpdateShadow(Shape shape)
		{
			// Clear disposes the previous bitmap before the new one replaces it.
			Clear();
			_bmp = _shadowCreator.CreateShapeShadowBitmap(shape, shape.StyleSettings,
				out _xMarginShadowBitmap, out _yMarginShadowBitmap);
		}
		#endregion

		#region Shadow Creator

		public void Clear()
		{
			if (_bmp != null)
			{
				_bmp.Dispose();
				_bmp = null;
			}
		}
		#endregion

		#region Private APIs

		private RectangleF CalcShadowBitmapSizeInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
		{
			RectangleF imgBounds = shape.Extent;

			double imgOffsetX, imgOffsetY;
			ShadowDrawer.CalcShapeShadowOffset(shape, out imgOffsetX, out imgOffsetY);
			double viewMarginShadowBitmapX = imageSpaceConverter.DistanceImageToView(this._xMarginShadowBitmap);
			double viewMarginShadowBitmapY = imageSpaceConverter.DistanceImageToView(this._yMarginShadowBitmap);
			double viewShadowOffsetX = imageSpaceConverter.DistanceImageToView(imgOffsetX);
			double viewShadowOffsetY = imageSpaceConverter.DistanceImageToView(imgOffsetY);

			PointF viewLT = new PointF(imgBounds.X, imgBounds.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref viewLT);

			// Example: view left-top x 100, an x margin of 4 image units and an x offset of 3 at
			// zoom 2 become 8 and 6, so x = 100 - 8 + 6 = 98.
			double viewX = viewLT.X - viewMarginShadowBitmapX + viewShadowOffsetX;
			double viewY = viewLT.Y - viewMarginShadowBitmapY + viewShadowOffsetY;
			// The bitmap's pixel size is treated as an image-space distance, so its drawn size
			// scales with the zoom.
			double viewWidth = imageSpaceConverter.DistanceImageToView(this._bmp.Width);
			double viewHeight = imageSpaceConverter.DistanceImageToView(this._bmp.Height);

			return new RectangleF((float)viewX, (float)viewY, (float)viewWidth, (float)viewHeight);
		}

		private void DrawShadowBitmapWithRotation(Graphics g, RectangleF r, Shape shape, IImageSpaceConverter imageSpaceConverter)
		{
			GraphicsState state = g.Save();
			try
			{
				PointF viewCenter = CalcShadowCenterInViewCoord(shape, imageSpaceConverter);

				// ResetTransform drops the caller's transform; the saved state brings it back in
				// the finally block.
				g.ResetTransform();
				g.TranslateTransform(viewCenter.X, viewCenter.Y);
				g.RotateTransform((float)shape.Rotation);

				// The rectangle is made relative to the shape center, the origin of the translated
				// and rotated transform, so the shadow turns about that center.
				UtilGraphic.RelateToPoint(ref r, viewCenter);

				DrawShadowBitmap(g, r);
			}
			finally
			{
				g.Restore(state);
			}
		}

		private void DrawShadowBitmap(Graphics g, RectangleF r)
		{
			g.DrawImage(this._bmp, r);
		}

		private PointF CalcShadowCenterInViewCoord(Shape shape, IImageSpaceConverter imageSpaceConverter)
		{
			PointF point = new PointF(shape.Center.X, shape.Center.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref point);
			return point;
		}
		#endregion

		#region IDispose
		public void Dispose()
		{
			this.Dispose(true);
			// After the bitmap is released the finalizer has nothing left to do, so it is
			// suppressed.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					this.Clear();
				}
				_disposed = true;
			}
		}
		#endregion
	}
}
