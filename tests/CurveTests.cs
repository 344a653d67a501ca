/*
 * Checks the point generators for decorated lines, arcs, splines and rounded corners against
 * hand-worked coordinates. Most cases use a horizontal line from (0, 0) to (100, 0) with a height
 * of 10, so peaks sit at y = ±5 and the ridge widths divide 100 evenly. The screen's y axis points
 * down, so -5 lies above the line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    public class CurveTests
    {
        [Theory]
        [InlineData(ResolutionLevel.Low, 33)]
        [InlineData(ResolutionLevel.Mid, 129)]
        [InlineData(ResolutionLevel.High, 241)]
        public void SineWaveJoinsRidgesWithoutRepeatingPoints(ResolutionLevel level, int count)
        {
            // Four ridges over 100 units make each ridge 25 wide. The counts are 4 × 8 + 1, 4 × 32
            // + 1 and 4 × 60 + 1, so neighbouring ridges share their joining point; repeating it
            // would give 36 at Low.
            List<PointF> pts = SineWave.GenerateCurve(new PointF(0, 0), new PointF(100, 0), false, 4, 10, level);
            Assert.Equal(count, pts.Count);
            Assert.Equal(100, pts[pts.Count - 1].X, 3);
            Assert.Equal(0, pts[pts.Count - 1].Y, 3);
            // The first ridge rises above the line (screen y up), the second dips below it.
            int quarter = (count - 1) / 8;
            Assert.Equal(12.5, pts[quarter].X, 3);
            Assert.Equal(-5, pts[quarter].Y, 3);
            Assert.Equal(5, pts[3 * quarter].Y, 3);
        }

        [Fact]
        public void WavesWithoutRidgesOrHeightAreStraightLines()
        {
            PointF from = new PointF(1, 2), to = new PointF(50, 60);
            // Zero ridges, zero height, a zero-length line and a negative ridge count each give
            // just the two end points.
            Assert.Equal(new[] { from, to }, SineWave.GenerateCurve(from, to, false, 0, 10));
            Assert.Equal(new[] { from, to }, CosWave.GenerateCurve(from, to, false, 3, 0));
            // With equal end points, the result is the start point twice.
            Assert.Equal(new[] { from, from }, ZigZagLine.GenerateCurve(from, from, false, 3, 10));
            Assert.Equal(new[] { from, to }, SquareLine.GenerateCurve(from, to, false, -1, 10));
        }

        [Fact]
        public void SquareLineRaisesOneSegmentPerRidgeAndEndsAtItsEnd()
        {
            List<PointF> pts = SquareLine.GenerateCurve(new PointF(0, 0), new PointF(100, 0), false, 3, 10);
            // Each raised segment has two points at y = -5, its two corners, so half of that count
            // is the number of raised segments: 3 here.
            Assert.Equal(3, pts.FindAll(pt => Math.Abs(pt.Y + 5) < 0.001).Count / 2);
            Assert.Equal(100, pts[pts.Count - 1].X, 3);
            Assert.Equal(0, pts[pts.Count - 1].Y, 3);
        }

        [Fact]
        public void ZigZagPutsOnePeakInTheMiddleOfEachRidge()
        {
            List<PointF> pts = ZigZagLine.GenerateCurve2(new PointF(0, 0), new PointF(100, 0), false, 2, 10);
            // Two ridges of 50 each put the peaks at x = 25 and x = 75, first above the line (-5)
            // and then below it (+5), with no other points between the ends.
            Assert.Equal(new[] { new PointF(0, 0), new PointF(25, -5), new PointF(75, 5), new PointF(100, 0) }, pts);
        }

        [Theory]
        [InlineData(false)]     // out and back: the first point is also the third
        [InlineData(true)]
        public void SplineKeepsEverySegmentAndMapsEachVertexToItself(bool closed)
        {
            List<PointF> vertices = new List<PointF> { new PointF(0, 0), new PointF(100, 0), closed ? new PointF(50, 80) : new PointF(0, 0) };
            Dictionary<int, int> map;
            // map gives, for each vertex index, the index of that vertex in the returned points.
            List<PointF> pts = new CardinalSpline().CalcLineInterPoints(vertices, closed, out map);
            for (int i = 0; i < vertices.Count; i++)
            {
                // Each vertex must be found at the index the map gives for it.
                Assert.Equal(vertices[i], pts[map[i]]);
            }
        }

        [Theory]
        [InlineData(EightWayDirection.LeftTop, -1, -1)]
        [InlineData(EightWayDirection.RightTop, 1, -1)]
        [InlineData(EightWayDirection.LeftBottom, -1, 1)]
        [InlineData(EightWayDirection.RightBottom, 1, 1)]
        public void QuarterArcLiesInItsCorner(EightWayDirection direction, int xSign, int ySign)
        {
            // Centre (100, 100), radius 10: each of the 181 points must lie in the named corner,
            // with 0.001 of slack for rounding, and at distance 10 from the centre to three
            // decimals.
            List<PointF> pts = InterpolationCircle.GetQuarter(100, 100, 10, direction, true);
            Assert.Equal(181, pts.Count);
            foreach (PointF pt in pts)
            {
                Assert.True((pt.X - 100) * xSign >= -0.001 && (pt.Y - 100) * ySign >= -0.001);
                Assert.Equal(10, Math.Sqrt((pt.X - 100) * (pt.X - 100) + (pt.Y - 100) * (pt.Y - 100)), 3);
            }
        }

        [Fact]
        public void ArcStartingOnATablePointBeginsAtItsStart()
        {
            // Start angle 0 lies on the first table point; the arc runs from (100, 50) to (50, 100).
            List<PointF> pts = InterpolationArc.GetPoints(new RectangleF(0, 0, 100, 100), 0, 90);
            // The rectangle gives centre (50, 50) and radius 50. Angle 0 is at (100, 50), and 90
            // lands on (50, 100), below the centre because y grows downward.
            Assert.Equal(100, pts[0].X, 3);
            Assert.Equal(50, pts[0].Y, 3);
            Assert.Equal(50, pts[pts.Count - 1].X, 3);
            Assert.Equal(100, pts[pts.Count - 1].Y, 3);
        }

        [Fact]
        public void FullTurnArcGoesRoundTheWholeEllipse()
        {
            // A sweep of 360 from 0 runs from (100, 50) through (0, 50) back to (100, 50).
            List<PointF> pts = InterpolationArc.GetPoints(new RectangleF(0, 0, 100, 100), 0, 360);
            // (0, 50) is the point at 180 degrees, and the last point comes back to the start.
            Assert.Contains(pts, pt => Math.Abs(pt.X) < 0.001 && Math.Abs(pt.Y - 50) < 0.001);
            Assert.Equal(100, pts[pts.Count - 1].X, 3);
            Assert.Equal(50, pts[pts.Count - 1].Y, 3);
        }

        [Fact]
        public void RoundCornerReplacesTheVertexWithArcsOfThreeDensities()
        {
            RoundCornerLines lines = new RoundCornerLines();
            // The right angle at (100, 0) is rounded with radius 10, so the arc's centre is (90,
            // 10) and the arc meets the edges at (90, 0) and (100, 10).
            lines.UpdatePoints(new List<PointF> { new PointF(0, 0), new PointF(100, 0), new PointF(100, 100) }, 10);

            // A 90 degree corner of radius 10 is about 15.7 long: 16 steps high, 5 mid, 3 low.
            Assert.Equal(19, lines.HighResolutionPoints.Count);
            Assert.Equal(8, lines.MidResolutionPoints.Count);
            Assert.Equal(6, lines.LowResolutionPoints.Count);
            foreach (List<PointF> pts in new[] { lines.HighResolutionPoints, lines.MidResolutionPoints, lines.LowResolutionPoints })
            {
                Assert.Equal(new PointF(0, 0), pts[0]);
                Assert.Equal(new PointF(100, 100), pts[pts.Count - 1]);
                for (int i = 1; i < pts.Count - 1; i++)
                {
                    // Each inner point must lie on the circle of radius 10 around (90, 10), to two
                    // decimals.
                    Assert.Equal(10, Math.Sqrt((pts[i].X - 90) * (pts[i].X - 90) + (pts[i].Y - 10) * (pts[i].Y - 10)), 2);
                }
            }
        }

        [Fact]
        public void RoundCornerAfterAStraightVertexIsStillRounded()
        {
            RoundCornerLines lines = new RoundCornerLines();
            // (50, 0) is in line with its neighbours, so it has no corner to round; the right
            // angle at (100, 0) follows it.
            lines.UpdatePoints(new List<PointF> { new PointF(0, 0), new PointF(50, 0), new PointF(100, 0), new PointF(100, 100) }, 10);
            // The straight vertex stays in the list, while the right-angle vertex is replaced by
            // its arc and so no longer appears.
            Assert.Contains(new PointF(50, 0), lines.HighResolutionPoints);
            Assert.DoesNotContain(new PointF(100, 0), lines.HighResolutionPoints);
        }
    }
}
