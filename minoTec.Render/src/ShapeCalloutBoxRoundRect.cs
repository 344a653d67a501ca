namespace minoTec.Render
{
    using minoTec.Interface;

    /// <summary>
    /// Rectangular callout with rounded corners: the rectangular callout with IsRounded set and
    /// the default corner ratio, under its own shape type.
    /// </summary>
    public class ShapeCalloutBoxRoundRect : ShapeCalloutBoxRect
    {
        public ShapeCalloutBoxRoundRect()
        {
            _type = (int)ShapeType.CalloutBoxRoundRect;
            _isRounded = true;
            _cornerRadius = Constants.DefaultCornerRadius;
        }

        public override object Clone()
        {
            ShapeCalloutBoxRoundRect shape = new ShapeCalloutBoxRoundRect();
            CopyCalloutDataTo(shape);
            shape.CopyCommonDataFrom(this);
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutBoxRoundRect shape = new ShapeCalloutBoxRoundRect();
            CopyCalloutDataTo(shape);
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        /// <summary>
        /// The size is set before the position, whose setter rebuilds the tip triangle.
        /// </summary>
        private void CopyCalloutDataTo(ShapeCalloutBoxRoundRect shape)
        {
            shape.SetBox(_rect);
            shape.SetTip(_ptTip);
            shape.TipBaseSize = _sizeTipBase;
            shape.TipBasePosition = _tipBasePos;
            shape.IsRounded = _isRounded;
            shape.RoundCornerRadius = _cornerRadius;
        }
    }
}
