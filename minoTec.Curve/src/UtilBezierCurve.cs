using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using minoTec.Utility;

namespace minoTec.Curve
{
	/// <summary>
	/// Finds where the first or last segment of curve 1 crosses the polyline of curve 0.
	/// </summary>
	public class UtilBezierCurve
	{
		public static void FindTouchPoint(
			PointF ptStart0,
			PointF ptEnd0,
			PointF ptControlStart0,
			PointF ptControlEnd0,
			PointF ptStart1,
			PointF ptEnd1,
			PointF ptControlStart1,
			PointF ptControlEnd1,
			bool bTestAtStart,
			out int indexVertex,
			out double intersectionRatio
			)
		{
			indexVertex = -1;
			intersectionRatio = 0;

			// Calculate points along the curve
			List<PointF> curve0Pts = _bezier.CalcInterpolationPoints(ptStart0, ptEnd0, ptControlStart0, ptControlEnd0);
			List<PointF> curve1Pts = _bezier.CalcInterpolationPoints(ptStart1, ptEnd1, ptControlStart1, ptControlEnd1);
			// At least two points are needed to form a test segment from curve 1.
			int ptsCount = curve1Pts?.Count ?? 0;
			if (ptsCount <= 1)
			{
				return;
			}

			// Find the testing line according to the search start option
			PointF ptToBeTestedStart;
			PointF ptToBeTestedEnd;
			if (bTestAtStart)
			{
				ptToBeTestedStart = curve1Pts[0];
				ptToBeTestedEnd = curve1Pts[1];
			}
			else
			{
				ptToBeTestedStart = curve1Pts[ptsCount - 1];
				// The test segment runs from the end point inward, so distances below are measured
				// from the curve end.
				ptToBeTestedEnd = curve1Pts[ptsCount - 2];
			}

			// A zero-length test segment has no direction to intersect with.
			if (ptToBeTestedStart == ptToBeTestedEnd)
			{
				return;
			}

			// Do line intersection with curve0
			List<int> indexes = new List<int>();
			List<double> distList = new List<double>();
			List<double> ratioList = new List<double>();
			int countCurve0Pts = curve0Pts?.Count ?? 0;
			for (int index = 0; index < countCurve0Pts - 1; index++)
			{
				PointF pt0Start = curve0Pts[index];
				PointF pt0End = curve0Pts[index + 1];

				if (IntersectLines(pt0Start, pt0End, ptToBeTestedStart, ptToBeTestedEnd, out intersectionRatio))
				{
					// Squared distance is enough for picking the nearest hit and avoids a square
					// root.
					double distSq = UtilGraphic.CalcDistSqForPoints(CalcPoint(pt0Start, pt0End, intersectionRatio), ptToBeTestedStart);
					indexes.Add(index);
					distList.Add(distSq);
					ratioList.Add(intersectionRatio);
				}
			} // for(index)


			// If they don't intersect, return no vertex
			if (indexes.Count < 1)
			{
				return;
			}

			// Find the closest intersection point
			int index2 = UtilCollections.SearchMinValue(distList);
			// indexVertex is the index of the curve 0 segment that was hit. intersectionRatio is
			// the position along that segment, from 0 to 1.
			indexVertex = indexes[index2];
			intersectionRatio = ratioList[index2];
		} // function FindTouchPoint

		/// <summary>
		/// Reports a hit only when the crossing lies within segment A. Segment B is only used as a
		/// line by this method.
		/// </summary>
		private static bool IntersectLines(PointF ptA0, PointF ptA1, PointF ptB0, PointF ptB1, out double intersectionRatio)
		{
			intersectionRatio = 0;
			PointF ptIntersection = new PointF();

			// Test line 1 (case imposible)
			if (ptA0 == ptA1)
			{
				return false;
			}

			// The two lines don't intersect
			if (!UtilGraphic.IntersectLines(ptA0, ptA1, ptB0, ptB1, out ptIntersection))
			{
				return false;
			}

			// Find the ratio of intersection to line A
			if (ptA0.X == ptA1.X)
			{
				intersectionRatio = (ptIntersection.Y - ptA0.Y) / (ptA1.Y - ptA0.Y);
			}
			else
			{
				intersectionRatio = (ptIntersection.X - ptA0.X) / (ptA1.X - ptA0.X);
			}

			// Ratio is not valid (outside the range of line A)
			if (intersectionRatio < 0 || intersectionRatio > 1)
			{
				return false;
			}

			return true;
		} // function IntersectLines()

		private static PointF CalcPoint(PointF ptStart, PointF ptEnd, double intersectionRatio)
		{
			double x = (ptEnd.X - ptStart.X) * intersectionRatio + ptStart.X;
			double y = (ptEnd.Y - ptStart.Y) * intersectionRatio + ptStart.Y;
			return new PointF((float)x, (float)y);
		}

		private static CubicBezier _bezier = new CubicBezier();
	} // class minoTec.Curve.UtilBezierCurve
} // namespace minoTec.Curve
