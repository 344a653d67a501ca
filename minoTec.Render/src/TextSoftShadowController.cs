/*
 * Draws a soft text shadow by caching one shadow bitmap built by SoftShadowCreator, then placing
 * it in view coordinates on each draw. DrawShadow builds the bitmap lazily on first use. After
 * that the cached bitmap is reused until UpdateShadow or Clear runs, so callers must call one of
 * them whenever the shape or its shadow settings change. The bitmap carries an empty margin on
 * each side, stored in image coordinates. The drawing rectangle subtracts that margin and adds the
 * shadow offset. Rotated shapes are drawn through a temporary Graphics rotation about the shape
 * centre rather than by rotating the bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;
using Point = System.Drawing.Point;

namespace minoTec.Render
{
	public class TextSoftShadowController : IDisposable
	{
		/// <summary>
		/// Cached shadow image, owned by this instance. When it is null, the next DrawShadow builds
		/// it again.
		/// </summary>
		private Bitmap _bmp;
		private bool _disposed;
		private SoftShadowCreator _shadowCreator;

		/// <summary>
		/// 影のビットマップ生成に影のサイズ分の余白を含んでいる。
		/// ここには、その余白分のサイズ（片側）を画像の座標系で保持している。
		/// </summary>
		private double _xMarginShadowBitmap;

		/// <summary>
		/// 影のビットマップ生成に影のサイズ分の余白を含んでいる。
		/// ここには、その余白分のサイズ（片側）を画像の座標系で保持している。
		/// </summary>
		private double _yMarginShadowBitmap;

		public TextSoftShadowController()
		{
			_shadowCreator = new SoftShadowCreator();
		}

		/// <summary>
		/// The finalizer passes false, so Clear is skipped and the bitmap is released only through
		/// the public Dispose.
		/// </summary>
		~TextSoftShadowController()
		{
			Dispose(false);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Guarding with _disposed means repeat Dispose calls do nothing.
			if (!_disposed)
			{
				if (disposing)
				{
					Clear();
				}

				_disposed = true;
			}
		}

		/// <summary>
		/// 影の描画
		/// </summary>
		/// <param name="g"></param>
		/// <param name="shape"></param>
		/// <param name="imageSpaceConverter">ビュー空間→画像空間への変換クラス</param>
		public void DrawShadow(Graphics g, Shape shape, IImageSpaceConverter imageSpaceConverter)
		{
			this.DrawShadow(g, shape, shape.StyleSettings, imageSpaceConverter);
		}

		/// <summary>
		/// 影の描画
		/// </summary>
		/// <param name="g"></param>
		/// <param name="shape">影の形</param>
		/// <param name="styleSettings">影のスタイル設定</param>
		/// <param name="imageSpaceConverter">ビュー空間→画像空間への変換クラス</param>
		public void DrawShadow(Graphics g, Shape shape, StyleSettings styleSettings,
			IImageSpaceConverter imageSpaceConverter)
		{
			// Only a missing bitmap triggers a rebuild, so a changed shape keeps its old shadow
			// until UpdateShadow or Clear is called.
			if (_bmp == null)
			{
				this.UpdateShadow(shape, styleSettings);
			}

			ShadowSettings shadowSettings = styleSettings.TextEffect.ShadowSettings;
			// This needs _bmp and the margins set by UpdateShadow, which is why the lazy build
			// above has to run first.
			RectangleF rbmp = this.CalcShadowBitmapSizeInViewCoord(shape.Extent, shadowSettings, imageSpaceConverter);
			if (shape.InRotation)
			{
				this.DrawShadowBitmapWithRotation(g, rbmp, shape, shadowSettings, imageSpaceConverter);
			}
			else
			{
				this.DrawShadowBitmap(g, rbmp);
			}
		}

		public void DrawShadowAtCenter(Graphics g, Shape shape, TextEffectSettings textEffect,
			IImageSpaceConverter imageSpaceConverter, PointF ptCenter)
		{
			ShadowSettings shadowSettings = textEffect.ShadowSettings;
		}

		/// <summary>
		/// 影の更新
		/// 影自体が変わった場合は、影描画用のビットマップを更新する。
		/// </summary>
		/// <param name="shape">影の形</param>
		/// <param name="styleSettings">影のスタイル設定</param>
		public void UpdateShadow(Shape shape, StyleSettings styleSettings)
		{
			// Disposing the previous bitmap first keeps it from being lost when _bmp is
			// reassigned. The creator call also overwrites both margin fields.
			this.Clear();
			_bmp = _shadowCreator.CreateTextShadowBitmap(shape, styleSettings, out _xMarginShadowBitmap,
				out _yMarginShadowBitmap);
		}

		/// <summary>
		/// 影描画用のビットマップと情報のクリア
		/// </summary>
		public void Clear()
		{
			if (_bmp != null)
			{
				_bmp.Dispose();
				_bmp = null;
			}
		}

		/// <summary>
		/// 影描画用ビットマップの大きさだけど描画矩形を求める
		/// ビットマップ内に影の余白を含んでいるので、ビットマップとしては図形や図形で＿
		/// ない。このため、画像座標系→ビュー座標系の変換と図形と影の余白を考慮して描画矩形を求めている。
		/// </summary>
		/// <param name="rShapeExtent">実際の図形の描画位置</param>
		/// <param name="shadowSettings">影の設定</param>
		/// <param name="imageSpaceConverter">ビュー空間→画像空間への変換クラス</param>
		private RectangleF CalcShadowBitmapSizeInViewCoord(RectangleF rShapeExtent, ShadowSettings shadowSettings,
			IImageSpaceConverter imageSpaceConverter)
		{
			double xOffset;
			double yOffset;
			// The offset is computed with a factor of 1.0 and then converted like any other
			// image-space distance below.
			ShadowDrawer.CalcShadowOffset(shadowSettings, 1.0, out xOffset, out yOffset);
			double marginX = imageSpaceConverter.DistanceImageToView(_xMarginShadowBitmap);
			double marginY = imageSpaceConverter.DistanceImageToView(_yMarginShadowBitmap);
			xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
			yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
			PointF ptStart = new PointF(rShapeExtent.X, rShapeExtent.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptStart);
			// Worked example: if the extent corner maps to (100, 50), a 10-pixel margin converts
			// to 5, and the offset converts to (2, 2), then the left edge is 100 - 5 + 2 = 97.
			double x = ptStart.X - marginX + xOffset;
			double y = ptStart.Y - marginY + yOffset;
			// The size comes from the bitmap's own pixel size, margins included, so the margin
			// subtracted from the corner is drawn as empty border.
			double bw = imageSpaceConverter.DistanceImageToView(_bmp.Width);
			double bh = imageSpaceConverter.DistanceImageToView(_bmp.Height);
			return new RectangleF((float)x, (float)y, (float)bw, (float)bh);
		}

		/// <summary>
		/// 回転付きの場合
		/// </summary>
		/// <param name="g"></param>
		/// <param name="r">影の描画位置</param>
		/// <param name="shape"></param>
		/// <param name="shadowSettings">影設定</param>
		/// <param name="imageSpaceConverter">ビュー空間→画像空間への変換クラス</param>
		private void DrawShadowBitmapWithRotation(Graphics g, RectangleF r, Shape shape, ShadowSettings shadowSettings,
			IImageSpaceConverter imageSpaceConverter)
		{
			//回転付きの場合は、画像回転処理が面倒なので、Graphicsの回転機能を使う
			//このため、回転の中心をShape座標系→ビュー座標系へ変換
			GraphicsState save = g.Save();
			try
			{
				PointF ptRotate = this.CalcShadowCenterInViewCoord(shape, shadowSettings, imageSpaceConverter);
				// Any transform already on g is discarded here. The new origin is the shape centre
				// in view coordinates, and RotateTransform takes shape.Rotation in degrees.
				g.ResetTransform();
				g.TranslateTransform(ptRotate.X, ptRotate.Y);
				g.RotateTransform((float)shape.Rotation);
				// r is given in view coordinates, so it is passed through RelateToPoint against
				// ptRotate before drawing in the translated and rotated frame.
				UtilGraphic.RelateToPoint(ref r, ptRotate);
				this.DrawShadowBitmap(g, r);
			}
			finally
			{
				// Restoring inside finally gives the caller back its original transform even if
				// drawing throws.
				g.Restore(save);
			}
		}

		private void DrawShadowBitmap(Graphics g, RectangleF r)
		{
			g.DrawImage(_bmp, r);
		}

		private PointF CalcShadowCenterInViewCoord(Shape shape, ShadowSettings shadowSettings, IImageSpaceConverter imageSpaceConverter)
		{
			//回転には、Shape座標系の回転中心をビュー座標系へ変換して使う
			//回転させて、Shape座標系を考慮してビュー座標系からずらそうとすると、shadowSettingsとimageSpaceConverterのスケールの掛け算は不要
			PointF ptRotate = new PointF(shape.Center.X, shape.Center.Y);
			// Only the shape centre is converted. Shadow settings and converter scale are not
			// applied to the rotation point.
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptRotate);
			return ptRotate;
		}

		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the finalizer no longer needs to run.
			GC.SuppressFinalize(this);
		}
	}
}
