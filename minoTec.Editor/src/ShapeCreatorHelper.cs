/*
 * Turns a length-scale shape into a linear dimension shape that spans the scale's first two points
 * and is labeled with its distance and unit. GetPointsFromLengthScale extracts the points,
 * SetPointsForLinearDimension copies them, and CreateLinearDimensionFromScale drives the work.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class ShapeCreatorHelper
    {
        /// <summary>
        /// Disposes the partly built dimension and returns null when the points can't be found;
        /// otherwise it sets the label text and applies drawingSettings.
        /// </summary>
        public static ShapeLinearDimension CreateLinearDimensionFromScale(
            ShapeLengthScale shapeLengthScale, DrawingSettings drawingSettings)
        {
            ShapeLinearDimension shapeLinearDimension = new ShapeLinearDimension();

            if (!SetPointsForLinearDimension(shapeLengthScale,
                shapeLinearDimension))
            {
                shapeLinearDimension.Dispose();
                return null;
            }

            shapeLinearDimension.LineLabel.Text =
                UnitValueDisplayer.ConstructDistTextWithUnitID(
                shapeLengthScale.ScaleInfo.DistanceInUnits, shapeLengthScale.ScaleInfo.UnitID);

            UtilShape.UpdateShapeWithDefaultSettings(shapeLinearDimension, drawingSettings);
            return shapeLinearDimension;
        }

        private static bool SetPointsForLinearDimension(
            ShapeLengthScale shapeLengthScale, ShapeLinearDimension shapeLinearDimension)
        {
            bool result = false;

            PointF ptStart, ptEnd;
            if (GetPointsFromLengthScale(shapeLengthScale, out ptStart, out ptEnd))
            {
                shapeLinearDimension.StartAt = ptStart;
                shapeLinearDimension.EndAt = ptEnd;
                result = true;
            }

            return result;
        }

        private static bool GetPointsFromLengthScale(ShapeLengthScale shape, out PointF ptStart, out PointF ptEnd)
        {
            bool result = false;
            List<PointF> ptList = shape.GetData();

            ptStart = new PointF();
            ptEnd = new PointF();

            // A null list or fewer than two points fails with both outputs at (0, 0). Extra points
            // are ignored: [(0,0),(10,0),(5,5)] gives start (0,0) and end (10,0).
            if (ptList != null && ptList.Count >= 2)
            {
                ptStart = ptList[0];
                ptEnd = ptList[1];
                result = true;
            }

            return result;
        }
    }
}
