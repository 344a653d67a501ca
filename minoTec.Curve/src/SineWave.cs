/*
 * Builds polylines that follow a sine wave between two points. A static constructor precomputes
 * one unit half-wave per resolution, above and below the axis, and every call shares these cached
 * lists. A generator scales the chosen pair to the ridge width and height, appends one scaled
 * half-wave per ridge along +X starting at ptFrom, and then hands the points to SimpleTransformer
 * with ptFrom as origin and the from-to line angle. Degenerate input yields just the two
 * endpoints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
	public static class SineWave
	{
		/// <summary>
		/// Ridges alternate sides, starting at smaller Y than the baseline unless flipped. Each
		/// ridge spans waveWidth = distance / ridges and peaks waveHeight / 2 off the baseline; for
		/// distance 100 and 4 ridges the ridges start at ptFrom.X + 0, 25, 50 and 75, and the last
		/// one ends at +100. At Mid resolution the result has 32 * ridges + 1 points.
		/// </summary>
		public static List<PointF> GenerateCurve(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight, ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
		{
			List<PointF> pts = new List<PointF>();

			double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);
			if (distance <= 0 || ridges <= 0 || waveHeight <= 0)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate width of wave
			double waveWidth = distance / ridges;
			// The scaled base points span only half of this width in X, so each half-wave ends up
			// exactly waveWidth wide.
			double segmentWidth = waveWidth * 2;
			if (segmentWidth <= 0.000001 || waveHeight <= 0.000001)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			List<Point2D> ptsWaveUpside = GetWaveUpsidePoints(segmentWidth, waveHeight, resolutionLevel);
			List<Point2D> ptsWaveDownside = GetWaveDownsidePoints(segmentWidth, waveHeight, resolutionLevel);

			// Draw waves
			double x = ptFrom.X;
			double y = ptFrom.Y;
			bool upside = !flipped;
			for (int index = 0; index < ridges; index++)
			{
				// Later ridges skip their first point because it coincides with the previous
				// ridge's last point on the baseline.
				bool includeFirstPoint = (index == 0);
				x = ptFrom.X + index * waveWidth;

				List<Point2D> ptsWave = upside ? ptsWaveUpside : ptsWaveDownside;
				AddWave(pts, ptsWave, x, y, includeFirstPoint);
				upside = !upside;
			}

			// Rotate points
			double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
			RotatePoints(pts, ptFrom, angle);
			return pts;
		}

		/// <summary>
		/// Uses the same layout as GenerateCurve, but the side is never toggled, so every ridge
		/// bulges to the same side of the baseline.
		/// </summary>
		public static List<PointF> GenerateHalfCurve(PointF ptFrom, PointF ptTo, bool flipped, int ridges, double waveHeight, ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
		{
			List<PointF> pts = new List<PointF>();

			double distance = UtilGraphic.CalcDistForPoints(ptFrom, ptTo);
			if (distance <= 0 || ridges <= 0 || waveHeight <= 0)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			// Calculate width of wave
			double waveWidth = distance / ridges;
			double segmentWidth = waveWidth * 2;
			if (segmentWidth <= 0.000001 || waveHeight <= 0.000001)
			{
				return ConstructStraightLine(ptFrom, ptTo);
			}

			List<Point2D> ptsWaveUpside = GetWaveUpsidePoints(segmentWidth, waveHeight, resolutionLevel);
			List<Point2D> ptsWaveDownside = GetWaveDownsidePoints(segmentWidth, waveHeight, resolutionLevel);

			// Draw waves
			double x = ptFrom.X;
			double y = ptFrom.Y;
			bool upside = !flipped;
			for (int index = 0; index < ridges; index++)
			{
				bool includeFirstPoint = (index == 0);
				x = ptFrom.X + index * waveWidth;

				List<Point2D> ptsWave = upside ? ptsWaveUpside : ptsWaveDownside;
				AddWave(pts, ptsWave, x, y, includeFirstPoint);
			}

			// Rotate points
			double angle = UtilGraphic.CalcLineAngleDegree(ptFrom, ptTo);
			RotatePoints(pts, ptFrom, angle);
			return pts;
		}

		public const int LowResolutionNum = 8;
		public const int MidResolutionNum = 32;
		public const int HighResolutionNum = 60;

		/// <summary>
		/// Fills the six shared base lists before any generator runs. Each list holds resolution +
		/// 1 points with X running from 0 to 1; for example, Low gives X = 0, 0.125, ..., 1.
		/// </summary>
		static SineWave()
		{
			// Upside
			_ptsLowResolutionUpside = new List<Point2D>();
			GenerateUpsidePoints(_ptsLowResolutionUpside, LowResolutionNum);
			_ptsMidResolutionUpside = new List<Point2D>();
			GenerateUpsidePoints(_ptsMidResolutionUpside, MidResolutionNum);
			_ptsHighResolutionUpside = new List<Point2D>();
			GenerateUpsidePoints(_ptsHighResolutionUpside, HighResolutionNum);

			// Downside
			_ptsLowResolutionDownside = new List<Point2D>();
			GenerateDownsidePoints(_ptsLowResolutionDownside, LowResolutionNum);
			_ptsMidResolutionDownside = new List<Point2D>();
			GenerateDownsidePoints(_ptsMidResolutionDownside, MidResolutionNum);
			_ptsHighResolutionDownside = new List<Point2D>();
			GenerateDownsidePoints(_ptsHighResolutionDownside, HighResolutionNum);
		}

		private static void GenerateUpsidePoints(List<Point2D> pts, int totalSegments)
		{
			if (pts == null || totalSegments <= 0)
			{
				return;
			}

			pts.Clear();
			pts.Add(new Point2D(0, 0));
			// Only interior points are computed here. Both ends are added as exact zeros, so
			// adjacent ridges meet on the baseline even though Math.Sin(PI) is not exactly 0.
			for (int index = 1; index < totalSegments; index++)
			{
				double x = (double)index / (double)totalSegments;
				double y = Math.Sin(x * Math.PI);
				pts.Add(new Point2D(x, y));
			}
			pts.Add(new Point2D(1, 0));
		}

		private static void GenerateDownsidePoints(List<Point2D> pts, int totalSegments)
		{
			if (pts == null || totalSegments <= 0)
			{
				return;
			}

			pts.Clear();
			pts.Add(new Point2D(0, 0));
			for (int index = 1; index < totalSegments; index++)
			{
				double x = (double)index / (double)totalSegments;
				// Adding PI negates the sine, so Y runs from 0 down to -1 and back to 0.
				double y = Math.Sin(x * Math.PI + Math.PI);
				pts.Add(new Point2D(x, y));
			}
			pts.Add(new Point2D(1, 0));
		}

		// for the purpose of speed up the drawing, we directly get scaled interpolation around upside and down
		private static List<Point2D> GetWaveUpsidePoints(double waveWidth, double waveHeight, ResolutionLevel resolution)
		{
			List<Point2D> ptsBase = GetWaveUpsideBasePoints(resolution);
			return ScaleWaveBasePoints(ptsBase, waveWidth, waveHeight);
		}
		private static List<Point2D> GetWaveDownsidePoints(double waveWidth, double waveHeight, ResolutionLevel resolution)
		{
			List<Point2D> ptsBase = GetWaveDownsideBasePoints(resolution);
			return ScaleWaveBasePoints(ptsBase, waveWidth, waveHeight);
		}
		/// <summary>
		/// Returns a new list, which keeps the cached base points unscaled for later calls. X is
		/// scaled by half of waveWidth and Y by half of waveHeight, so the unit peak of 1 becomes
		/// waveHeight / 2. A null input gives an empty list.
		/// </summary>
		private static List<Point2D> ScaleWaveBasePoints(List<Point2D> pts, double waveWidth, double waveHeight)
		{
			List<Point2D> ptsResult = new List<Point2D>();
			if (pts == null)
			{
				return ptsResult;
			}
			double waveWidthHalf = waveWidth / 2;
			double waveHeightHalf = waveHeight / 2;
			ptsResult.Capacity = pts.Count;
			foreach (Point2D pt in pts)
			{
				double x = pt.X * waveWidthHalf;
				double y = pt.Y * waveHeightHalf;
				ptsResult.Add(new Point2D(x, y));
			}
			return ptsResult;
		}

		private static List<Point2D> GetWaveUpsideBasePoints(ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
		{
			switch (resolutionLevel)
			{
				case ResolutionLevel.Low:
					return _ptsLowResolutionUpside;
				case ResolutionLevel.High:
					return _ptsHighResolutionUpside;
				// Any other enum value falls through to the Mid lists.
				default:
				case ResolutionLevel.Mid:
					return _ptsMidResolutionUpside;
			}
		} // function GetWaveUpsideBasePoints()
		private static List<Point2D> GetWaveDownsideBasePoints(ResolutionLevel resolutionLevel = ResolutionLevel.Mid)
		{
			switch (resolutionLevel)
			{
				case ResolutionLevel.Low:
					return _ptsLowResolutionDownside;
				case ResolutionLevel.High:
					return _ptsHighResolutionDownside;
				default:
				case ResolutionLevel.Mid:
					return _ptsMidResolutionDownside;
			}
		} // function GetWaveDownsideBasePoints()

		private static void AddWave(List<PointF> pts, List<Point2D> ptsWave, double xOrg, double yOrg, bool includeFirstPoint = true)
		{
			bool isFirstPoint = true;
			foreach (Point2D ptPt in ptsWave)
			{
				if (isFirstPoint)
				{
					isFirstPoint = false;
					if (!includeFirstPoint)
					{
						continue;
					}
				}
				double x = ptPt.X + xOrg;
				// Y is subtracted, so positive base values (the upside wave) land at smaller Y
				// than the baseline yOrg. The doubles are narrowed to float here.
				double y = 0 - ptPt.Y + yOrg;
				pts.Add(new PointF((float)x, (float)y));
			}
		} // function AddWave()
		private static void RotatePoints(List<PointF> pts, PointF ptOrg, double angle)
		{
			SimpleTransformer transformer = new SimpleTransformer(angle, ptOrg.X, ptOrg.Y);
			transformer.TransformPoints(pts);
		} // function RotatePoints()
		private static List<PointF> ConstructStraightLine(PointF ptFrom, PointF ptTo)
		{
			return new List<PointF> { ptFrom, ptTo };
		}

		/// <summary>
		/// These unit half-wave lists are shared by all calls; the generators only receive scaled
		/// copies of them.
		/// </summary>
		private static List<Point2D> _ptsLowResolutionUpside;
		private static List<Point2D> _ptsMidResolutionUpside;
		private static List<Point2D> _ptsHighResolutionUpside;

		// the base downside points are the upside points mirrored downward
		private static List<Point2D> _ptsLowResolutionDownside;
		private static List<Point2D> _ptsMidResolutionDownside;
		private static List<Point2D> _ptsHighResolutionDownside;
	}
}
