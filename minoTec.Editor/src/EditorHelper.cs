/*
 * Static helpers that draw shape-editing marks and build polygons from lines. The draw methods
 * take control points in image coordinates, either fetched from a ControlPointManager by type or
 * passed in as a list. Each point goes through CoordConverterHelper.Image2View and is drawn as a
 * diamond by SelectedShapeDrawHelper. The WithTransformation variants also convert a centre point
 * to view space and pass each point through UtilGraphic.RelateToPoint against it before drawing.
 * The remaining helpers draw a cross at a shape's centre, apply creation or stored highlight
 * styles, and turn one or two ShapeLine objects into a ShapePolygon, using the nested
 * EndPointDistance class to choose which ends to join.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    // class EditorHelper
    public static class EditorHelper
    {
        #region Constant

        private const int DefaultHighLightRegionSize = 20;

        #endregion Constant

        #region Draw Control Points

        public static void DrawControlPoints(Graphics g, ControlPointManager controlPointManager, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, ControlPointType typeControlPoint)
        {
            // A null list from the manager means there is nothing to draw, so the method returns
            // without touching the Graphics.
            List<PointF> points = controlPointManager.GetControlPoints(typeControlPoint);
            if (points == null) return;

            foreach (PointF pt in points)
            {
                PointF ptView = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
                selectedShapeDrawer.DrawDiamondPoint(g, ptView);
            }
        }

        public static void DrawControlPoints(Graphics g, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, List<PointF> pts)
        {
            if (pts == null) return;

            foreach (PointF pt in pts)
            {
                PointF ptView = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
                selectedShapeDrawer.DrawDiamondPoint(g, ptView);
            }
        }

        /// <summary>
        /// Same as the single-type overload, but the params array lets one call gather points for
        /// several control point types at once.
        /// </summary>
        public static void DrawControlPoints2(Graphics g, ControlPointManager controlPointManager, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, params ControlPointType[] typeControlPoints)
        {
            List<PointF> points =  controlPointManager.GetControlPointsForTypes(typeControlPoints);
            if (points == null) return;

            foreach (PointF pt in points)
            {
                PointF ptView = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
                selectedShapeDrawer.DrawDiamondPoint(g, ptView);
            }
        }

        #endregion Draw Control Points

        #region Draw Control Points With Transformation

        public static void DrawControlPointsWithTransformation(Graphics g, ControlPointManager controlPointManager, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, PointF ptCenter, ControlPointType typeControlPoint)
        {
            PointF pt;
            // Draws at most one point; when the manager reports no point of this type, nothing is
            // drawn.
            bool result = controlPointManager.GetControlPoint(typeControlPoint, out pt);
            if (result == false) return;

            pt = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
            // The centre is converted to view space as well, so both points are in the same
            // coordinates when RelateToPoint combines them. Reassigning the PointF parameter does
            // not change the caller's value.
            ptCenter = CoordConverterHelper.Image2View(imageSpaceConverter, ptCenter);
            UtilGraphic.RelateToPoint(ref pt, ptCenter);

            selectedShapeDrawer.DrawDiamondPoint(g, pt);
        }

        public static void DrawControlPointsWithTransformation2(Graphics g, ControlPointManager controlPointManager, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, PointF ptCenter, params ControlPointType[] typeControlPoints)
        {
            List<PointF> points = controlPointManager.GetControlPointsForTypes(typeControlPoints);
            if (points == null) return;

            // The centre is converted once, outside the loop, because it is the same for every
            // point.
            ptCenter = CoordConverterHelper.Image2View(imageSpaceConverter, ptCenter);
            foreach (PointF pt in points)
            {
                PointF ptView = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
                UtilGraphic.RelateToPoint(ref ptView, ptCenter);

                selectedShapeDrawer.DrawDiamondPoint(g, ptView);
            }
        }

        public static void DrawControlPointsWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, SelectedShapeDrawHelper selectedShapeDrawer, PointF ptCenter, List<PointF> pts)
        {
            if (pts == null) return;

            ptCenter = CoordConverterHelper.Image2View(imageSpaceConverter, ptCenter);
            foreach (PointF pt in pts)
            {
                PointF ptView = CoordConverterHelper.Image2View(imageSpaceConverter, pt);
                UtilGraphic.RelateToPoint(ref ptView, ptCenter);

                selectedShapeDrawer.DrawDiamondPoint(g, ptView);
            }
        }

        #endregion Draw Control Points With Transformation

        #region Draw Highlight for Editor

        /// <summary>
        /// Draws four short arms around the centre, leaving a gap in the middle. For a centre at
        /// view point (100,100), the arms run (95,100)-(85,100), (105,100)-(115,100),
        /// (100,95)-(100,85) and (100,105)-(100,115).
        /// </summary>
        public static void DrawShapeCenterCross(Graphics g, IImageSpaceConverter imageSpaceConverter, IShape shape)
        {
            // Only the Graphics and the shape are checked; the converter is used without a null
            // check.
            if (g == null || shape == null) return;

            PointF ptCenter = CoordConverterHelper.Image2View(imageSpaceConverter, shape.Center);
            float lineLength = 10;
            float offSet = 5;

            PointF ptStart = new PointF(ptCenter.X - offSet, ptCenter.Y);
            PointF ptEnd = new PointF(ptStart.X - lineLength, ptCenter.Y);
            UtilDrawing.DrawLine(g, ptStart, ptEnd, Constants.DefaultHighLightDrawing, 1);

            ptStart = new PointF(ptCenter.X + offSet, ptCenter.Y);
            ptEnd = new PointF(ptStart.X + lineLength, ptCenter.Y);
            UtilDrawing.DrawLine(g, ptStart, ptEnd, Constants.DefaultHighLightDrawing, 1);

            ptStart = new PointF(ptCenter.X, ptCenter.Y - offSet);
            ptEnd = new PointF(ptStart.X, ptStart.Y - lineLength);
            UtilDrawing.DrawLine(g, ptStart, ptEnd, Constants.DefaultHighLightDrawing, 1);

            ptStart = new PointF(ptCenter.X, ptCenter.Y + offSet);
            ptEnd = new PointF(ptStart.X, ptStart.Y + lineLength);
            UtilDrawing.DrawLine(g, ptStart, ptEnd, Constants.DefaultHighLightDrawing, 1);
        }

        #endregion Draw Highlight for Editor

        #region Config Highlight Setting

        /// <summary>
        /// Overwrites the shape's fill and line settings with the creation colours. The shape must
        /// be non-null.
        /// </summary>
        public static void ConfigHighlightStyleForShape(IShape shape)
        {
            shape.StyleSettings.FillSettings.SetData(Constants.DefaultCreationFillColor);
            shape.StyleSettings.LineSettings.SetData(Constants.DefaultCreationLineColor);
        }

        /// <summary>
        /// Fills the given object from the edit settings held by SystemEnv. A null target is
        /// ignored.
        /// </summary>
        public static void ConfigDefaultHighlightSettings(HighlightSettings data)
        {
            if (data == null) return;
            data.CopyFrom(SystemEnv.GetInstance().EditSettings.HighlightSettings);
        }

        #endregion Config Highlight Setting

        #region Connect Lines

        /// <summary>
        /// Returns null for a null line or a line with two or fewer points, so the polygon always
        /// has at least three vertices.
        /// </summary>
        public static ShapePolygon CreatePolygonFromLine(ShapeLine line)
        {
            if (line == null || line.PointCount <= 2) return null;

            ShapePolygon polygon = new ShapePolygon();
            polygon.StyleSettings.CopyFrom(line.StyleSettings);
            // The polygon gets the list returned by ClonePoints rather than line.Points itself.
            List<PointF> pts = UtilData.ClonePoints(line.Points);
            polygon.SetData(pts);
            return polygon;
        }

        /// <summary>
        /// Joins two lines into one polygon. It keeps line1's points and style, and appends line2's
        /// points after them, in an order chosen by which pair of ends is closest.
        /// </summary>
        public static ShapePolygon ConnectLines(ShapeLine line1, ShapeLine line2)
        {
            if (ShapeStatusHelper.CanConnect(line1, line2) == false) return null;

            ShapePolygon polygon = new ShapePolygon();
            polygon.StyleSettings.CopyFrom(line1.StyleSettings);

            List<PointF> pts1 = UtilData.ClonePoints(line1.Points);
            List<PointF> pts2 = UtilData.ClonePoints(line2.Points);

            // Builds all four start/end pairings between the two lines. Indexing the first and
            // last elements needs both point lists to be non-empty.
            List<EndPointDistance> endPointDistances = new List<EndPointDistance>();
            endPointDistances.Add(new EndPointDistance(pts1[0], true, pts2[0], true));
            endPointDistances.Add(new EndPointDistance(pts1[0], true, pts2[pts2.Count - 1], false));
            endPointDistances.Add(new EndPointDistance(pts1[pts1.Count - 1], false, pts2[0], true));
            endPointDistances.Add(new EndPointDistance(pts1[pts1.Count - 1], false, pts2[pts2.Count - 1], false));
            // Sorting ascending by squared distance puts the closest pair first. List.Sort is not
            // stable, so pairs with equal distances may come out in either order.
            endPointDistances.Sort();

            EndPointDistance minDist = endPointDistances[0];

            // When the closest ends are both starts or both ends, line2 is reversed so that those
            // two ends become neighbours in the polygon. Example: line1 (0,0)-(10,0) and line2
            // (0,1)-(10,1) give the vertices (0,0),(10,0),(10,1),(0,1). In the other cases the
            // closest pair is already adjacent, either at the join or where the last vertex wraps
            // back to the first.
            if ((minDist.IsLine1StartingPoint && minDist.IsLine2StartingPoint) || (minDist.IsLine1StartingPoint == false && minDist.IsLine2StartingPoint == false))
            {
                pts2.Reverse();
            }

            pts1.AddRange(pts2);
            List<PointF> pts = UtilData.ClonePoints(pts1);
            polygon.SetData(pts);
            return polygon;
        }

        #region Helper class

        /// <summary>
        /// Records one pairing of end points and its squared distance. Squared values order pairs
        /// the same way real distances would, without needing a square root.
        /// </summary>
        private class EndPointDistance : IComparable<EndPointDistance>
        {
            #region Public Properties

            public bool IsLine1StartingPoint { get; set; }

            public bool IsLine2StartingPoint { get; set; }

            public double DistanceSquare { get; set; }

            #endregion Public Properties

            #region Constructor

            public EndPointDistance(PointF pt1, bool isStartingPoint1, PointF pt2, bool isStartingPoint2)
            {
                IsLine1StartingPoint = isStartingPoint1;
                IsLine2StartingPoint = isStartingPoint2;
                DistanceSquare = UtilGraphic.CalcDistSqForPoints(pt1, pt2);
            }

            #endregion Constructor

            #region IComparable<DistanceSquare> Members

            public int CompareTo(EndPointDistance other)
            {
                // A null comparand counts as distance 0, so any instance compares greater than or
                // equal to null.
                double anotherDistanceSq = other != null ? other.DistanceSquare : 0.0;
                return this.DistanceSquare.CompareTo(anotherDistanceSq);
            }

            #endregion IComparable<DistanceSquare> Members

        }  // the end of helper class EndPointDistance

        #endregion Helper class
        #endregion Connect Lines
    }   // the end of class EditorHelper
}
