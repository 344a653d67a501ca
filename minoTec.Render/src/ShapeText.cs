/*
 * Draws a text block inside a rectangle kept directly in _rect. Size, Extent, SetExtents,
 * GetExtents and TranslateShape all read or write _rect, and none of them rebuilds an outline in
 * this class. Both draw paths copy the extent, convert the copy to view coordinates and pass it to
 * DrawContent, and the transformed path also adjusts that rectangle against the shape's view-space
 * centre. DrawContent chooses between drawing with text-effect style settings derived from the
 * current ones and the default text drawing.
 */
using minoTec.Interface;  // For IShape
using minoTec.Utility;    // For UtilGraphic
using System.Drawing;                 // For Rectangle

namespace minoTec.Render
{
    /// <summary>
    /// text
    /// </summary>
    public class ShapeText : ShapeRectangle
    {
        #region ShapeText 属性

        /// <summary>
        /// 文本图形 属性 Size
        /// </summary>
        public override SizeF Size
        {
            get
            {
                return this._rect.Size;
            }
            set
            {
                // Changes only the size of _rect; the top-left corner stays put.
                this._rect.Size = value;
            }
        }

        /// <summary>
        /// 文本图形 属性 Extent
        /// </summary>
        public override RectangleF Extent
        {
            get { return this._rect; }
            // Replaces the rectangle outright; nothing else is updated here.
            set { this._rect = value; } 
        }

        public bool AutoSize
        {
            get { return this._autoSize; }
            set { this._autoSize = value; }
        }

        private bool _autoSize = true;

        #endregion

        #region ShapeText 构造函数

        /// <summary>
        /// Represents the construct of ShapeText.
        /// </summary>
        public ShapeText()
        {
            this._type = (int)ShapeType.Text;
        }

        #endregion 构造函数

        #region ShapeText 方法

        /// <summary>
        /// Draw the shape.
        /// </summary>
        /// <param name="g">a "Grapthic" instance</param>
        /// <param name="imageSpaceConverter">a space converter</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // With a null Graphics nothing is drawn.
            if (g != null)
            {
                RectangleF rcCharWork = this.GetExtents();

                // RectangleF is a value type, so converting fillSurface by ref changes only this
                // local copy, never _rect.
                RectangleF fillSurface = new RectangleF(
                    rcCharWork.X, rcCharWork.Y, rcCharWork.Width, rcCharWork.Height);
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref fillSurface);

                DrawContent(g, imageSpaceConverter, fillSurface);
             }
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null)
            {
                RectangleF cRect = this.GetExtents();

                RectangleF fillSurface = new RectangleF(
                    cRect.X, cRect.Y, cRect.Width, cRect.Height);
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref fillSurface);

                // The centre is converted with the same converter, so both are in view coordinates
                // before UtilGraphic.RelateToPoint adjusts the rectangle against it.
                PointF originCenter = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref originCenter);
                UtilGraphic.RelateToPoint(ref fillSurface, originCenter);

                DrawContent(g, imageSpaceConverter, fillSurface);
            }
        }

        /// <summary>
        /// Clone shape.
        /// </summary>
        /// <returns>return a new shape</returns>
        public override object Clone()
        {
            // Copies the rectangle and the common data only; no outline or rounded-corner update
            // follows.
            ShapeText shape = new ShapeText();
            shape.SetExtents(this._rect);

            shape.CopyCommonDataFrom(this);

            return shape;
        }

        /// <summary>
        /// Clone shape without effect resource.
        /// </summary>
        /// <returns>return a new shape</returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeText shape = new ShapeText();
            shape.SetExtents(this._rect);

            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Shifts only the origin; width and height are unchanged.
            this._rect.X += xDelta;
            this._rect.Y += yDelta;
        }

        public void SetExtents(RectangleF rect)
        {
            this._rect = rect;
        }

        public RectangleF GetExtents()
        {
            return this._rect;
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF fRect)
        {
            // HasEffectSettings is checked first, so TextEffect is read only when effect settings
            // exist; a derived style set is used only when those settings exist and UseTextEffect
            // is off, and every other case takes the default DrawTextBlock overload.
            if (UtilStyleSettings.HasEffectSettings(base._styleSettings) &&
                !base._styleSettings.TextEffect.UseTextEffect)
            {
                StyleSettings textEffectStyleSettings =
                    UtilStyleSettings.CreateStyleSettingsForTextEffect(
                    base._styleSettings);
                this.DrawTextBlock(g, imageSpaceConverter, fRect, textEffectStyleSettings);
            }
            else
            {
                this.DrawTextBlock(g, imageSpaceConverter, fRect);
            }
        }

        #endregion 方法
    }
}
