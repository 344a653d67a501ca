/*
 * Draws a scale bar: a bar or line whose width in pixels and in measurement units comes from a
 * layout object, plus a text label placed beside it. UpdateDataWithNewSize recomputes the layout
 * from the shape's box and the chosen unit, and the label text is generated from the layout's
 * width in units. The label's image-space rectangle is cached in _textBox and refreshed after text
 * or layout changes and before each normal draw. At draw time the bar rectangle is converted to
 * view coordinates, and the style setting chooses between a filled bar and line forms. The label
 * is positioned around the bar using offsets from the text position settings.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Render
{
    /// <summary>
    /// Class for scalebar shape
    /// </summary>	
    public class ShapeScaleBar : ShapeRectangle
    {
        /// <summary>
        /// Style, unit, thickness, line form and text placement settings. UpdateWithSettings copies
        /// into this instance rather than replacing it.
        /// </summary>
        private ScaleBarSettings _scaleBarSettings;
        /// <summary>
        /// Holds the bar width in pixels and in units; UpdateDataWithNewSize recomputes it from the
        /// box size and unit.
        /// </summary>
        private ScaleBarLayout _layout;

        /// <summary>
        /// Cached label rectangle in image coordinates, computed by UpdateTextBox without a
        /// Graphics.
        /// </summary>
        private RectangleF _textBox;

        #region Properties
        public ScaleBarSettings ScaleBarSettings
        {
            get { return _scaleBarSettings; }
            set { _scaleBarSettings = value; }
        }

        /// <summary>
        /// Thickness of bar in unit: inch, cm
        /// </summary>
        public double BarThickness
        {
            get { return _scaleBarSettings.BarThickness; }
            // Writes straight into the settings object, so neither the layout nor the text box is
            // recomputed here.
            set { _scaleBarSettings.BarThickness = value; }
        }

        public double BarWidthInUnits
        {
            get { return _layout.BarWidthInUnits; }
        }

        /// <summary>
        /// Bar Rectangle with Physical Size in Image Coordinates: Pixels
        /// NOTE: Advanced Scale Bar Text needs the physical bar size information
        /// </summary>
        public RectangleF BarRectangle
        {
            get 
            {
                // Recomputed on every read: the layout supplies the width, the thickness setting
                // supplies the height, and BodyBox is the reference box.
                return UtilGraphic.CreateRectangleFAtCenter(BodyBox, 
                        (float)_layout.BarWidthInPixels, 
                        (float)_scaleBarSettings.BarThickness);
            }
        }

        /// <summary>
        /// Physical Rectangle of Text Block in image coordinates: Pixels
        /// </summary>
        public RectangleF TextRectangle
        {
            get { return _textBox; }
            // The private setter lets the clone methods copy the cached box across.
            private set { _textBox = value; }
        }
        #endregion

        
        #region  Construction and Destruction
        public ShapeScaleBar() :
            base()
        {
            _type = (int)ShapeType.ScaleBar;

            // Each instance owns new settings and layout objects, so copies go through CopyFrom
            // instead of sharing references.
            _scaleBarSettings = new ScaleBarSettings();
         
            _layout = new ScaleBarLayout();
            
            _textBox = new RectangleF(0, 0, 0, 0);
        }
        #endregion

        #region Methods for update text
        public void AutoUpdateText()
        {
            // The label is generated from the layout's width in units and the unit ID, overwriting
            // the existing label. The cached text box is then refreshed to fit it.
            this._blockText.Text = ScaleBarHelper.GenerateScaleBarText(this.BarWidthInUnits,
                _scaleBarSettings.UnitID);

            UpdateTextBox();
        }

        public void UpdateWithSettings(ScaleBarSettings data)
        {
            if (data != null)
            {
                // The previous unit is captured before copying so that a unit change can be
                // detected afterwards.
                string oldUnit = _scaleBarSettings.UnitID;

                _scaleBarSettings.CopyFrom(data);

                // The layout is recomputed first so that, if the text is regenerated below, it
                // uses the bar width in the new unit.
                UpdateDataWithNewSize();

                /*
                 * Scale Text will not be modified if manually modified by editor.
                 */
                if(!UnitHelper.SameUnit(oldUnit, _scaleBarSettings.UnitID))
                {
                    // With the same unit, for example after only the style or line ending changed,
                    // the current label is kept.
                    AutoUpdateText();
                }
            }
        }

        /// <summary>
        /// Unlike UpdateWithSettings, this always regenerates the label, discarding any manual
        /// edit.
        /// </summary>
        public void UpdateLayoutAndText()
        {
            UpdateDataWithNewSize();
            AutoUpdateText();
        }
        #endregion

        #region IDraw Members
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The text box is refreshed before each draw so the cached rectangle matches the
            // current text and style.
            UpdateTextBox();

            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }
        #endregion

        #region Internal Class Methods
        protected override void UpdateDataWithNewSize()
        {
            // The image-space box's width and height plus the unit drive the layout. The text box
            // depends on the bar rectangle, so it is refreshed after the layout.
            _layout.UpdateLayout(_rect.Width, _rect.Height, _scaleBarSettings.UnitID);

            UpdateTextBox();
        }
        #endregion
        
        #region IShapeBodyDrawer members
        /// <summary>
        /// drawShape - See Also: DrawShape(g, imageSpaceConverter)
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            // The bar draws itself from its own settings; the body drawer argument is not passed
            // on.
            if (g == null) return;

            RectangleF rBox = _rect;
            
            // to view
            RectangleF rBar = rBox;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBar);

            DrawContent(g, imageSpaceConverter, rBar);
        }

        /// <summary>
        /// Draw the text block beside the bar in view coordinates
        /// </summary>
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBar)
        {
            // Text is measured with the live Graphics and converter, so the drawn box can differ
            // from the cached image-space _textBox, which is measured without them.
            SizeF sz = UtilText.DetermineTextSize(g, imageSpaceConverter, _blockText.Text, _styleSettings);
            RectangleF rText = DetermineTextBox(imageSpaceConverter, rBar, sz);
            base.DrawBlockText(g, imageSpaceConverter, rText);
        }

        private void DrawContent(Graphics g, 
            IImageSpaceConverter imageSapceConverter, RectangleF rBox)
        {

            ScaleBarStyle style = _scaleBarSettings.Style;
            // Bar draws a filled bar. ScaleLine and any unknown style draw the line form.
            switch (style)
            {
                case ScaleBarStyle.Bar:
                    DrawBar(g, imageSapceConverter);
                    break;
                case ScaleBarStyle.ScaleLine:
                    DrawScaleLine(g, imageSapceConverter);
                    break;
                default:
                    DrawScaleLine(g, imageSapceConverter);
                    break;
            }
        }

        /// <summary>
        /// Draw bar: a thick rectangle and its text block if the text visibility sign is true
        /// </summary>
        private void DrawBar(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // to view
            RectangleF rBarView = 
                ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, BarRectangle);

            // The brush is created from the fill settings for the bar's view rectangle and
            // disposed as soon as the fill is done. The outline is drawn afterwards so it sits on
            // top of the fill.
            using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings, rBarView))
            {
                DrawHelper.FillRectangleWithBrush(g, brush, rBarView);
            }
            ShapeHelper.DrawRectangle(g, imageSpaceConverter, _styleSettings.LineSettings, rBarView);
            
            // The label is placed relative to the bar's view rectangle, not the whole shape box.
            DrawTextBlock(g, imageSpaceConverter, rBarView);   
        }

        private void DrawScaleLine(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // to view
            RectangleF rBarView =
                ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, BarRectangle);

            // Lines and label use the same view-space bar rectangle as DrawBar, so switching style
            // keeps the label in the same place.
            DrawLines(g, imageSpaceConverter, rBarView);

            DrawTextBlock(g, imageSpaceConverter, rBarView);
        }

        private void DrawLines(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBar)
        {
            PointF ptMainLeft, ptMainRight, ptLeftTop, ptLeftBottom, ptRightTop, ptRightBottom;

            this.CalcLinePoints(rBar, out ptMainLeft, out ptMainRight,
                    out ptLeftTop, out ptLeftBottom, out ptRightTop, out ptRightBottom);

            // With Up style the main line lies on the top edge and the end ticks drop to the
            // bottom; Down is the mirror. One polyline per case keeps the joins in a single
            // stroke.
            switch (_scaleBarSettings.ScaleLineStyle)
            {
                case ScaleLineStyle.Up:
                    switch (_scaleBarSettings.ScaleLineEnding)
                    {
                        case ScaleLineEnding.Left:
                            // The polyline runs from the bottom-left corner up to the main line
                            // and along to the right end, giving a single tick at the left.
                            DrawLine(g, imageSpaceConverter, ptLeftBottom, ptMainLeft, ptMainRight);
                            break;
                        case ScaleLineEnding.Right:
                            // The polyline starts at the right tick and runs leftwards, so the
                            // tick joins the line at its right end.
                            DrawLine(g, imageSpaceConverter, ptRightBottom, ptMainRight, ptMainLeft);
                            break;
                        case ScaleLineEnding.Both:
                            DrawLine(g, imageSpaceConverter,
                                ptLeftBottom, ptMainLeft, ptMainRight, ptRightBottom);
                            break;
                        default:
                            // Any other ending draws only the main line, without ticks.
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                        
                    }
                   break;
                case ScaleLineStyle.Down:
                    switch (_scaleBarSettings.ScaleLineEnding)
                    {
                        case ScaleLineEnding.Left:
                            // Mirror of the Up case: ticks run from the top edge down to the main
                            // line on the bottom edge.
                            DrawLine(g, imageSpaceConverter, ptLeftTop, ptMainLeft, ptMainRight);
                            break;
                        case ScaleLineEnding.Right:
                            DrawLine(g, imageSpaceConverter, ptRightTop, ptMainRight, ptMainLeft);
                            break;
                        case ScaleLineEnding.Both:
                            DrawLine(g, imageSpaceConverter,
                                ptLeftTop, ptMainLeft, ptMainRight, ptRightTop);
                            break;
                        default:
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                    }
                   break;
                default:
                    /*
                     * Case: default
                     * ------left------main------right------
                     * -----leftTop-----------rightTop------
                     * ----leftBottom--------rightBottom----
                     * 
                     * */
                    switch (_scaleBarSettings.ScaleLineEnding)
                    {
                        // In the centered form the ticks span the full bar height and cross the
                        // main line, so they are drawn as separate straight segments rather than
                        // one polyline.
                        case ScaleLineEnding.Left:
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptLeftTop, ptLeftBottom, _styleSettings.LineSettings);
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                        case ScaleLineEnding.Right:
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptRightTop, ptRightBottom, _styleSettings.LineSettings);
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                        case ScaleLineEnding.Both:
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptLeftTop, ptLeftBottom, _styleSettings.LineSettings);
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptRightTop, ptRightBottom, _styleSettings.LineSettings);
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                        default:
                            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter,
                                ptMainLeft, ptMainRight, _styleSettings.LineSettings);
                            break;
                        
                    }
                   break;
            }
        }

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            params PointF[] pts)
        {
            // A polyline needs at least two points; null or shorter input draws nothing.
            if (pts == null || pts.Length <= 1) return;

            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, _styleSettings.LineSettings);
        }

        private void CalcLinePoints(RectangleF rBar, 
            out PointF ptMainLeft, out PointF ptMainRight, 
            out PointF ptLeftTop, out PointF ptLeftBottom,
            out PointF ptRightTop, out PointF ptRightBottom)
        {
            // Only the main line's height depends on the line style; the four tick end points are
            // always the bar's corners. Example: a bar with Y 10 and height 6 puts the main line
            // at 10 for Up, at 16 for Down and at 13 otherwise.
            double yMain;

            switch (_scaleBarSettings.ScaleLineStyle)
            {
                case ScaleLineStyle.Up:
                    yMain = rBar.Y;
                    break;
                case ScaleLineStyle.Down:
                    yMain = rBar.Bottom;
                    break;
                default:
                    yMain = (rBar.Y + rBar.Bottom) / 2;
                    break;
            }

            ptMainLeft = new PointF(rBar.Left, (float)yMain);
            ptMainRight = new PointF(rBar.Right, (float)yMain);

            ptLeftTop = new PointF(rBar.Left, rBar.Y);
            ptLeftBottom = new PointF(rBar.Left, rBar.Bottom);

            ptRightTop = new PointF(rBar.Right, rBar.Y);
            ptRightBottom = new PointF(rBar.Right, rBar.Bottom);
        }


		/// <summary>
		/// Detemine the text rectangle position for scale bar
		/// </summary>
        private RectangleF DetermineTextBox(IImageSpaceConverter imageSpaceConverter,
			RectangleF rBar, SizeF sz)
        {
            double x = 0;
            double y = 0;
            TextPosition textOption = _scaleBarSettings.TextPosition;

            // Offsets are stored in image units and are scaled to view distances only when a
            // converter is supplied. UpdateTextBox passes null because it works in image
            // coordinates.
            double dOffsetX = textOption.Offset.X;
            double dOffsetY = textOption.Offset.Y;

            if(imageSpaceConverter != null)
            {
                dOffsetX = imageSpaceConverter.DistanceImageToView(textOption.Offset.X);
                dOffsetY = imageSpaceConverter.DistanceImageToView(textOption.Offset.Y);
            }


            PointF center = UtilGraphic.CalcRectangleFCenter(rBar);

            // Each case puts the text box flush against one side of the bar and centered along
            // that side. Example for the default bottom placement: a bar at (100, 50) sized 200 by
            // 10 with text 40 by 12 gives x = 200 - 20 = 180 and y = 60, before the offsets are
            // added.
            switch (textOption.PositionType)
            {
                case TextPositionType.Left:
                    // The text's right edge touches the bar's left edge.
                    x = rBar.X - sz.Width;
                    y = center.Y - sz.Height/2;
                    break;
                case TextPositionType.Top:
                    x = center.X - sz.Width/2;
                    y = rBar.Y - sz.Height;
                    break;
                case TextPositionType.Right:
                    x = rBar.Right;
                    y = center.Y - sz.Height / 2;
                    break;
                default: // Bottom
                    x = center.X - sz.Width / 2;
                    y = rBar.Bottom;
                    break;
            }
            x += dOffsetX;
            y += dOffsetY;

            return new RectangleF((float)x, (float)y,
                sz.Width, sz.Height);
        }

        private void CopyDataFrom(ShapeScaleBar obj)
        {
            // A null source leaves this shape unchanged. Settings and layout are copied into this
            // instance's own objects; the cached text box is not copied here.
            if(obj != null)
            {
                // ScaleBar data
                SetData(obj.BodyBox);
                this.ScaleBarSettings.CopyFrom(obj.ScaleBarSettings);
                this._layout.CopyFrom(obj._layout);
            }
        }


        /// <summary>
        /// Update text rectangle with current text and scale bar data.
        /// </summary>
        private void UpdateTextBox()
        {
            // text data
            SizeF sz = UtilText.DetermineTextSize(_blockText.Text, _styleSettings);
            // scale bar data
            _textBox = DetermineTextBox(null, this.BarRectangle, sz);
        }


        #endregion


        #region IClone Members
        public override object Clone()
        {
            ShapeScaleBar shape = new ShapeScaleBar();

            // Shape data is copied before the common data. The cached text rectangle is assigned
            // last, so the clone ends with exactly the source's text box.
            shape.CopyDataFrom(this);
            shape.CopyCommonDataFrom(this);
         
            shape.TextRectangle = this.TextRectangle;
            
            return shape;
        }
        #endregion


		#region IClone2 Members
		public override IShape CloneWithoutEffectResources()
		{
			ShapeScaleBar shape = new ShapeScaleBar();

			shape.CopyDataFrom(this);
			// Same sequence as Clone, but CopyCommonDataWithoutEffectFrom leaves the effect
			// resources uncopied.
			shape.CopyCommonDataWithoutEffectFrom(this);

			shape.TextRectangle = this.TextRectangle;

			return shape;
		}		
		#endregion

	}
}
