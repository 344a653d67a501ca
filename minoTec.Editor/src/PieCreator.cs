/*
 * Lays out a pie while it is dragged: each update sets its box from the drag corners and a start
 * angle from the default arc angles, adjusted for how the drag box is flipped.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class PieCreator: ArcCreator
    {
        protected override void UpdateShapeData()
        {
            ShapePie shape = _shape as ShapePie;
            shape.SetData(_left, _top, _right, _bottom);

            double startAngle = Constants.DefaultArcStartAngle;
            double endAngle = startAngle + Constants.DefaultArcSweepAngle;
            // A mirror on one axis reverses which end of the arc comes first, so the mirrored end
            // angle becomes the start; mirroring on both axes keeps the order, so the start angle
            // itself is mirrored.
            switch (UtilFlip.DetermineFlipResultForBox(_left, _top, _right, _bottom))
            {
                case FlipResult.FlipX:
                    shape.StartAngle = UtilFlip.HorizontalFlipAngle(endAngle);
                    break;
                case FlipResult.FlipY:
                    shape.StartAngle = UtilFlip.VerticalFlipAngle(endAngle);
                    break;
                case FlipResult.FlipXY:
                    shape.StartAngle = UtilFlip.XYFlipAngle(startAngle);
                    break;
                case FlipResult.None:
                default:
                    shape.StartAngle = startAngle;
                    break;
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapePie();
                SetDefaultSettingsForShape();
            }
        }
    }
}
