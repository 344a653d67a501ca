/*
 * Saves the smoothing, interpolation, pixel offset and text rendering settings of a Graphics,
 * applies the low or high quality preset chosen by GraphicsQuality, and writes the saved settings
 * back on Dispose. Any other quality value leaves the settings unchanged. The finalizer does not
 * restore them, so the object must be disposed, typically in a using block.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using minoTec.Interface;

namespace minoTec.Utility
{
	/// <summary>
	/// A scoped object, enable set graphics to a requested quality state. When out of scope,
	/// restore to its original quality automatically.
	/// </summary>
	public class AutoRestoreGraphics : IDisposable
	{
		#region Constructor and Destructor
		public AutoRestoreGraphics(Graphics g, GraphicsQuality quality)
		{
			_graphics = g;
			// Captured before the preset is applied, so Dispose returns to the caller's settings
			// and not to the preset.
			_smoothingMode = g.SmoothingMode;
			_interpolationMode = g.InterpolationMode;
			_pixelOffsetMode = g.PixelOffsetMode;
			_textRenderingHint = g.TextRenderingHint;
			
			switch (quality)
			{
				case GraphicsQuality.Low:
				{
					UtilDrawing.SetLowestQualityForGraphics(g);
					break;
				}
				case GraphicsQuality.High:
				{
					UtilDrawing.SetHighQualityForGraphics(g);
					break;
				}
			}
		}
		~AutoRestoreGraphics()
		{
			Dispose(false);
		}
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					RestoreOriginalValues();
				}

				_disposed = true;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Variables
		bool _disposed;
		Graphics _graphics;
		SmoothingMode _smoothingMode;
		InterpolationMode _interpolationMode;
		PixelOffsetMode _pixelOffsetMode;
		TextRenderingHint _textRenderingHint;
		#endregion
		#region Methods
		/// <summary>
		/// Runs only from Dispose(true); the constructor has already dereferenced g, so _graphics
		/// is not null here.
		/// </summary>
		void RestoreOriginalValues()
		{
			_graphics.SmoothingMode = _smoothingMode;
			_graphics.InterpolationMode = _interpolationMode;
			_graphics.PixelOffsetMode = _pixelOffsetMode;
			_graphics.TextRenderingHint = _textRenderingHint;
		}
		#endregion
    }
}
