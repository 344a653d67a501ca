using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
	/// <summary>
	/// Class that display samples for a Jagged Line Pattern
	/// </summary>
	internal class JaggedLinePatternDisplayer : IListItemsDisplayer
	{
		/// <summary>
		/// Prefered item width
		/// </summary>
		private const int DefaultItemWidth = 100;
		/// <summary>
		/// Prefered item height
		/// </summary>
		private const int DefaultItemHeight = 25;

		/// <summary>
		/// Collection of samples
		/// </summary>
		private List<JaggedSample> _samples;

		/// <summary>
		/// Count of items
		/// </summary>
		public int Count
		{
			// Fixed at ten entries by the constructor, so valid indexes run from 0 to 9.
			get { return  _samples.Count; }
		}

		/// <summary>
		/// Preferred item width
		/// </summary>
		public int PreferedItemWidth
		{
			get { return DefaultItemWidth; }
		}

		/// <summary>
		/// Prefered item height
		/// </summary>
		public int PreferedItemHeight
		{
			get { return DefaultItemHeight; }
		}

		private Color _crHighLighted = Constants.DefaultHighLightedItemColor;
		
		private Color _crHighLightedFrame = Constants.DefaultHighLightedItemFrameColor;
			
		#region init

		/// <summary>
		/// Ctor
		/// </summary>
		public JaggedLinePatternDisplayer()
		{
			_samples = new List<JaggedSample>();
			// List order sets the item index seen by DrawItem(int); inserting or reordering
			// entries shifts every index after it.
			_samples.Add(new JaggedSample(JaggedEdgeType.None,
				Properties.Resources.solidline_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.SinglePeakSine,	
				Properties.Resources.wave_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.Sine,
				Properties.Resources.wave2_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.SingleSurgeSine,
				Properties.Resources.half_wave_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.CubicSine,
				Properties.Resources.zigzag_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.CubicSineWithLowerSurge,
				Properties.Resources.zigzag2_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.CubicSineWithUpperSurge,
				Properties.Resources.square_wave_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.SlashLine,
				Properties.Resources.irregular_line_sample));
			// The three irregular types share one bitmap, but it is not shown for them, because
			// DrawItem draws irregular lines from their point data instead.
			_samples.Add(new JaggedSample(JaggedEdgeType.IrregularLine1,
				Properties.Resources.irregular_line_sample));
			_samples.Add(new JaggedSample(JaggedEdgeType.IrregularLine2,
				Properties.Resources.irregular_line_sample));
		}
		#endregion

		#region public methods

		/// <summary>
		/// Draws item with index
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="index">Item index</param>
		/// <param name="r">Destination rectangle</param>
		public void DrawItem(Graphics g, int index, Rectangle r, bool highLighted)
		{
			// draw only if input param is valid
			if (IsIndexValid(index))
			{
				JaggedEdgeType pattern = _samples[index].JaggedEdgeType;
				DrawItem(g, pattern, r, highLighted);
			}
		}
		/// <summary>
		/// Returns true if index is valid
		/// </summary>
		/// <param name="index">Index</param>
		/// <returns>True if index is valid</returns>
		public bool IsIndexValid(int index)
		{
			return index >= 0 && index < this.Count;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Draws pattern with given sample data
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="pattern">Pattern data structure</param>
		/// <param name="r">Destination rectangle</param>
		public void DrawItem(Graphics g, JaggedEdgeType pattern, Rectangle r, bool highLighted)
		{
			// draw back ground first if is highlighted
			if (highLighted)
			{
				// The background is drawn before the sample so the line remains visible on top of
				// it.
				DrawHighLightedBackground(g, r);
			}

			// is irregular line
			if (JaggedLineHelper.IsIrregularLine(pattern))
			{
				DrawIrregularLine(g, r, pattern);
			}
			// not irregular line
			else
			{
				// Returns null when the type has no sample entry; the null bitmap is passed on to
				// the drawing helper unchecked.
				Bitmap bmp = GetImageByPattern(pattern);
				UtilDrawing.DrawImageAtCenterWithClip(g, bmp, r);
			}
		}
		/// <summary>
		/// Draws highlighted background
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="r">Destination rectangle</param>
		private void DrawHighLightedBackground(Graphics g, Rectangle r)
		{
			using (Brush bkg = new SolidBrush(_crHighLighted))
			{
				using (Pen pen = new Pen(_crHighLightedFrame))
				{
					UtilDrawing.DrawRectangle(g, bkg, pen, r);
				}
			}
		}
		/// <summary>
		/// Gets image (sample images) by index
		/// </summary>
		/// <param name="index">Index</param>
		/// <returns>Bitmap</returns>
		private Bitmap GetImageByIndex(int index)
		{
			Bitmap bmp = null;

			if (IsIndexValid(index))
			{
				bmp = _samples[index].Bitmap;
			}

			return bmp;
		}
		/// <summary>
		/// Gets Bitmap image by pattern type
		/// </summary>
		/// <param name="type">Jagged wave type</param>
		/// <returns>Bitmap</returns>
		private Bitmap GetImageByPattern(JaggedEdgeType type)
		{
			Bitmap bmp = null;

			foreach(JaggedSample s in _samples)
			{
				if (s.JaggedEdgeType == type)
				{
					bmp = s.Bitmap;
					break;
				}
			}

			return bmp;
		}

		/// <summary>
		/// Draws irregular line, either normal or in overlapped state
		/// </summary>
		/// <param name="r">Destination rectangle</param>
		/// <param name="pattern">Pattern</param>
		private void DrawIrregularLine(Graphics g, Rectangle r, JaggedEdgeType pattern)
		{
			IrregularLinePoints line = IrregularLineCollection.GetIrregularLine(pattern);
			// The line is fitted to at most 100 by 25 pixels centred in r, so in a larger cell the
			// sample stays a constant size.
			Rectangle rc = DetermineDrawingArea(r);

			if (line == null)
			{
				return;
			}

			// tansform to point list
			List<PointF> points = line.GetPointsToFitRect(rc);

			// draw the line in normal state
			if (points == null || points.Count<1)
				return;

			// The clip uses the full item rectangle, so points fitted to the smaller centred area
			// can still be cut at the cell edge.
			using (ClipRegionSetter clipper = new ClipRegionSetter(g, r))
			{
				UtilDrawing.SetHighQualityForGraphics(g);
				UtilDrawing.DrawLines(g, points.ToArray(),  Constants.DefaultSampleLineColor, 1.0);
			}
		}

		/// <summary>
		/// Determines size of image for sample display
		/// </summary>
		/// <param name="r">Destination rectangle, usually it's larger than size of 
		/// sample images</param>
		/// <returns>Rectangle</returns>
		private Rectangle DetermineDrawingArea(Rectangle r)
		{
			// A smaller cell shrinks the area; for a 60 by 40 cell it is 60 by 25, centred.
			double width = Math.Min(r.Width, DefaultItemWidth);
			double height = Math.Min(r.Height, DefaultItemHeight);

			Rectangle rc = UtilGraphic.CreateRectangleAtCenter(r, (int)width, (int)height);

			return rc;
		}
		#endregion
	}
}
