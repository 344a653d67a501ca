/*
 * Tests that pin down minoTec.Render behavior through its public API, plus one internal method
 * reached by reflection. Persistence tests pass shapes through RoundTrip, which writes a shape
 * into an XML element and reads it back, then compare the two. Geometry and flip tests build
 * shapes on a known box and check outline points at fixed indices, areas, and the direction values
 * that flips change. Each test builds its own shapes, bitmaps or filters, so no state is shared
 * between them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Rules of minoTec.Render that drawing, editing and project files rest on: shape geometry,
    /// hit testing, what each shape type supports, and XML persistence (a shape saved and read
    /// back is the same shape).
    /// </summary>
    public class RenderTests
    {
        #region persistence
        /// <summary>
        /// Assert.IsType&lt;T&gt; fails unless the read shape is exactly T, not a subclass, and
        /// hands it back typed so callers can read members of T.
        /// </summary>
        private static T RoundTrip<T>(T shape) where T : IShape
        {
            XmlDocument doc = new XmlDocument();
            // AppendChild returns the node it appended, so the save and the read below both work
            // on the document's single "Shape" element.
            XmlNode node = doc.AppendChild(doc.CreateElement("Shape"));
            ShapePersister.SaveShape(node, shape);
            return Assert.IsType<T>(ShapePersister.ReadShape(node));
        }

        [Fact]
        public void BoxShapes_SavedAndRead_KeepTypeBoxAndShapeData()
        {
            // Each property set here is checked after the read: RectangleF is compared exactly,
            // and the doubles to 6 decimal places.
            ShapeRectangle rect = new ShapeRectangle { IsRounded = true, RoundCornerRadius = 0.25, Rotation = 30 };
            rect.SetData(new RectangleF(10, 20, 100, 50));
            ShapeRectangle rect2 = RoundTrip(rect);
            Assert.Equal(rect.GetData(), rect2.GetData());
            Assert.True(rect2.IsRounded);
            Assert.Equal(0.25, rect2.RoundCornerRadius, 6);
            Assert.Equal(30, rect2.Rotation, 6);

            ShapeTrapezoid trapezoid = new ShapeTrapezoid { Box = new RectangleF(0, 0, 80, 40), SecondaryBaseOffset = 12 };
            // Outline lists are compared element by element, so the read trapezoid must give the
            // same points in the same order, not just the same stored values.
            trapezoid.SetPrimaryBasePosition(PrimaryBasePosition.Top);
            ShapeTrapezoid trapezoid2 = RoundTrip(trapezoid);
            Assert.Equal(PrimaryBasePosition.Top, trapezoid2.PrimaryBasePosition);
            Assert.Equal(12, trapezoid2.SecondaryBaseOffset, 6);
            Assert.Equal(trapezoid.OutlinePoints, trapezoid2.OutlinePoints);

            ShapeParallelogram parallelogram = new ShapeParallelogram { Box = new RectangleF(5, 5, 60, 30), SecondaryBaseOffset = 10 };
            parallelogram.SetShearDirection(ShearDirection.Left2Right);
            Assert.Equal(ShearDirection.Left2Right, RoundTrip(parallelogram).ShearDirection);

            ShapeStar10Polygon star = new ShapeStar10Polygon { Box = new RectangleF(0, 0, 100, 100), MinorRadius = 0.5 };
            ShapeStar10Polygon star2 = RoundTrip(star);
            Assert.Equal(0.5, star2.MinorRadius, 6);
            Assert.Equal(star.OutlinePoints, star2.OutlinePoints);
        }

        [Fact]
        public void AutoSizeText_OldSettingsPutBack_TakesTheOldTextsSize()
        {
            ShapeText text = new ShapeText();
            text.SetData(new RectangleF(10, 10, 1, 1));
            text.BlockText.Text = "Hi";
            // The bucket is cloned while the text is still "Hi", so it is a snapshot of the
            // short-text settings taken before the edit below.
            ISettingBucket bucketOld = ShapePropertiesHelper.GetSettingBucketFromShape(text).Clone() as ISettingBucket;
            text.BlockText.Text = "A much longer line of text";
            // Auto-size resizes the extent to fit the longer text, starting from the 1 x 1 box, so
            // putting the old settings back must also shrink it again.
            UtilShape.CheckSimpleShapeAutoSizeForText(text);
            ShapePropertiesHelper.UpdateShapeWithSettings(text, bucketOld);
            Assert.Equal("Hi", text.BlockText.Text);
            // The expected width is measured with the shape's own style settings and compared to 2
            // decimal places.
            Assert.Equal(UtilText.DetermineTextSize("Hi", text.StyleSettings).Width, text.Extent.Width, 2);
        }

        [Fact]
        public void Pentagon_HorizontalFlip_KeepsTheApexOnTop()
        {
            ShapePentagon pentagon = new ShapePentagon { Extent = new RectangleF(0, 0, 100, 100) };
            pentagon.FlipShape(FlipResult.FlipX);
            Assert.Equal(VerticalDirection.Up, pentagon.Direction);
            // On a 100 x 100 extent the first outline point is (50, 0), the top middle, which a
            // mirror about x = 50 leaves where it is.
            Assert.Equal(new PointF(50, 0), pentagon.OutlinePoints[0]);
        }

        [Fact]
        public void SameSideRoundRectangle_HorizontalFlip_KeepsRoundTopAndSquareBottom()
        {
            ShapeSameSideRoundRectangle shape = new ShapeSameSideRoundRectangle();
            shape.SetData(new RectangleF(0, 0, 100, 50));
            // The first radius is 0.3 and the second 0; a horizontal flip must leave both values
            // unchanged.
            shape.SetCornerRadius(0.3, 0);
            shape.FlipShape(FlipResult.FlipX);
            Assert.Equal(0.3, shape.RoundCornerRadius, 6);
            Assert.Equal(0, shape.RoundCornerRadius2, 6);
        }

        [Fact]
        public void SameSideSnipRectangle_HorizontalFlip_KeepsSnipsOnTop()
        {
            ShapeSameSideSnipRectangle shape = new ShapeSameSideSnipRectangle();
            shape.SetData(new RectangleF(0, 0, 100, 50));
            // Same rule as the round rectangle above, for snipped corners.
            shape.SetCornerRadius(0.3, 0);
            shape.FlipShape(FlipResult.FlipX);
            Assert.Equal(0.3, shape.RoundCornerRadius, 6);
            Assert.Equal(0, shape.RoundCornerRadius2, 6);
        }

        [Fact]
        public void WrittenShapes_SavedAndRead_KeepTheirGeometry()
        {
            ShapeCalloutCloud cloud = new ShapeCalloutCloud();
            cloud.SetBox(0, 0, 100, 60);
            // The tip (30, 90) lies below the 100 x 60 body, so the cloud has oval tips to compare
            // after the read.
            cloud.SetTip(30, 90);
            ShapeCalloutCloud cloud2 = RoundTrip(cloud);
            Assert.Equal(cloud.BodyBox, cloud2.BodyBox);
            Assert.Equal(cloud.Tip, cloud2.Tip);
            Assert.Equal(cloud.GetOvalTips(), cloud2.GetOvalTips());

            ShapeCalloutBoxRoundRect callout = new ShapeCalloutBoxRoundRect();
            callout.SetBox(0, 0, 100, 60);
            callout.SetTip(150, 30);
            ShapeCalloutBoxRoundRect callout2 = RoundTrip(callout);
            // IsRounded is never set here, yet the read callout must report it as true.
            Assert.True(callout2.IsRounded);
            Assert.Equal(callout.Tip, callout2.Tip);

            ShapeCardinalSpline spline = new ShapeCardinalSpline();
            spline.AddPoint(new PointF(0, 0));
            spline.AddPoint(new PointF(50, 40));
            spline.AddPoint(new PointF(100, 0));
            // The three points must come back exact and in order.
            Assert.Equal(spline.Points, RoundTrip(spline).Points);

            ShapeChevron chevron = new ShapeChevron(ArrowDirection.Up) { Box = new RectangleF(0, 0, 40, 80), HeadWidth = 0.25 };
            ShapeChevron chevron2 = RoundTrip(chevron);
            Assert.Equal(ArrowDirection.Up, chevron2.Direction);
            Assert.Equal(chevron.OutlinePoints, chevron2.OutlinePoints);
        }
        #endregion

        #region geometry
        [Fact]
        public void Chevron_TipTakesHeadWidthAndTailIsNotched()
        {
            // On a 100 x 40 box a head width of 0.3 is 30 units. So pts[1] sits at x = 100 - 30 =
            // 70 on the top edge, and the tip pts[2] is at (100, 20), half the height. The tail
            // notch pts[5] lies 30 in from the left, at (30, 20).
            ShapeChevron chevron = new ShapeChevron(ArrowDirection.Right) { Box = new RectangleF(0, 0, 100, 40), HeadWidth = 0.3 };
            List<PointF> pts = chevron.OutlinePoints;
            Assert.Equal(new PointF(70, 0), pts[1]);
            Assert.Equal(new PointF(100, 20), pts[2]);
            Assert.Equal(new PointF(30, 20), pts[5]);
            // Expected area is 100 * 40 * 0.7 = 2800, 70% of the box.
            Assert.Equal(100 * 40 * 0.7, chevron.CalcArea(), 6);
        }

        [Fact]
        public void Star10_InnerTopCornersLieOnTheShoulderLine()
        {
            List<PointF> pts = new ShapeStar10Polygon { Box = new RectangleF(0, 0, 100, 100) }.OutlinePoints;
            // Each pair of points must share a Y value to 3 decimal places.
            Assert.Equal(pts[2].Y, pts[1].Y, 3);
            Assert.Equal(pts[8].Y, pts[9].Y, 3);
        }

        [Fact]
        public void Parallelogram_FlipReversesShear()
        {
            ShapeParallelogram shape = new ShapeParallelogram { Box = new RectangleF(0, 0, 100, 50), SecondaryBaseOffset = 20 };
            shape.SetShearDirection(ShearDirection.Left2Right);
            // With a 100-wide box and an offset of 20, the top-right outline point is at 100 - 20
            // = 80.
            Assert.Equal(new PointF(80, 0), shape.OutlinePoints[1]);
            shape.XFlipShape();
            Assert.Equal(ShearDirection.Right2Left, shape.ShearDirection);
        }

        [Fact]
        public void GaussianFilter_KeepsFlatPlanesAndSpreadsSpikesEvenly()
        {
            GaussianFilter filter = new GaussianFilter();
            // With the same first two arguments, a third argument of 4 is refused and 3 is
            // accepted; the accepted setup is used below.
            Assert.False(filter.InitParameters(5, 5, 4));
            Assert.True(filter.InitParameters(5, 5, 3));

            // A plane of all 100s must come out unchanged at both the center and the corner, so
            // the border cells keep their level too.
            byte[,] flat = new byte[5, 5];
            for (int r = 0; r < 5; r++)
                for (int c = 0; c < 5; c++)
                    flat[r, c] = 100;
            filter.ProcessData(flat);
            Assert.Equal(100, flat[0, 0]);
            Assert.Equal(100, flat[2, 2]);

            // A single 255 in the center: after filtering it is lower but still above its
            // neighbours, equal on both sides in each axis, and the corner stays 0.
            byte[,] spike = new byte[5, 5];
            spike[2, 2] = 255;
            filter.ProcessData(spike, 0);
            Assert.True(spike[2, 2] < 255 && spike[2, 2] > spike[2, 1]);
            Assert.Equal(spike[2, 1], spike[2, 3]);
            Assert.Equal(spike[1, 2], spike[3, 2]);
            Assert.Equal(0, spike[0, 0]);
        }
        #endregion

        #region drawing and point data
        [Fact]
        public void NewShapes_DrawBeforeTheyHaveABox()
        {
            // No box is set on these shapes; the test passes as long as Draw does not throw.
            using (Bitmap bmp = new Bitmap(20, 20))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                ImageSpaceConverter converter = new ImageSpaceConverter();
                new ShapeBlockArc().Draw(g, converter);
                new ShapeStadium().Draw(g, converter);
                new ShapeSemiStadium().Draw(g, converter);
            }
        }

        [Fact]
        public void Points_SetFromTheShapesOwnList_AreKept()
        {
            ShapeLine line = new ShapeLine();
            line.SetData(new List<PointF> { new PointF(0, 0), new PointF(50, 40) });
            // The list passed back in is the one GetData returned, and the line must still hold
            // two points afterward.
            line.SetData(line.GetData());
            Assert.Equal(2, line.PointCount);

            ShapeBezierCurve curve = new ShapeBezierCurve();
            // A new curve has no control points. Passing null as the first argument and one
            // control point stores just that point.
            Assert.Empty(curve.GetBezierControlPointsCopy());
            curve.SetCurveData(null, new List<PointF> { new PointF(5, 5) });
            Assert.Equal(new[] { new PointF(5, 5) }, curve.GetBezierControlPointsCopy());
        }
        #endregion

        #region hit testing and shape support
        [Fact]
        public void HitTests_FindPointsInsideAndNearOutlines()
        {
            List<PointF> square = new List<PointF> { new PointF(0, 0), new PointF(10, 0), new PointF(10, 10), new PointF(0, 10) };
            // (5, 5) is inside the 10 x 10 square. (15, 5) is 5 units out, beyond the last
            // argument of 1.
            Assert.True(HitTester.HitTestPolygon(square, new PointF(5, 5), 1));
            Assert.False(HitTester.HitTestPolygon(square, new PointF(15, 5), 1));
            Assert.True(HitTester.HitTestOval(new RectangleF(0, 0, 20, 10), new PointF(10, 5), 1));
            // The point (1, 1) gives ((1-10)/10)^2 + ((1-5)/5)^2 = 0.81 + 0.64 = 1.45 > 1. That
            // puts it outside the oval centered at (10, 5), and with a last argument of 0 it is a
            // miss.
            Assert.False(HitTester.HitTestOval(new RectangleF(0, 0, 20, 10), new PointF(1, 1), 0));

            ShapeCalloutCloud cloud = new ShapeCalloutCloud();
            cloud.SetBox(0, 0, 100, 60);
            // (50, 30) is the center of the 100 x 60 body, which gives no oval tips. The tip (50,
            // 120) lies below the body and gives three ovals of falling width, with the last one
            // containing the tip.
            cloud.SetTip(50, 30);
            Assert.Empty(cloud.GetOvalTips());
            cloud.SetTip(50, 120);
            List<RectangleF> tips = cloud.GetOvalTips();
            Assert.Equal(3, tips.Count);
            Assert.True(tips[0].Width > tips[1].Width && tips[1].Width > tips[2].Width);
            Assert.True(tips[2].Contains(new PointF(50, 120)));
        }

        [Fact]
        public void ShapeTypeInfo_TellsWhatEachShapeSupports()
        {
            Assert.True(ShapeTypeInfo.SupportRotation(ShapeType.Rectangle));
            Assert.False(ShapeTypeInfo.SupportRotation(ShapeType.ElbowLine));
            Assert.False(ShapeTypeInfo.SupportFlip(new ShapeRectangularBlur()));
            Assert.True(ShapeTypeInfo.IsLineShape(new ShapeLine()));
            Assert.Equal(2, ShapeTypeInfo.GetMinRequiredVertexNumber(new ShapeCardinalSpline()));

            ShapeGroup group = new ShapeGroup();
            // The group holds a blur, which does not support flip on its own, and a line. The
            // group as a whole must still support flip but not fill.
            group.AddShape(new ShapeRectangularBlur());
            group.AddShape(new ShapeLine());
            Assert.True(ShapeTypeInfo.SupportFlip(group));
            Assert.False(ShapeTypeInfo.SupportFillForShapeGroup(group));
            ShapeSettingsType settings = ShapeTypeInfo.GetSupportedSettings(new List<IShape> { new ShapeLine(), new ShapeRectangle() });
            // Fill must stay in the supported settings for a mixed line-and-rectangle list.
            Assert.Equal(ShapeSettingsType.Fill, settings & ShapeSettingsType.Fill);
        }

        [Fact]
        public void DiagonalStripe_FlippedToLeftBottom_MirrorsTheLeftTopOutline()
        {
            ShapeDiagonalStripe shape = new ShapeDiagonalStripe { Box = new RectangleF(0, 0, 100, 50), CXInternal = 0.25 };
            // The outline is copied before the flip, so the comparison uses the pre-flip points
            // whatever list OutlinePoints returns.
            List<PointF> leftTop = new List<PointF>(shape.OutlinePoints);
            shape.FlipShape(FlipResult.FlipY);
            Assert.Equal(RectCorner.LeftBottom, shape.Corner);
            for (int i = 0; i < leftTop.Count; i++)
            {
                // A vertical flip of a 50-high box maps each y to 50 - y and keeps the point
                // order.
                Assert.Equal(new PointF(leftTop[i].X, 50 - leftTop[i].Y), shape.OutlinePoints[i]);
            }
        }

        [Fact]
        public void ArrowCallout_FlipAlongTheArrow_KeepsTheTipHeight()
        {
            ShapeArrowCallout shape = new ShapeArrowCallout(ArrowDirection.Right) { Box = new RectangleF(0, 0, 200, 100), TipPosition = 0.2 };
            shape.FlipShape(FlipResult.FlipX);
            Assert.Equal(ArrowDirection.Left, shape.Direction);
            // A tip position of 0.2 on a 100-high box is y = 20. After the flip to Left, pts[5] is
            // on the left edge at x = 0.
            Assert.Equal(new PointF(0, 20), shape.OutlinePoints[5]);
            shape.FlipShape(FlipResult.FlipXY);
            // Flipping both axes moves it to x = 200 and y = 100 - 20 = 80.
            Assert.Equal(new PointF(200, 80), shape.OutlinePoints[5]);
        }

        [Fact]
        public void CalloutLine1Bar_VerticalFlippedLeftRight_MirrorsTheBasePoint()
        {
            ShapeCalloutBoxRectLine1Bar shape = new ShapeCalloutBoxRectLine1Bar { BodyBox = new RectangleF(0, 0, 200, 100), BarOrientation = LineOrientation.Vertical };
            shape.BoxBasePoint.Position = 0.25;
            shape.FlipShape(FlipResult.FlipX);
            // A position of 0.25 along the 200 width is 50 from the left, and after the flip it is
            // 200 - 50 = 150, on the bottom edge y = 100.
            Assert.Equal(new PointF(150, 100), shape.GetBasePointPhysicalPosition());
        }

        [Fact]
        public void CalloutLine1Bar_VerticalSavedAndRead_FlipsItsBasePointAlongTheWidth()
        {
            ShapeCalloutBoxRectLine1Bar shape = new ShapeCalloutBoxRectLine1Bar { BodyBox = new RectangleF(0, 0, 200, 100), BarOrientation = LineOrientation.Vertical };
            shape.BoxBasePoint.Position = 0.25;
            // The read shape must keep its Vertical bar orientation, so the flip still mirrors the
            // base point along the width and gives the same (150, 100).
            ShapeCalloutBoxRectLine1Bar read = RoundTrip(shape);
            read.FlipShape(FlipResult.FlipX);
            Assert.Equal(new PointF(150, 100), read.GetBasePointPhysicalPosition());
        }

        [Fact]
        public void ArcEndArrow_WithNoOffset_StaysOnTheArcEnd()
        {
            RectangleF arc = new RectangleF(0, 0, 100, 100);
            PointF start, end;
            // The quarter arc of a 100 x 100 box from 0 sweeping 90 degrees gives the expected end
            // point.
            UtilGraphic.CalcArcEndPoints(arc, 0, 90, out start, out end);
            // The drawer is internal to minoTec.Render, so it is reached through its assembly.
            object endArrowPoint = typeof(ShapeArc).Assembly.GetType("minoTec.Render.LineArrowHeadDrawer")
                .GetMethod("ConstructEndPointForArc2", new[] { typeof(RectangleF), typeof(double), typeof(double), typeof(PointF), typeof(PointF), typeof(double) })
                .Invoke(null, new object[] { arc, 0.0, 90.0, start, end, 0.0 });
            // Invoke returns a boxed PointF, and Assert.Equal compares it to end by value.
            Assert.Equal(end, endArrowPoint);

            // With no arrow or converter, the overload that takes them keeps the arc end too.
            endArrowPoint = typeof(ShapeArc).Assembly.GetType("minoTec.Render.LineArrowHeadDrawer")
                .GetMethod("ConstructEndPointForArc2", new[] { typeof(RectangleF), typeof(double), typeof(double), typeof(LineArrowHead), typeof(IImageSpaceConverter) })
                .Invoke(null, new object[] { arc, 0.0, 90.0, null, null });
            Assert.Equal(end, endArrowPoint);
        }

        [Fact]
        public void IrregularLine_FlippedHorizontally_IsMirroredInPlace()
        {
            IrregularLineManager line = new IrregularLineManager();
            // The line runs from (10, 0) to (50, 0) with default irregular-line settings.
            line.UpdateLine(new PointF(10, 0), new PointF(50, 0), JaggedEdgeType.IrregularLine1, new IrregularLineSettings());
            List<PointF> pts = line.GetPoints();
            List<PointF> flipped = line.GetPoints(true);
            int last = pts.Count - 1;
            for (int i = 0; i <= last; i++)
            {
                // The flipped list is reversed and mirrored about the midpoint of the two end X
                // values. If pts[0].X is 10 and pts[last].X is 50, a point at x = 20 maps to 40.
                // At i = 0 the formula gives pts[0].X, so the flipped line starts where the
                // original did.
                Assert.Equal(pts[0].X + pts[last].X - pts[last - i].X, flipped[i].X, 3);
                // Y values are kept and only their order is reversed.
                Assert.Equal(pts[last - i].Y, flipped[i].Y, 3);
            }
        }

        #endregion
    }
}
