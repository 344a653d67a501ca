/*
 * Creates an elliptical arc by dragging a box, using the box logic inherited from the oval
 * creator. The arc's start angle comes from default constants and is adjusted when the box is
 * dragged in a flipped direction.
 */
using minoTec.Interface; // Constants FlipResult
using minoTec.Render; //ShapeArc 
using minoTec.Utility; //UtilFlip

namespace minoTec.Editor
{
    /// <summary>
    /// Mouse Down Once (Start Editing, mousedown for P1, the first corner)
    /// 
    /// Mouse Down Once (Second ( opposed) corner. )
    /// </summary>
    internal class ArcCreator : OvalCreator
    {
        protected override void UpdateShapeData()
        {
            ShapeArc arc = this._shape as ShapeArc;
            arc.SetData(this._left, this._top, this._right, this._bottom);
            double angleStart = Constants.DefaultArcStartAngle;
            double angleOpposed = angleStart + Constants.DefaultArcSweepAngle;
            // For a flip along one axis, the mirrored end angle (start plus sweep) becomes the new
            // start. The same sweep from there then covers the mirror image of the default arc.
            // Flipping both axes mirrors the start angle itself.
            FlipResult decision = UtilFlip.DetermineFlipResultForBox(this._left, this._top, this._right, this._bottom);
            switch (decision)
            {
                case FlipResult.FlipX:
                    arc.StartAngle = UtilFlip.HorizontalFlipAngle(angleOpposed);
                    break;
                case FlipResult.FlipY:
                    arc.StartAngle = UtilFlip.VerticalFlipAngle(angleOpposed);
                    break;
                case FlipResult.FlipXY:
                    arc.StartAngle = UtilFlip.XYFlipAngle(angleStart);
                    break;
                default:
                    arc.StartAngle = angleStart;
                    break;
            }
        }

        protected override void CheckShapeObject()
        {
            if (this._shape == null)
            {
                this._shape = new ShapeArc();
                this.SetDefaultSettingsForShape();
            }
        }
    }
}
