using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// Turns add-vertex and delete-vertex clicks on the selected shape into requests sent through
    /// IShapeEditNotifier. It never changes the points itself.
    /// </summary>
    internal class VertexEditor
    {
        private IShapeEditNotifier _editNotifier;
        private SelectedShapes _selectedShapes;
        private EditSettings _editSettings;

        private IImageSpaceConverter _imageSpaceConverter; // Convert unit between view and image
        
        public VertexEditor(IShapeEditNotifier editNotifer, IImageSpaceConverter imageSpaceConverter,
            SelectedShapes selectedShapes, EditSettings editSettings)
        {
            _editNotifier = editNotifer;
            _imageSpaceConverter = imageSpaceConverter;
            _selectedShapes = selectedShapes;
            _editSettings = editSettings;
        }


        /// <summary>
        /// Start Add or Delete vertex
        /// </summary>
        /// <param name="actionType">action type</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        public void ClickAt(ImageActionType actionType, float xImage, float yImage)
        {
            IShape shape = _selectedShapes.GetSelectedShape();
            // This guard also covers the case where nothing is selected, so long as
            // SupportEditVertex rejects a null shape.
            if (!ShapeTypeInfo.SupportEditVertex(shape))
            {
                return;
            }

            switch (actionType)
            {
                case ImageActionType.AddVertex:
                    // Try to add vertex
                    AddVertexAt(shape, xImage, yImage);
                    break;
                case ImageActionType.DelVertex:
                    // Try to delete vertex
                    DeleteVertexAt(shape, xImage, yImage);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Not used presently.
        /// </summary>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        public void MoveAt(float xImage, float yImage)
        {
        }

        /// <summary>
        /// Check if mouse is over a vertex
        /// </summary>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>Index of the vertex: -1 if not</returns>
        public int HitTestShapeVertex(float xImage, float yImage)
        {
            IShape shape = _selectedShapes.GetSelectedShape();
            if (!ShapeTypeInfo.SupportEditVertex(shape))
            {
                return -1;
            }

            return HitTestShapeVertex(shape, xImage, yImage);
        }

        /// <summary>
        /// Check if mouse is over a line segment
        /// </summary>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>true or false</returns>
        public bool HitTestShapeLine(float xImage, float yImage)
        {
            IShape shape = _selectedShapes.GetSelectedShape();

            if (!ShapeTypeInfo.SupportEditVertex(shape))
            {
                return false;
            }

            return HitTestShapeOutline(shape, xImage, yImage) >= 0;
        }
        /// <summary>
        /// Add vertex at position
        /// </summary>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        private void AddVertexAt(IShape shape, float xImage, float yImage)
        {
            // The returned value is the index of the edge's starting vertex; it is passed on as
            // the insertion index.
            int n = HitTestShapeOutline(shape, xImage, yImage);

            if (n < 0)
            {
                // nothing happens
                return;
            }

            // compensate a shape's rotation center
            CheckPointRotationForShape(shape, ref xImage, ref yImage);

            _editNotifier.FireEvent_AskToAddVertex(shape, n, xImage, yImage);
        }

        /// <summary>
        /// Delete vertex at position
        /// </summary>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        private void DeleteVertexAt(IShape shape, float xImage, float yImage)
        {

            string strErr = null;
            // The minimum check comes before the hit test, so a click anywhere on a shape already
            // at its minimum shows the error.
            if (!CheckMinimumVertexNumberForShape(shape, out strErr))
            {
                UtilMsgBox.ShowErrorMsg(strErr);
                return;
            }

            int n = 0;
            double dDist = 0.0;
            if (!FindNearestPointInLine(shape, xImage, yImage, out n, out dDist))
            {
                return;
            }

            // EditBuffer is in view units and is turned into image distance, so the pick radius
            // stays the same on screen at any zoom.
            double dDistImage = _imageSpaceConverter.DistanceViewToImage(_editSettings.EditBuffer);
            if (dDist <= dDistImage)
            {
                // Register command to delete vertex
                _editNotifier.FireEvent_AskToDeleteVertex(shape, n);
            }

        }

        /// <summary>
        /// Find nearest point from a position to a shape's line, return true if shape has points data
        /// </summary>
        /// <param name="shape">specific shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <param name="index">array index of nearest point to be returned.</param>
        /// <param name="distance">distance from the given position to nearest point in image coordinate</param>
        /// <returns>bool value</returns>
        private bool FindNearestPointInLine(IShape shape, float xImage, float yImage, out int index, out double distance)
        {
            IPointsData shapeData = shape as IPointsData;
            index = -1;
            distance = 0.0;

            if (shapeData == null)
            {
                return false;
            }

            // The points are cloned because the rotation compensation below rewrites them in
            // place.
            List<PointF> vPts = UtilData.ClonePoints(shapeData.Points);

            PointF ptTest = new PointF(xImage, yImage);
            
            CheckPointsRotationForShape(shape, vPts, ref ptTest);

            // Index and distance come from the shared helper; success here means only that the
            // shape has point data.
            UtilGraphic.FindNearestPointInLine(vPts,
                             ptTest, out index, out distance);

            return true;

        }

        /// <summary>
        /// Helper function: Hit test a shape's vertex
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>vertex index; -1 if no vertex is at the given position</returns>
        private int HitTestShapeVertex(IShape shape, float xImage, float yImage)
        {
            int nNearestPt = 0;
            double distance = 0.0;
            if (!FindNearestPointInLine(shape, xImage, yImage, out nNearestPt, out distance))
            {
                return -1;
            }

            {
                double dDistanceImage = _imageSpaceConverter.DistanceViewToImage(_editSettings.EditBuffer);
                if (distance <= dDistanceImage)
                {
                    // Hit test satisfied
                    return nNearestPt;
                }
            }

            return -1;
        }

        /// <summary>
        /// Helper function: Hit test a shape's outline and return nearst edge index if hit test OK.
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>Index of the starting vertex of the nearest edge; -1 if miss</returns>
        private int HitTestShapeOutline(IShape shape, float xImage, float yImage)
        {
            int n = -1;

            switch (shape.Type)
            {
                case (int)ShapeType.Line:
                    n = HitTestShapeStraightLine(shape, xImage, yImage);
                    break;
                case (int)ShapeType.Polygon:
                case (int)ShapeType.Trapezoid:
                case (int)ShapeType.Triangle:
                    n = HitTestShapePolygon(shape, xImage, yImage);
                    break;
                case (int)ShapeType.CardinalSpline:
                    n = HitTestCardinalCurve(shape, xImage, yImage);
                    break;
                case (int)ShapeType.SmoothPolygon:
                    n = HitTestSmoothPolygon(shape, xImage, yImage);
                    break;
                default:
                    break;
            }

            return n;
        }

        /// <summary>
        /// Helper function: Hit test a straight line
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>index of starting vertex of the nearest edge(vertex); -1 if miss</returns>
        private int HitTestShapeStraightLine(IShape shape, float xImage, float yImage)
        {
            IPointsData shapeData = shape as IPointsData;

            if (shapeData == null)
            {
                return -1;
            }

            List<PointF> vPts = UtilData.ClonePoints(shapeData.Points);
            
            PointF ptTest = new PointF(xImage, yImage);

            CheckPointsRotationForShape(shape, vPts, ref ptTest);

            double dDist = _imageSpaceConverter.DistanceViewToImage(_editSettings.HitTestBuffer);
            int n= HitTester.HitTestPolylineSegment(vPts.ToArray(), ptTest, dDist);

            return n;
        }

        /// <summary>
        /// Helper function: hit test polygon, triangle, trapezoid
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>index of starting vertex of the nearest edge(vertex); -1 if miss</returns>
        private int HitTestShapePolygon(IShape shape, float xImage, float yImage)
        {
            int n = -1;
            IPointsData shapeData = shape as IPointsData;
            if (shapeData == null)
            {
                return -1;
            }

            List<PointF> vPts = UtilData.ClonePoints(shapeData.Points);
            // Closing the ring lets the edge from the last point back to the first be hit-tested
            // too.
            if( vPts != null && vPts.Count > 0 )
            {
                // Adding first point to form a closed path
                vPts.Add(vPts[0]);
            }

            PointF ptTest = new PointF(xImage, yImage);

            CheckPointsRotationForShape(shape, vPts, ref ptTest);
           
            double dDist = _imageSpaceConverter.DistanceViewToImage(_editSettings.HitTestBuffer);
            n= HitTester.HitTestPolylineSegment(vPts.ToArray(), ptTest, dDist);

            // Clamps an index past PointCount; a hit on the closing edge gives PointCount, which
            // places the new vertex after the last point.
            if (n > shapeData.PointCount)
            {
                // exclude the last edge connecting to the first point
                n = shapeData.PointCount;
            }
            return n;
        }
       
        /// <summary>
        /// Helper function: Hit test for cardinal curve 
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>index of starting vertex of the nearest edge(vertex); -1 if miss</returns>
        private int HitTestCardinalCurve(IShape shape, float xImage, float yImage)
        {
            int n = -1;
            ShapeCardinalSpline shapeData = shape as ShapeCardinalSpline;
            if( shapeData == null)
            {
                return -1;
            }

            List<PointF> vPtsInterpolation;
            Dictionary<int, int> vMappings;
            
            // get spline interpolation points for hit-test
            shapeData.CalcInterpolationPoints(out vPtsInterpolation, out vMappings);

            PointF ptTest = new PointF(xImage, yImage);

            CheckPointsRotationForShape(shape, vPtsInterpolation, ref ptTest);

            double dDist = _imageSpaceConverter.DistanceViewToImage(_editSettings.HitTestBuffer);
            n = HitTester.HitTestPolylineSegment(vPtsInterpolation.ToArray(), ptTest, dDist);

            // convert  index of interpolation to index of original points
            return GetOriginalIndex(n, vMappings);
        }

        /// <summary>
        /// Helper function: Hit test for smooth polygon 
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="xImage">x position in image coordinate</param>
        /// <param name="yImage">Y positon in image coordinate</param>
        /// <returns>index of starting vertex of the nearest edge(vertex); -1 if miss</returns>
        private int HitTestSmoothPolygon(IShape shape, float xImage, float yImage)
        {
            int n = -1;
            ShapeSmoothPolygon shapeData = shape as ShapeSmoothPolygon;
            if (shapeData == null)
            {
                return -1;
            }

            List<PointF> vPtsInterpolation;
            Dictionary<int, int> vMappings;
            
            // get spline interpolation points for hit-test
            shapeData.CalcInterpolationPoints(out vPtsInterpolation, out vMappings);

            PointF ptTest = new PointF(xImage, yImage);

            CheckPointsRotationForShape(shape, vPtsInterpolation, ref ptTest);

            double dDist = _imageSpaceConverter.DistanceViewToImage(_editSettings.HitTestBuffer);
            n = HitTester.HitTestPolylineSegment(vPtsInterpolation.ToArray(), ptTest, dDist);

            // convert  index of interpolation to index of original points
            return GetOriginalIndex(n, vMappings);
        }

        /// <summary>
        /// Helper function: convert index of interpolation to index of original points
        /// </summary>
        /// <param name="indexInterpolation">helper array index</param>
        /// <param name="vMappings">index dictionary</param>
        /// <returns>index of original point; -1 if none</returns>
        private int GetOriginalIndex(int indexInterpolation, Dictionary<int, int> vMappings)
        {
            int nOrigIndex = -1;
            int nPrptDiff = int.MaxValue;
            if (vMappings == null || indexInterpolation < 0)
            {
                return -1;
            }

            // The fallback when no mapping lies at or beyond the hit is Count, which means after
            // the last original point.
            nOrigIndex = vMappings.Count;
            foreach (KeyValuePair<int, int> pair in vMappings)
            {
                if (indexInterpolation == pair.Value)
                {
                    return pair.Key;
                }

                // distance to find closest match
                if (indexInterpolation < pair.Value && pair.Value < nPrptDiff)
                {
                    nPrptDiff = pair.Value;
                    nOrigIndex = pair.Key;

                }
            }

            return nOrigIndex;
        }



        #region Helper function for rotated shape

        /// <summary>
        /// Compensate a point's rotation with shape's rotation (Bi-Direction)
        /// </summary>
        /// <param name="shape">rotating shape</param>
        /// <param name="x">x coord of the point</param>
        /// <param name="y">y coord of the point</param>
        private void CheckPointRotationForShape(IShape shape, ref float x, ref float y)
        {
            PointF ptPos = new PointF(x, y);

            if (shape.InRotation)
            {
                PointF ptCenter = shape.Center;

                SimpleTransformer T1 = new SimpleTransformer();
                // clockwise rotation, angle in interval [-360, +360]
                T1.Init(-shape.Rotation, (double)ptCenter.X, (double)ptCenter.Y);
                T1.TransformPointAroundCenter(ref ptPos);

                // The transform evidently gives a result relative to the center, so the center is
                // added back to return to absolute image coordinates.
                UtilGraphic.TranslatePoint(ref ptPos, ptCenter.X, ptCenter.Y);

                x = ptPos.X;
                y = ptPos.Y;

            }
        }

        /// <summary>
        /// Compensate points rotation base on given point (Bi-Direction)
        /// </summary>
        /// <param name="shape">rotating shape</param>
        /// <param name="pts">points to be compensate</param>
        /// <param name="pt">the pivot point</param>
        private void CheckPointsRotationForShape(IShape shape, List<PointF> pts, ref PointF pt)
        {
            if (shape.InRotation)
            {
                // Get rotation center of the shape
                PointF ptCenter = shape.Center;

                SimpleTransformer T1 = new SimpleTransformer();

                // clockwise rotation, angle in interval [-360, +360]
                T1.Init(-shape.Rotation, (double)ptCenter.X, (double)ptCenter.Y);
                // Only the test point is rotated back. The shape points are not rotated, only
                // shifted to be relative to the center, which matches the center-relative result
                // that pt is expected to hold.
                T1.TransformPointAroundCenter(ref pt);

                // The points are in relation to the rotation center
                UtilGraphic.RelateToPoint(pts, ptCenter);

            }
        }
        #endregion

        /// <summary>
        /// Validate if a shape has minimum number of points
        /// </summary>
        /// <param name="shape">checking shape</param>
        /// <param name="strErr">error message</param>
        /// <returns>true or false</returns>
        private bool CheckMinimumVertexNumberForShape(IShape shape, out string strErr)
        {
            int nMin = ShapeTypeInfo.GetMinRequiredVertexNumber(shape);
            int nActual = 0;

            bool ret = false;
            strErr = "";

            IPointsData shapeData = shape as IPointsData;
            if (shapeData != null)
            {
                nActual = shapeData.PointCount;
            }

            // Check if remaining point will be less than minumum required
            if (nActual > nMin)
            {
                ret = true;
            }
            else
            {
                // Compose error message
                string strFmt = Properties.Resources.VertexEditor_ErrMinVertexNum;
                string strShape = NameTypeConverter.GetShapeTypeName((ShapeType)shape.Type);
                // The format uses {0} for the minimum count and {1} for the shape type name.
                strErr = string.Format(strFmt, nMin, strShape);
            }

            return ret;
        }

    }
}
