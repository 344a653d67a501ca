/*
 * Decides whether a point hits a shape's outline or area within a tolerance buffer. Most methods
 * first reject the point cheaply against a bounding rectangle inflated by buffer, then build the
 * shape from simpler tests. Curved shapes combine HitTestOval with sweep-angle, endpoint and line
 * checks. Rounded rectangles combine a polygon from UtilShapeGraphic with corner circles.
 * HitTestPolygon pairs the recursive polyline edge test with HitTestPolygonHelper's crossing
 * count. Distances are compared squared against buffer squared, which avoids square roots.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	public class HitTester
	{
		/// <summary>
		/// A hit needs three things after the inflated-box rejection: the squared distance from
		/// ProjectAndResolve within buffer squared, the squared distance to ptFrom within it when
		/// dpab is below 0, and the squared distance to ptTo within it when dpab exceeds dpbb.
		/// </summary>
		public static bool HitTestLine(PointF ptFrom, PointF ptTo, PointF ptTest, float buffer)
		{
			double distSq = 0.0;
			double dpbb = 0.0;
			double dpab = 0.0;
			float bufferSq = buffer * buffer;
			RectangleF rBounds = UtilGraphic.CalcExtents2(new PointF[] { ptFrom, ptTo });
			rBounds.Inflate(buffer, buffer);
			if (!rBounds.Contains(ptTest))
			{
				return false;
			}
			UtilVector2D.ProjectAndResolve(ptFrom, ptTo, ptTest, out distSq, out dpbb, out dpab);
			if (distSq > (double)bufferSq)
			{
				return false;
			}
			if (dpab < 0.0 && UtilGraphic.CalcDistSqForPoints(ptFrom, ptTest) > (double)bufferSq)
			{
				return false;
			}
			if (dpab > dpbb && UtilGraphic.CalcDistSqForPoints(ptTo, ptTest) > (double)bufferSq)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs the same test as the overload above but exposes ProjectAndResolve's values. fDistSq
		/// stays double.MaxValue when the box rejects the point, so a caller comparing distances
		/// never prefers that segment.
		/// </summary>
		public static bool HitTestLine(PointF ptFrom, PointF ptTo, PointF ptTest, float buffer, out double fDistSq, out double fDPBB, out double fDPAB)
		{
			fDPBB = 0.0;
			fDPAB = 0.0;
			float bufferSq = buffer * buffer;
			fDistSq = double.MaxValue;
			RectangleF rBounds = UtilGraphic.CalcExtents2(new PointF[] { ptFrom, ptTo });
			rBounds.Inflate(buffer, buffer);
			if (!rBounds.Contains(ptTest))
			{
				return false;
			}
			UtilVector2D.ProjectAndResolve(ptFrom, ptTo, ptTest, out fDistSq, out fDPBB, out fDPAB);
			if (fDistSq > (double)bufferSq)
			{
				return false;
			}
			if (fDPAB < 0.0 && UtilGraphic.CalcDistSqForPoints(ptFrom, ptTest) > (double)bufferSq)
			{
				return false;
			}
			if (fDPAB > fDPBB && UtilGraphic.CalcDistSqForPoints(ptTo, ptTest) > (double)bufferSq)
			{
				return false;
			}
			return true;
		}

		public static bool HitTestPolyline(List<PointF> pts, PointF ptTest, float buffer)
		{
			PointF[] ptsArray = null;
			if (pts != null)
			{
				ptsArray = pts.ToArray();
			}
			return ptsArray != null && HitTestPolyline(ptsArray, 0, ptsArray.Length, ptTest, buffer);
		}

		/// <summary>
		/// Halves the run until each piece is a single segment, and prunes any piece whose inflated
		/// extents miss ptTest. Case 1 is reached only when the caller passes exactly one point,
		/// because every split leaves at least two. The indexes from indexStart up to indexStart +
		/// count - 1 must exist in pts.
		/// </summary>
		public static bool HitTestPolyline(PointF[] pts, int indexStart, int count, PointF ptTest, float buffer)
		{
			if (pts == null || count <= 0 || indexStart < 0)
			{
				return false;
			}
			switch (count)
			{
			case 1:
				return UtilGraphic.CalcDistSqForPoints(pts[indexStart], ptTest) <= (double)(buffer * buffer);
			case 2:
				return HitTestLine(pts[indexStart], pts[indexStart + 1], ptTest, buffer);
			default:
			{
				RectangleF rBounds = UtilGraphic.CalcExtents(pts, indexStart, count);
				rBounds.Inflate(buffer, buffer);
				if (!rBounds.Contains(ptTest))
				{
					return false;
				}
				// The first half takes half + 1 points and the second starts at indexStart + half,
				// so the segment joining the halves is tested. For count 5 the runs are points
				// 0..2 and 2..4.
				int half = count / 2;
				if (HitTestPolyline(pts, indexStart, half + 1, ptTest, buffer))
				{
					return true;
				}
				if (HitTestPolyline(pts, indexStart + half, count - half, ptTest, buffer))
				{
					return true;
				}
				return false;
			}
			}
		}

		/// <summary>
		/// Returns the index chosen by the closest segment within buffer, or -1 when pts is empty
		/// or nothing lies that close. The by-value buffer is handed down as a ref and shrinks to
		/// each closer distance found, so the recursion ends holding the nearest hit.
		/// </summary>
		public static int HitTestPolylineSegment(PointF[] pts, PointF ptTest, double buffer)
		{
			int index = -1;
			int count = ((pts != null) ? pts.Length : 0);
			if (count <= 0)
			{
				return -1;
			}
			HitTestPolylineSegment(pts, 0, count, ptTest, ref buffer, ref index);
			return index;
		}

		private static void HitTestPolylineSegment(PointF[] pts, int indexStart, int count, PointF ptTest, ref double buffer, ref int index)
		{
			if (count <= 0 || indexStart < 0)
			{
				return;
			}
			switch (count)
			{
			case 1:
			{
				double distSq = UtilGraphic.CalcDistSqForPoints(pts[indexStart], ptTest);
				double dist = Math.Sqrt(distSq);
				if (dist < buffer)
				{
					buffer = dist;
					// This case occurs only for a one-point array, which then yields index 1.
					index = indexStart + 1;
				}
				break;
			}
			case 2:
			{
				if (!HitTestLine(pts[indexStart], pts[indexStart + 1], ptTest, (float)buffer, out var fDistSq, out var fDPBB, out var fDPAB))
				{
					break;
				}
				double dist = Math.Sqrt(fDistSq);
				// The strict less-than keeps the earlier segment on ties. Because buffer has
				// shrunk, a later segment must beat the best distance so far.
				if (dist < buffer)
				{
					buffer = dist;
					// For the segment pts[k]..pts[k+1], a projection before pts[k] gives k, one
					// past pts[k+1] gives k+2, and one between them gives k+1. For example, a
					// point beside the middle of segment 3..4 yields 4.
					if (fDPAB < 0.0)
					{
						index = indexStart;
					}
					else if (fDPAB > fDPBB)
					{
						index = indexStart + 2;
					}
					else
					{
						index = indexStart + 1;
					}
				}
				break;
			}
			default:
			{
				RectangleF rBounds = UtilGraphic.CalcExtents(pts, indexStart, count);
				// The inflation uses the current, possibly shrunk, buffer, so once a close hit is
				// known more subtrees are skipped.
				rBounds.Inflate((float)buffer, (float)buffer);
				if (rBounds.Contains(ptTest))
				{
					int half = count / 2;
					HitTestPolylineSegment(pts, indexStart, half + 1, ptTest, ref buffer, ref index);
					HitTestPolylineSegment(pts, indexStart + half, count - half, ptTest, ref buffer, ref index);
				}
				break;
			}
			}
		}

		public static bool HitTestRectangle(RectangleF r, PointF ptTest, float buffer)
		{
			// Inflating by buffer grows every side, so r (0,0,10,10) with buffer 2 accepts X from
			// -2. RectangleF.Contains excludes the right and bottom edges.
			RectangleF rect = r;
			rect.Inflate(buffer, buffer);
			return rect.Contains(ptTest);
		}

		public static bool HitTestOval(RectangleF r, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			RectangleF rect = r;
			rect.Inflate(buffer, buffer);
			// The ellipse test runs on the inflated rectangle, so buffer widens the oval on every
			// side.
			return UtilGraphic.IsPointInEllipse(rect, ptTest);
		}

		public static bool HitTestPie(RectangleF r, double angleStart, double angleSweep, PointF ptTest, float buffer)
		{
			if (!HitTestOval(r, ptTest, buffer))
			{
				return false;
			}
			PointF pt = UtilGraphic.CalcRectangleFCenter(r);
			PointF pt2 = UtilGraphic.CalcPointOnEllipse(r, angleStart + 90.0);
			PointF pt3 = UtilGraphic.CalcPointOnEllipse(r, angleStart + angleSweep + 90.0);
			// A point within buffer of either straight edge, from the center to the ellipse,
			// counts as a hit before the sweep test.
			if (HitTestLine(pt, pt2, ptTest, buffer) || HitTestLine(pt, pt3, ptTest, buffer))
			{
				return true;
			}
			return UtilGraphic.IsPointInArcSweepAngle(r, angleStart, angleSweep, ptTest);
		}

		public static bool HitTestArc(RectangleF r, double angleStart, double angleSweep, PointF ptTest, float buffer)
		{
			float buffer2 = 0f - buffer;
			if (!HitTestOval(r, ptTest, buffer))
			{
				return false;
			}
			RectangleF rect = r;
			// Shrinking by buffer gives an inner ellipse, and points inside it are farther than
			// buffer from the curve. If buffer exceeds half the width or height, the shrunk size
			// is negative and this check is skipped, so the whole oval becomes hit area.
			rect.Inflate(buffer2, buffer2);
			float width = rect.Width;
			if (width >= 0f && rect.Height >= 0f && UtilGraphic.IsPointInEllipse(rect, ptTest))
			{
				return false;
			}
			PointF start = default(PointF);
			PointF end = default(PointF);
			UtilGraphic.CalcArcEndPoints(r, angleStart, angleSweep, out start, out end);
			// The end points are tested as squares with a half-side of buffer, so a point just
			// past either end of the sweep still hits.
			if (HitTestPoint(start.X, start.Y, ptTest.X, ptTest.Y, buffer) || HitTestPoint(end.X, end.Y, ptTest.X, ptTest.Y, buffer))
			{
				return true;
			}
			// Only the part of the band inside the sweep counts.
			return UtilGraphic.IsPointInArcSweepAngle(r, angleStart, angleSweep, ptTest);
		}

		/// <summary>
		/// The hit area is the outer pie minus an inner pie scaled by innerArcSizeFactor. Both arc
		/// outlines are tested first, so points within buffer of either curve hit even where the
		/// pie subtraction would exclude them.
		/// </summary>
		public static bool HitTestBlockArc(RectangleF r, double angleStart, double angleSweep, double innerArcSizeFactor, PointF ptTest, float buffer)
		{
			RectangleF r2 = UtilGraphic.ScaleRectangle(r, innerArcSizeFactor);
			if (HitTestArc(r, angleStart, angleSweep, ptTest, buffer))
			{
				return true;
			}
			if (HitTestArc(r2, angleStart, angleSweep, ptTest, buffer))
			{
				return true;
			}
			if (HitTestPie(r, angleStart, angleSweep, ptTest, buffer))
			{
				// The inner pie is also widened by buffer, so points just outside it are excluded
				// unless the inner arc test above already caught them.
				return !HitTestPie(r2, angleStart, angleSweep, ptTest, buffer);
			}
			return false;
		}

		public static bool HitTestChord(RectangleF r, double angleStart, double angleSweep, PointF ptTest, float buffer)
		{
			if (!HitTestOval(r, ptTest, buffer))
			{
				return false;
			}
			PointF start = default(PointF);
			PointF end = default(PointF);
			UtilGraphic.CalcArcEndPoints(r, angleStart, angleSweep, out start, out end);
			if (HitTestPoint(start, ptTest, buffer) || HitTestPoint(end, ptTest, buffer))
			{
				return true;
			}
			if (HitTestLine(start, end, ptTest, buffer))
			{
				return true;
			}
			PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);
			// The triangle joins the two arc end points to the center of r.
			List<PointF> pts = UtilCollections.CreateList(start, end, ptCenter);
			bool inSweep = UtilGraphic.IsPointInArcSweepAngle(r, angleStart, angleSweep, ptTest);
			// Below 180 degrees the chord region is the swept sector minus the triangle, which is
			// tested without buffer. At 180 degrees or more it is the sector plus the triangle,
			// which is tested with buffer.
			if (angleSweep < 180.0)
			{
				return inSweep && !HitTestPolygonHelper.IsInPolygon(ptTest, pts);
			}
			return inSweep || HitTestPolygon(pts, ptTest, buffer);
		}

		public static bool HitTestStadium(RectangleF r, double physicalArcHeight, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			// Reaching this point means the same rectangle call returns true, so a degenerate
			// rectangle or a non-positive arc height treats the whole inflated rectangle as a hit.
			if ((r.Width <= 0f || r.Height <= 0f) || physicalArcHeight <= 0.0)
			{
				return HitTestRectangle(r, ptTest, buffer);
			}
			// This is the straight body between the caps. For r (0,0,100,40) with height 20 it
			// spans X 20 to 80, and the caps' chords lie on X 20 and X 80.
			if (HitTestRectangle(new RectangleF((float)(r.X + physicalArcHeight), r.Y, (float)((double)r.Width - 2.0 * physicalArcHeight), r.Height), ptTest, buffer))
			{
				return true;
			}
			double xLeftArc = r.X + physicalArcHeight;
			double yTop = r.Y;
			double xRightArc = r.Right - physicalArcHeight;
			double yBottom = r.Bottom;
			// The left cap's chord is passed bottom to top and the right cap's top to bottom. If
			// CalcArc fails, that cap is simply skipped.
			if (ShapeArc2.CalcArc(new PointF((float)xLeftArc, (float)yBottom), new PointF((float)xLeftArc, (float)yTop), physicalArcHeight, out var r2, out var angleStart, out var angleSweep) && HitTestChord(r2, angleStart, angleSweep, ptTest, buffer))
			{
				return true;
			}
			if (ShapeArc2.CalcArc(new PointF((float)xRightArc, (float)yTop), new PointF((float)xRightArc, (float)yBottom), physicalArcHeight, out r2, out angleStart, out angleSweep) && HitTestChord(r2, angleStart, angleSweep, ptTest, buffer))
			{
				return true;
			}
			return false;
		}

		public static bool HitTestSemiStadium(RectangleF r, double physicalArcHeight, HorizontalDirection direction, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			if ((r.Width <= 0f || r.Height <= 0f) || physicalArcHeight <= 0.0)
			{
				return HitTestRectangle(r, ptTest, buffer);
			}
			// Only the cap on the side given by direction is added. With r (0,0,100,40), height 20
			// and Left, the body spans X 20 to 100 and the chord lies on X 20. Any other direction
			// puts the body at X 0 to 80 and the cap on X 80.
			double xBody = ((direction == HorizontalDirection.Left) ? (r.X + physicalArcHeight) : r.X);
			if (HitTestRectangle(new RectangleF((float)xBody, r.Y, (float)((double)r.Width - physicalArcHeight), r.Height), ptTest, buffer))
			{
				return true;
			}
			double xLeftArc = r.X + physicalArcHeight;
			double yTop = r.Y;
			double xRightArc = r.Right - physicalArcHeight;
			double yBottom = r.Bottom;
			RectangleF r2;
			double angleStart;
			double angleSweep;
			if (direction == HorizontalDirection.Left)
			{
				if (ShapeArc2.CalcArc(new PointF((float)xLeftArc, (float)yBottom), new PointF((float)xLeftArc, (float)yTop), physicalArcHeight, out r2, out angleStart, out angleSweep) && HitTestChord(r2, angleStart, angleSweep, ptTest, buffer))
				{
					return true;
				}
			}
			else if (ShapeArc2.CalcArc(new PointF((float)xRightArc, (float)yTop), new PointF((float)xRightArc, (float)yBottom), physicalArcHeight, out r2, out angleStart, out angleSweep) && HitTestChord(r2, angleStart, angleSweep, ptTest, buffer))
			{
				return true;
			}
			return false;
		}

		public static bool HitTestRoundRectangle(RectangleF r, double cornerRadius, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			// Unlike the stadium tests, an empty rectangle counts as a miss.
			if (r.Width <= 0f || r.Height <= 0f)
			{
				return false;
			}
			float physicalCornerRadius = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius);
			if (HitTestPolygon(UtilShapeGraphic.ConstructMajorPartForRoundRectangle(r, physicalCornerRadius), ptTest, buffer))
			{
				return true;
			}
			RectangleF r2 = default(RectangleF);
			r2.Width = physicalCornerRadius * 2f;
			r2.Height = physicalCornerRadius * 2f;
			// A corner circle of diameter 2 × radius is tested only when the point lies within one
			// radius of both sides meeting at that corner. With radius 5 and r (0,0,40,20), the
			// top-right circle is (30,0,10,10).
			if (ptTest.X <= r.X + physicalCornerRadius && ptTest.Y <= r.Y + physicalCornerRadius)
			{
				r2.X = r.X;
				r2.Y = r.Y;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius && ptTest.Y <= r.Y + physicalCornerRadius)
			{
				r2.X = r.Right - physicalCornerRadius * 2f;
				r2.Y = r.Y;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius && ptTest.Y >= r.Bottom - physicalCornerRadius)
			{
				r2.X = r.Right - physicalCornerRadius * 2f;
				r2.Y = r.Bottom - physicalCornerRadius * 2f;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X <= r.X + physicalCornerRadius && ptTest.Y >= r.Bottom - physicalCornerRadius)
			{
				r2.X = r.X;
				r2.Y = r.Bottom - physicalCornerRadius * 2f;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			return false;
		}

		public static bool HitTestDiagonalRoundRectangle(RectangleF r, double cornerRadius1, double cornerRadius2, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			if (r.Width <= 0f || r.Height <= 0f)
			{
				return false;
			}
			// physicalCornerRadius1 rounds the top-left and bottom-right corners;
			// physicalCornerRadius2 rounds the top-right and bottom-left.
			float physicalCornerRadius1 = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius1);
			float physicalCornerRadius2 = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius2);
			if (HitTestPolygon(UtilShapeGraphic.ConstructMajorPartForDiagonalRoundRectangle(r, physicalCornerRadius1, physicalCornerRadius2), ptTest, buffer))
			{
				return true;
			}
			RectangleF r2 = default(RectangleF);
			r2.Width = physicalCornerRadius1 * 2f;
			r2.Height = physicalCornerRadius1 * 2f;
			RectangleF r3 = default(RectangleF);
			r3.Width = physicalCornerRadius2 * 2f;
			r3.Height = physicalCornerRadius2 * 2f;
			if (ptTest.X <= r.X + physicalCornerRadius1 && ptTest.Y <= r.Y + physicalCornerRadius1)
			{
				r2.X = r.X;
				r2.Y = r.Y;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius2 && ptTest.Y <= r.Y + physicalCornerRadius2)
			{
				r3.X = r.Right - physicalCornerRadius2 * 2f;
				r3.Y = r.Y;
				if (HitTestOval(r3, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius1 && ptTest.Y >= r.Bottom - physicalCornerRadius1)
			{
				r2.X = r.Right - physicalCornerRadius1 * 2f;
				r2.Y = r.Bottom - physicalCornerRadius1 * 2f;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X <= r.X + physicalCornerRadius2 && ptTest.Y >= r.Bottom - physicalCornerRadius2)
			{
				r3.X = r.X;
				r3.Y = r.Bottom - physicalCornerRadius2 * 2f;
				if (HitTestOval(r3, ptTest, buffer))
				{
					return true;
				}
			}
			return false;
		}

		public static bool HitTestSameSideRoundRectangle(RectangleF r, double cornerRadius1, double cornerRadius2, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			if (r.Width <= 0f || r.Height <= 0f)
			{
				return false;
			}
			float physicalCornerRadius1 = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius1);
			float physicalCornerRadius2 = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius2);
			// physicalCornerRadius1 rounds the two top corners and physicalCornerRadius2 the two
			// bottom ones.
			if (HitTestPolygon(UtilShapeGraphic.ConstructMajorPartForSameSideRoundRectangle(r, physicalCornerRadius1, physicalCornerRadius2), ptTest, buffer))
			{
				return true;
			}
			RectangleF r2 = default(RectangleF);
			r2.Width = physicalCornerRadius1 * 2f;
			r2.Height = physicalCornerRadius1 * 2f;
			RectangleF r3 = default(RectangleF);
			r3.Width = physicalCornerRadius2 * 2f;
			r3.Height = physicalCornerRadius2 * 2f;
			if (ptTest.X <= r.X + physicalCornerRadius1 && ptTest.Y <= r.Y + physicalCornerRadius1)
			{
				r2.X = r.X;
				r2.Y = r.Y;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius1 && ptTest.Y <= r.Y + physicalCornerRadius1)
			{
				r2.X = r.Right - physicalCornerRadius1 * 2f;
				r2.Y = r.Y;
				if (HitTestOval(r2, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X >= r.Right - physicalCornerRadius2 && ptTest.Y >= r.Bottom - physicalCornerRadius2)
			{
				r3.X = r.Right - physicalCornerRadius2 * 2f;
				r3.Y = r.Bottom - physicalCornerRadius2 * 2f;
				if (HitTestOval(r3, ptTest, buffer))
				{
					return true;
				}
			}
			if (ptTest.X <= r.X + physicalCornerRadius2 && ptTest.Y >= r.Bottom - physicalCornerRadius2)
			{
				r3.X = r.X;
				r3.Y = r.Bottom - physicalCornerRadius2 * 2f;
				if (HitTestOval(r3, ptTest, buffer))
				{
					return true;
				}
			}
			return false;
		}

		public static bool HitTestPlaque(RectangleF r, double cornerRadius, PointF ptTest, float buffer)
		{
			if (!HitTestRectangle(r, ptTest, buffer))
			{
				return false;
			}
			if (r.Width <= 0f || r.Height <= 0f)
			{
				return false;
			}
			float physicalCornerRadius = (float)UtilShapeGraphic.CalcPhysicalCornerRadius(r, cornerRadius);
			// The cross-shaped polygon covers everything but the four corner squares, and
			// IsPointInPlaqueCorner decides those.
			if (HitTestPolygon(UtilShapeGraphic.ConstructCrossPartForRoundRectangle(r, physicalCornerRadius), ptTest, buffer))
			{
				return true;
			}
			return IsPointInPlaqueCorner(ptTest, r, physicalCornerRadius, buffer);
		}

		/// <summary>
		/// Each corner is a square of side physicalCornerRadius with a quarter circle, centered on
		/// the rectangle's corner, cut out. A point hits if it is in the square and at least radius
		/// - buffer from that corner. With radius 10 and buffer 2, the limit is 8: (9,9) from the
		/// top-left is about 12.7 away and hits, while (3,3) is about 4.2 away and misses.
		/// </summary>
		public static bool IsPointInPlaqueCorner(PointF ptTest, RectangleF r, float physicalCornerRadius, float buffer)
		{
			// The limit is clamped to 0 when buffer reaches the radius, which makes the whole
			// square a hit.
			double minDistSq = ((physicalCornerRadius - buffer > 0f) ? ((double)((physicalCornerRadius - buffer) * (physicalCornerRadius - buffer))) : 0.0);
			RectangleF r2 = default(RectangleF);
			r2.Width = physicalCornerRadius;
			r2.Height = physicalCornerRadius;
			r2.X = r.X;
			r2.Y = r.Y;
			if (r2.Contains(ptTest) && UtilGraphic.CalcDistSqForPoints(ptTest, new PointF(r.X, r.Y)) >= minDistSq)
			{
				return true;
			}
			r2.X = r.Right - physicalCornerRadius;
			r2.Y = r.Y;
			if (r2.Contains(ptTest) && UtilGraphic.CalcDistSqForPoints(ptTest, new PointF(r.Right, r.Y)) >= minDistSq)
			{
				return true;
			}
			r2.X = r.Right - physicalCornerRadius;
			r2.Y = r.Bottom - physicalCornerRadius;
			if (r2.Contains(ptTest) && UtilGraphic.CalcDistSqForPoints(ptTest, new PointF(r.Right, r.Bottom)) >= minDistSq)
			{
				return true;
			}
			r2.X = r.Left;
			r2.Y = r.Bottom - physicalCornerRadius;
			if (r2.Contains(ptTest) && UtilGraphic.CalcDistSqForPoints(ptTest, new PointF(r.X, r.Bottom)) >= minDistSq)
			{
				return true;
			}
			return false;
		}

		public static bool HitTestPolygon(List<PointF> pts, PointF ptTest, float buffer)
		{
			PointF[] ptsClosed = null;
			int count = pts?.Count ?? 0;
			// Fewer than two points form no edge, so the result is a miss.
			if (count <= 1)
			{
				return false;
			}
			// Repeating the first point makes the polyline test include the closing edge.
			// InPolygon then skips that edge as zero-length.
			ptsClosed = new PointF[count + 1];
			for (int i = 0; i < count; i++)
			{
				ptsClosed[i] = pts[i];
			}
			ptsClosed[count] = pts[0];
			if (HitTestPolyline(ptsClosed, 0, count + 1, ptTest, buffer))
			{
				return true;
			}
			int testResult = HitTestPolygonHelper.InPolygon(ptTest, ptsClosed);
			if (testResult == HitTestPolygonHelper.TestResultInterior || testResult == HitTestPolygonHelper.TestResultVertex || testResult == HitTestPolygonHelper.TestResultOnEdge)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hits a band 2 × buffer wide that straddles the outline. For r (0,0,10,10) with buffer 1,
		/// (5,5) misses as interior, (0.5,5) hits, and (11.5,5) misses. Inner limits are strict, so
		/// points exactly at them hit.
		/// </summary>
		public static bool HitTestFrame(RectangleF r, PointF ptTest, float buffer)
		{
			float left = r.Left;
			float top = r.Top;
			float right = r.Right;
			float bottom = r.Bottom;
			float leftInner = r.Left + buffer;
			float topInner = r.Top + buffer;
			float rightInner = r.Right - buffer;
			float bottomInner = r.Bottom - buffer;
			if (ptTest.X < left - buffer || ptTest.X > right + buffer || ptTest.Y < top - buffer || ptTest.Y > bottom + buffer)
			{
				return false;
			}
			if (ptTest.X > leftInner && ptTest.X < rightInner && ptTest.Y > topInner && ptTest.Y < bottomInner)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the index of the first point whose buffer square contains ptTest, so earlier
		/// points win overlaps. The result is -1 for a null list or when no point matches.
		/// </summary>
		public static int HitTestPoints(List<PointF> pts, PointF ptTest, float buffer)
		{
			int index = 0;
			int result = -1;
			if (pts == null)
			{
				return -1;
			}
			foreach (PointF pt in pts)
			{
				if (HitTestPoint(pt.X, pt.Y, ptTest.X, ptTest.Y, buffer))
				{
					result = index;
					break;
				}
				index++;
			}
			return result;
		}

		/// <summary>
		/// The hit area is an axis-aligned square with half-side buffer, edges included, not a
		/// circle.
		/// </summary>
		public static bool HitTestPoint(float xPoint, float yPoint, float xTest, float yTest, float buffer)
		{
			if (xTest >= xPoint - buffer && yTest >= yPoint - buffer && xTest <= xPoint + buffer && yTest <= yPoint + buffer)
			{
				return true;
			}
			return false;
		}

		public static bool HitTestPoint(PointF ptPoint, PointF ptTest, float buffer)
		{
			if (ptTest.X >= ptPoint.X - buffer && ptTest.Y >= ptPoint.Y - buffer && ptTest.X <= ptPoint.X + buffer && ptTest.Y <= ptPoint.Y + buffer)
			{
				return true;
			}
			return false;
		}
	}
}
