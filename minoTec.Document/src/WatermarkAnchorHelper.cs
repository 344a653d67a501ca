/*
 * Chooses where a watermark shape should be anchored on the canvas. On each axis it measures the
 * shape's signed offset from the canvas's near edge, far edge and center, and keeps the offset
 * with the smallest magnitude. The two winning alignments are combined into one of nine
 * AnchorPositions, and their offsets become the X and Y offsets of the anchor settings.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Document
{
    class WatermarkAnchorHelper
    {
        /// <summary>
        /// Does nothing if any argument is null. Example: canvas (0,0,1000,800) and shape box
        /// (900,20,80,40). Horizontally, left is 900, right is 980−1000 = −20 and center is 940−500
        /// = 440, so Right wins with −20. Vertically, top is 20, bottom is 60−800 = −740 and center
        /// is 40−400 = −360, so Top wins with 20. The result is RightTop with XOffset −20 and
        /// YOffset 20.
        /// </summary>
        public static void CalcPreferredAnchor(IPicBox picBox, IShape shape, AnchorSettings anchorSettings)
        {
            if(picBox == null || shape == null || anchorSettings == null)
                return;

            // Measures the box that ShapeHelper reports for the shape under its rotation.
            RectangleF shapeBox = ShapeHelper.GetShapeActualExtentsInRotation(shape);
            AnchorPositionDistance horizontalAnchor, verticalAnchor;
            CalcWatermarkAnchorPosition(picBox.CanvasBox, shapeBox, out horizontalAnchor, out verticalAnchor);

            anchorSettings.AnchorPosition = DetermineAnchorPosition(horizontalAnchor.Align, verticalAnchor.Align);
            anchorSettings.XOffset = horizontalAnchor.Distance;
            anchorSettings.YOffset = verticalAnchor.Distance;
        }

        #region helpers
        /// <summary>
        /// Any horizontal value other than Left or Right, including HorizontalCenter, maps to the
        /// middle column. Any vertical value other than Top or Bottom maps to the middle row. For
        /// example, HorizontalCenter with BottomAlign gives Bottom.
        /// </summary>
        private static AnchorPosition DetermineAnchorPosition(ObjectsAlignType horizontalAlign, ObjectsAlignType verticalAlign)
        {
            AnchorPosition anchorPosition = AnchorPosition.Center;
            switch (horizontalAlign)
            {
                case ObjectsAlignType.LeftAlign:
                    {
                        switch (verticalAlign)
                        {
                            case ObjectsAlignType.TopAlign: anchorPosition = AnchorPosition.LeftTop; break;
                            case ObjectsAlignType.BottomAlign: anchorPosition = AnchorPosition.LeftBottom; break;
                            default: anchorPosition = AnchorPosition.Left; break;
                        }
                    }
                    break;
                case ObjectsAlignType.RightAlign:
                    {
                        switch (verticalAlign)
                        {
                            case ObjectsAlignType.TopAlign: anchorPosition = AnchorPosition.RightTop; break;
                            case ObjectsAlignType.BottomAlign: anchorPosition = AnchorPosition.RightBottom; break;
                            default: anchorPosition = AnchorPosition.Right; break;
                        }
                    }
                    break;
                default:
                    {
                        switch (verticalAlign)
                        {
                            case ObjectsAlignType.TopAlign: anchorPosition = AnchorPosition.Top; break;
                            case ObjectsAlignType.BottomAlign: anchorPosition = AnchorPosition.Bottom; break;
                            default: anchorPosition = AnchorPosition.Center; break;
                        }
                    }
                    break;
            }
            return anchorPosition;
        }

        private static void CalcWatermarkAnchorPosition(RectangleF canvasBox
            , RectangleF shapeBox
            , out AnchorPositionDistance horizontalAnchor
            , out AnchorPositionDistance verticalAnchor)
        {
            PointF shapeBoxCenter = UtilGraphic.CalcRectangleFCenter(shapeBox);
            PointF canvasCenter = UtilGraphic.CalcRectangleFCenter(canvasBox);

            List<AnchorPositionDistance> horizontalAnchors = new List<AnchorPositionDistance>();
            List<AnchorPositionDistance> verticalAnchors = new List<AnchorPositionDistance>();

            // Each offset is shape minus canvas, so a positive value means the shape's line lies
            // at a larger coordinate than the canvas's. The sign is kept in the final offset.
            AddPositionDistance(horizontalAnchors, ObjectsAlignType.LeftAlign, shapeBox.X - canvasBox.X);
            AddPositionDistance(horizontalAnchors, ObjectsAlignType.RightAlign, shapeBox.Right - canvasBox.Right);
            AddPositionDistance(horizontalAnchors, ObjectsAlignType.HorizontalCenter, shapeBoxCenter.X - canvasCenter.X);

            AddPositionDistance(verticalAnchors, ObjectsAlignType.TopAlign, shapeBox.Y - canvasBox.Y);
            AddPositionDistance(verticalAnchors, ObjectsAlignType.BottomAlign, shapeBox.Bottom - canvasBox.Bottom);
            AddPositionDistance(verticalAnchors, ObjectsAlignType.VerticalCenter, shapeBoxCenter.Y - canvasCenter.Y);

            // Sorting by absolute distance puts the nearest alignment first. Index 0 always exists
            // because three candidates are added per axis.
            horizontalAnchors.Sort(ComparePositionDistance);
            verticalAnchors.Sort(ComparePositionDistance);

            horizontalAnchor = horizontalAnchors[0];
            verticalAnchor = verticalAnchors[0];
        }

        private static void AddPositionDistance(List<AnchorPositionDistance> items, ObjectsAlignType align, double distance)
        {
            AnchorPositionDistance item = new AnchorPositionDistance(align, distance);
            items.Add(item);
        }

        /// <summary>
        /// Orders by absolute distance, with nulls sorted first, though AddPositionDistance never
        /// adds a null.
        /// </summary>
        private static int ComparePositionDistance(AnchorPositionDistance x, AnchorPositionDistance y)
        {
            if (x == null)
            {
                if (y == null) return 0;
                else return -1;
            }
            else if (y == null)
            {
                return 1;
            }

            if (Math.Abs(x.Distance) < Math.Abs(y.Distance))
                return -1;
            else if (Math.Abs(x.Distance) == Math.Abs(y.Distance))
                return 0;
            else
                return 1;
        }
        #endregion
    }
}
