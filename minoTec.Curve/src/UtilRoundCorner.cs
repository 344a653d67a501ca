/*
 * Computes the arc that rounds the corner where two lines meet at ptIntersection. The corner angle
 * decides the sweep. The radius is shrunk if its tangent points would fall beyond either arm. The
 * centre lies along the corner's bisector at the distance that places the arc tangent to both
 * lines.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Curve
{
	static class UtilRoundCorner
	{
		/// <summary>
		/// Tolerance, in degrees, for treating a corner as straight or folded back.
		/// </summary>
		private const double AngleComparisonThreshold = 0.00001;

		public static RoundCornerData CalcRoundCorderFor2Line(PointF ptIntersection, PointF ptStart, PointF ptEnd, double radius)
		{
			// Rule out abnormal angle
			double angle = UtilGraphic.CalcDegreeAngleFor2Lines(ptIntersection, ptStart, ptEnd);
			angle = UtilAngleValue.NormalizeRotation(angle);
			// A 0 or 180 degree angle has no corner to round, so null is returned.
			if (AreAngleIdentical(angle, 0) || AreAngleIdentical(angle, 180))
			{
				return null;
			}

			var data = new RoundCornerData();

			// Calc radius
			double radiusRevised = CalcCornerRadius(ptIntersection, ptStart, ptEnd, angle, radius, out double distCenterToIntersect);
			data.Radius = radiusRevised;

			// Calc sweep angle
			angle = angle > 180 ? 360 - angle : angle;
			data.SweepAngle = 180 - angle;

			// Determine line direction
			PointLinePosition position = UtilGraphic.DeterminePointOnLineSide(ptIntersection, ptStart, ptEnd);
			if (position == PointLinePosition.Left)
			{
				data.Reverse = false;
				data.StartAngle = UtilGraphic.CalcLineAngleDegree(ptStart, ptIntersection) - 90;
			}
			else
			{
				data.Reverse = true;
				data.StartAngle = UtilGraphic.CalcLineAngleDegree(ptEnd, ptIntersection) - 90;
			}

			double angleCenter = 0;
			// Calc center of corner
			double angleIntersectionToStart = UtilGraphic.CalcLineAngleDegree(ptIntersection, ptStart);
			if (!data.Reverse)
			{
				angleCenter = angleIntersectionToStart - (angle / 2);
			}
			else
			{
				angleCenter = angleIntersectionToStart + (angle / 2);
			}
			angleCenter = UtilAngleValue.NormalizeRotation(angleCenter);

			double x = 0, y = 0;
			UtilGraphic.CalculatePointFrom(ptIntersection.X, ptIntersection.Y, distCenterToIntersect, angleCenter, out x, out y);
			data.Center = new Point2D(x, y);

			return data;
		} // function CalcRoundCorderFor2Line

		/// <summary>
		/// Returns 0 if any two of the points coincide; otherwise returns the absolute angle,
		/// normalized and capped at 180.
		/// </summary>
		private static double CalcLinesAngle(PointF ptIntersection, PointF ptStart, PointF ptEnd)
		{
			PointF pt0 = ptIntersection;
			PointF pt1 = ptStart;
			PointF pt2 = ptEnd;

			// Abnormal case
			if (UtilValue.PointsIdentical(pt0, pt1) ||
				UtilValue.PointsIdentical(pt1, pt2) ||
				UtilValue.PointsIdentical(pt0, pt2))
			{
				return 0;
			}

			// Calculate angle
			double angle = UtilGraphic.CalcDegreeAngleFor2Lines(pt0, pt1, pt2);
			if (angle < 0)
			{
				angle = 0 - angle;
			}
			angle = UtilAngleValue.NormalizeRotation(angle);
			if (angle > 180)
			{
				angle = 180;
			}
			return angle;
		} // function CalcLinesAngle()

		/// <summary>
		/// Calculate the radius corner using the giving radius and angle.
		/// </summary>
		private static double CalcCornerRadius(PointF ptIntersection, PointF ptStart, PointF ptEnd, double angle, double preferredRadius, out double distanceCenterToIntersection)
		{
			double radiusRevised = preferredRadius;
			double distIntersectionToStart = UtilGraphic.CalcDistForPoints(ptIntersection, ptStart);
			double distIntersectionToEnd = UtilGraphic.CalcDistForPoints(ptIntersection, ptEnd);
			double minDist = Math.Min(distIntersectionToStart, distIntersectionToEnd);

			// The angle line distance to center of corner
			double angleCenterTo90 = angle / 2;
			// The tangent length from the intersection is radius * tan(90 - angle / 2). For 90
			// degrees and radius 10 it is 10. With arms of 6 and 30 it is clamped to 6, which
			// gives a radius of 6 * tan(45) = 6.
			double angleCenterTo0 = 90 - angleCenterTo90;
			double lineOppositeCenter = preferredRadius * Math.Tan(UnitConverter.Degree2Radian(angleCenterTo0));
			if (lineOppositeCenter < 0)
			{
				lineOppositeCenter = 0 - lineOppositeCenter;
			}

			// Calculate revised radius
			if (lineOppositeCenter > minDist)
			{
				lineOppositeCenter = minDist;
				radiusRevised = lineOppositeCenter * Math.Tan(UnitConverter.Degree2Radian(angleCenterTo90));
			}

			if (radiusRevised < 0)
			{
				radiusRevised = 0 - radiusRevised;
			}

			// The centre distance is radius / sin(angle / 2); for example, 10 / sin(45) is about
			// 14.14.
			distanceCenterToIntersection = radiusRevised / Math.Sin(UnitConverter.Degree2Radian(angleCenterTo90));

			return radiusRevised;
		} // function CalcCornerRadius()

		private static bool AreAngleIdentical(double angle0, double angle1)
		{
			return (Math.Abs(angle0 - angle1) < AngleComparisonThreshold);
		} // function AreAngleIdentical()
	} // class UtilRoundCorner
} // namespace Curve
