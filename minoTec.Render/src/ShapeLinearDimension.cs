/*
 * Models a linear dimension: a straight measured line between two image-space points, with an
 * optional witness line at each end and an optional text label. Draw converts both endpoints to
 * view coordinates and then paints the shadow, the glow and the content in that order. The content
 * step measures the label first, because the same text box both clips the main line and places the
 * text. Label placement comes from one dispatcher, CalcTextCenterPosition, shared by drawing and
 * by Extent, so the clip area and the drawn text agree. Extent repeats the same geometry in image
 * coordinates, using a screen Graphics and a null converter. Drawing the label also refreshes
 * _textBoxPolygon as a side effect.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// ShapeLinearDimension : a linear dimension shape. 
    /// </summary>
    public class ShapeLinearDimension : Shape
    {
        /// <summary>
        /// First endpoint of the dimension in image coordinates; the witness lines and every label
        /// position are derived from it and _ptEnd.
        /// </summary>
        private PointF          _ptStart;
        /// <summary>
        /// Second endpoint in image coordinates; the end witness line is built at _ptStart and then
        /// shifted by (_ptEnd - _ptStart).
        /// </summary>
        private PointF          _ptEnd;
        /// <summary>
        /// Holds the label text, its margins, and the RotateWithLine, IsFlipped and RightToLeft
        /// flags read while placing and drawing the text.
        /// </summary>
        private LineLabel       _lineLabel;
        /// <summary>
        /// Chooses which placement method CalcTextCenterPosition uses and carries an Offset in
        /// image units that is added after placement.
        /// </summary>
        private TextPosition    _textPosition;        
        /// <summary>
        /// Witness-line settings: whether they exist, their left and right lengths at each end, and
        /// whether they stay perpendicular or follow Angle and Angle2.
        /// </summary>
        private DimensionWitnessLine _witnessLine;
        //
        private List<PointF>    _textBoxPolygon;

        /// <summary>
        /// Extent of image coord
        /// </summary>
        public override RectangleF Extent
        {
            // Builds the bounding box in image coordinates from both endpoints, the four
            // witness-line endpoints when they are enabled, and the label box after any rotation.
            get 
            {
                List<PointF> pts =new  List<PointF>();
                pts.Add(_ptStart);
                pts.Add(_ptEnd);
                // Witness endpoints are only gathered when the lines are enabled, so hidden
                // witness lines never widen the extent.
                if(_witnessLine.HasWitnessLine)
                {
                    PointF ptStartLeft;
                    PointF ptStartRight;
                    // These witness endpoints use the stored lengths without the zoom scaling and
                    // the added 1 that DrawWitnessLine applies.
                    this.GetStartWitnesslLine(out ptStartLeft, out ptStartRight);
                    pts.Add(ptStartLeft);
                    pts.Add(ptStartRight);
                    //
                    PointF ptEndLeft;
                    PointF ptEndRight;
                    this.GetEndWitnessLine(out ptEndLeft, out ptEndRight);
                    pts.Add(ptEndLeft);
                    pts.Add(ptEndRight); 
                }

                // The line geometry and the text box are measured separately and then merged,
                // because the label can sit outside the line, as it does for Left and Right
                // placement.
                RectangleF rMain    = UtilGraphic.CalcExtents( pts);
                // For empty or null label text this is a default rectangle at the origin with zero
                // size.
                RectangleF rText    = this.CalcActualTextBox();
                return UtilGraphic.UnionRectangle(rMain, rText);
            }
        }

        /// <summary>
        /// Always false for this shape.
        /// </summary>
        public override bool HasBodyBox
        {
            get { return false; }
        }
        /// <summary>
        /// Start point of linear dimension : 
        /// </summary>
        public PointF StartAt
        {
            get { return _ptStart; }
            set { _ptStart = value; }
        }

        /// <summary>
        /// End Point of linear dimension
        /// </summary>
        public PointF EndAt
        {
            get { return _ptEnd; }
            set { _ptEnd = value; }
        }
        /// <summary>
        /// LineLabel
        /// </summary>
        public LineLabel LineLabel
        {
            get { return _lineLabel; }
            set { _lineLabel = value; }
        }

        /// <summary>
        /// TextPosition
        /// </summary>
        public TextPosition TextPosition
        {
            get { return _textPosition; }
            set
            {_textPosition = value;}
        }
        /// <summary>
        /// Start point and End point extension line settings
        /// </summary>
        public DimensionWitnessLine WitnessLine
        {
            get { return _witnessLine; }
            // Replacing the instance also changes what KeepSameWitnessLine and HasWitnessLine read
            // and write, because both forward to whatever object is stored here.
            set { _witnessLine = value; }
        }

        public bool KeepSameWitnessLine
        {
            get { return _witnessLine.KeepSame; }
            set { _witnessLine.KeepSame  = value; }
        }

        public bool HasWitnessLine
        {
            get { return _witnessLine.HasWitnessLine; }
            set { _witnessLine.HasWitnessLine = value; }
        }

        /// <summary>
        /// Text Box Polygon
        /// </summary>
        public List<PointF> TextBoxPolygon
        {
            // Returns the live list, not a copy; DrawDimensionText refills it on each draw of a
            // non-blank label and clears it when the label is blank, so it reflects the last draw
            // in view coordinates.
            get { return _textBoxPolygon; }
        }

        /// <summary>
        /// Constructor of ShapeLinearDimension class 
        /// </summary>
        public ShapeLinearDimension()
        {
            // The constructor creates every sub-object up front, so Clone can copy into them with
            // CopyFrom, and the witness-line properties can forward without null checks.
            _type            = (int)ShapeType.LinearDimension;
            _lineLabel       = new LineLabel();
            _witnessLine     = new DimensionWitnessLine();
            _textPosition    = new TextPosition();
            // New dimensions put the label on the line, which is also the only placement that
            // clips the main line and adds margins to the text box.
            _textPosition.PositionType = TextPositionType.Center;

            _textBoxPolygon  = new List<PointF>();

            // Runs after the fields are set; it only changes the inherited style settings.
            InitDefaultSettings();
        }

        private void InitDefaultSettings()
        {
            // Both line ends get a triangle arrowhead by default; DrawMainLine applies these
            // through the line settings.
            _styleSettings.LineSettings.StartArrow = LineArrowHeadsProvider.GetInstance().CreateArrow_Triangle();
            _styleSettings.LineSettings.EndArrow = LineArrowHeadsProvider.GetInstance().CreateArrow_Triangle();
        }

        /// <summary>
        /// Draw function : draw this shape using a given Graphics object with specified IImageSpaceConverter.
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="imageSpaceConverter">IImageSpaceConverter object</param>
        public override void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {   
            // A null Graphics makes Draw a no-op instead of an error.
            if(g == null )
            {
                return;
            }
            // Local copies keep the stored image-space endpoints unchanged when the ref conversion
            // below rewrites them into view space.
            PointF ptStart  = _ptStart;
            PointF ptEnd    = _ptEnd;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptStart);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptEnd);

            // Later paint lands on top, so the shadow goes first, then the glow, and the real
            // content last.
            this.DrawContentShadow(g, imageSpaceConverter, ptStart, ptEnd);
            this.DrawContentGlow(g, imageSpaceConverter);
            this.DrawContent(g, imageSpaceConverter, ptStart, ptEnd, _styleSettings);
        }

        /// <summary>
        /// Make a clone of a new ShapeLinearDimension  Object.
        /// </summary>
        public override object  Clone()
        {
            // The new instance already has its own sub-objects from the constructor, so CopyFrom
            // fills them rather than sharing references with this shape.
            ShapeLinearDimension  rhs = new ShapeLinearDimension();
            rhs.StartAt                  = this.StartAt;
            rhs.EndAt                    = this.EndAt;
            rhs.WitnessLine.CopyFrom(_witnessLine);
            rhs.LineLabel.CopyFrom(_lineLabel);

            rhs.TextPosition.CopyFrom(this._textPosition);
            // Copies the data common to all shapes last; CloneWithoutEffectResources differs only
            // in this call.
            rhs.CopyCommonDataFrom(this); 

            return rhs;
        }

        /// <summary>
        /// Make a clone of ShapeLinearDimension without effect resources.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeLinearDimension  rhs = new ShapeLinearDimension();
            rhs.StartAt                  = this.StartAt;
            rhs.EndAt                    = this.EndAt;
            rhs.WitnessLine.CopyFrom(_witnessLine);
            rhs.LineLabel.CopyFrom(_lineLabel);

            rhs.TextPosition.CopyFrom(this._textPosition);
            // The only difference from Clone is this call, which copies the common data without
            // the effect resources.
            rhs.CopyCommonDataWithoutEffectFrom(this);

            return rhs;
        }

        /// <summary>
        /// Translate Shape using offset
        /// </summary>
        /// <param name="xDelta">distance along the x axis</param>
        /// <param name="yDelta">distance along the y axis</param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the two endpoints move. Witness lines and every label position are computed
            // from them, and the label offset is relative, so the whole dimension moves with them.
            _ptStart.X += xDelta;
            _ptStart.Y += yDelta;
            //
            _ptEnd.X   += xDelta;
            _ptEnd.Y   += yDelta;
        }

        /// <summary>
        ///  Draw Shape Mask to Graphics object
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="imageSpaceConverter">IImageSpaceConverter</param>
        /// <param name="maskType">shape mask type</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Uses the same view conversion as Draw, but skips the shadow and glow and draws only
            // the content with a style derived from the mask type.
            PointF ptStart  = _ptStart;
            PointF ptEnd    = _ptEnd;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptStart);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptEnd);

            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            this.DrawContent(g, imageSpaceConverter, ptStart, ptEnd, styleSettings);
        }

        #region  Private:  Functions for  drawing graph

        /// <summary>
        /// Renders the main line, the witness lines and the label in that order, using view-space
        /// endpoints and the given style; both normal drawing and shadow and mask passes go through
        /// here.
        /// </summary>
        private void DrawContent(
			Graphics		g, 
			IImageSpaceConverter imageSpaceConverter,
            PointF          ptStart,
            PointF          ptEnd, 
			StyleSettings	styleSettings
			)
        {
            // The font is built for the converter's scale and disposed when content drawing ends,
            // so the text box and the text below share one measurement.
            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, styleSettings.FontSettings))
            {
                // The text box must be known before the main line is drawn, because for Center
                // placement the line is clipped around it.
                RectangleF rText = this.CalcTextBox(g, imageSpaceConverter, fnt, ptStart, ptEnd);
                DrawMainLine(g, imageSpaceConverter, rText, ptStart, ptEnd, styleSettings.LineSettings);

                if (_witnessLine.HasWitnessLine)
                {
                    DrawWitnessLines(g,
                                     imageSpaceConverter,
                                     ptStart,
                                     ptEnd,
                                     styleSettings.LineSettings);
                }

                DrawDimensionText(g, 
                                  imageSpaceConverter, 
                                  fnt, 
                                  ptStart, 
                                  ptEnd, 
                                  styleSettings.TextEffect, 
                                  styleSettings.FontSettings);
            }
        }

        /// <summary>
        /// Draws the line between the two view points with the full line style, including the
        /// arrowheads, after cutting out the label area when needed.
        /// </summary>
        private void DrawMainLine(Graphics g, 
								  IImageSpaceConverter imageSpaceConverter, 
								  RectangleF rText, 
		                          PointF ptStart,
								  PointF ptEnd, 
								  OutlineSettings lineSettings)
        {
            PointF[] pts    = new PointF[] { ptStart, ptEnd };

            // The existing clip is saved and restored in finally, so the exclusion only affects
            // the main line and not the witness lines or the text drawn after it.
            Region     oldRegion = g.Clip;
            try
            {
                // Only Center places the label on top of the line; the other placements leave the
                // line whole.
                if (this._textPosition.PositionType == TextPositionType.Center)
                {
                    this.SetClipRegionForText(g, rText, ptStart, ptEnd);
                }
                ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, lineSettings);
            }
            finally
            {
                g.Clip = oldRegion;
            }
        }

        /// <summary>
        /// Removes the label area from the clip so the main line passes behind the text instead of
        /// through it.
        /// </summary>
        private void SetClipRegionForText(Graphics g, RectangleF rText, PointF ptStart, PointF ptEnd)
        {
            float xTextCenter = rText.X + rText.Width / 2f;
            float yTextCenter = rText.Y + rText.Height / 2f;

            double rotation = 0f;
            // A rotated label needs its rectangle turned into a polygon path, while a horizontal
            // label can be excluded as an axis-aligned rectangle.
            if (_lineLabel.RotateWithLine)
            {
                rotation = this.CalcTextRotationInRadian(ptStart, ptEnd);

                PointF[] pts;

                // Uses the same radian angle as DrawDimensionText, so the gap matches the drawn
                // text, including the half-turn added when IsFlipped is set.
                UtilGraphic.RotateRectangle(rText, rotation, out pts);
                {
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddPolygon(pts);
                        g.SetClip(path, CombineMode.Exclude);
                    }
                }
            }
            else
                g.SetClip(rText, CombineMode.Exclude);
        }

        /// <summary>
        /// Measures the label, finds its center with the same placement rules as CalcTextBox, draws
        /// it horizontally or rotated, then records its outline in _textBoxPolygon.
        /// </summary>
        private void DrawDimensionText(
            Graphics g,
            IImageSpaceConverter imageSpaceConverter, 
		    Font font,
			PointF ptStart, 
		    PointF ptEnd, 
		    TextEffectSettings textEffect,
			FontSettings fontSettings
			)
        {
            // Blank or whitespace-only labels draw nothing, and the stale polygon from an earlier
            // draw is cleared.
            if (String.IsNullOrWhiteSpace(_lineLabel.Text))
            {
                _textBoxPolygon.Clear();
                return;
            }

            // This is the unpadded string size; the margins that CalcTextBox adds for Center
            // affect only the clip, not text placement.
            SizeF size = g.MeasureString(_lineLabel.Text, font);

            double xCenter, yCenter;
            this.CalcTextCenterPosition(imageSpaceConverter, size, ptStart, ptEnd, this._textPosition, out xCenter, out yCenter);

            Color textColor = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);

            double rotationRadian = 0f;
            // Rotation stays 0 for horizontal text, so UpdateTextBoxPolygon then builds an
            // unrotated outline.
            if (_lineLabel.RotateWithLine)
            {
                rotationRadian = this.CalcTextRotationInRadian(ptStart, ptEnd);

                this.DrawText(g, 
                              imageSpaceConverter, 
                              font, 
                              (float)xCenter,
                              (float)yCenter,
                              rotationRadian,
                              textEffect,
                              fontSettings);
            }  
            else
            {
                this.DrawText(g, 
                              imageSpaceConverter, 
                              font, 
                              (float)xCenter,
                              (float)yCenter,
                              textEffect,
                              fontSettings);
            }

            // The polygon is built from the view-space center, the measured size and the same
            // rotation used to draw, so it covers the painted text.
            ShapeHelper.UpdateTextBoxPolygon(imageSpaceConverter,
                                             size,
                                             xCenter,
                                             yCenter,
                                             rotationRadian,
                                             _textBoxPolygon);

        }

        /// <summary>
        /// Draw Text in Horizontal direction.
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="imageSpaceConverter">IImageSpaceConverter</param>
        /// <param name="font">Font</param>
        /// <param name="xView">x offset in View Coordinate</param>
        /// <param name="yView">y offset in View Coordinate</param>
        /// <param name="textEffect">Text Effect</param>
        /// <param name="fontSettings">Font Settings</param>
        private void DrawText(
			Graphics		    g,
			IImageSpaceConverter imageSpaceConverter,
            Font		        font, 
		    float			    xView,
            float			    yView,
			TextEffectSettings  textEffect,
			FontSettings		fontSettings
			)
        {
            // Quality settings are applied on each text draw, before choosing between the effect
            // path and the plain string.
            UtilDrawing.SetHighQualityForGraphics(g);

            if (textEffect.UseTextEffect)
            {
                this.DrawTextWithTextEffect(g, imageSpaceConverter, font, xView, yView, textEffect, fontSettings);
            }
            else
            {
                this.DrawTextWithSimpleFont(g, font, xView, yView, fontSettings);
            }
        }

        /// <summary>
        /// Draw Text with rotationRadian
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="imageSpaceConverter">IImageSpaceConverter</param>
        /// <param name="font">Font</param>
        /// <param name="xView">x offset in View Coordinate</param>
        /// <param name="yView">y offset in View Coordinate</param>
        /// <param name="rotationRadian">Rotation radian</param>
        /// <param name="textEffect">Text Effect</param>
        /// <param name="fontSettings">Font Settings</param>
        private void DrawText(
			Graphics		    g,
			IImageSpaceConverter imageSpaceConverter,
            Font                font, 
		    float			    xView,
            float			    yView,
            double              rotationRadian,
			TextEffectSettings  textEffect,
			FontSettings		fontSettings
			)
        {
            // Same choice as the horizontal overload, but the rotation is passed down to both
            // drawing paths.
            UtilDrawing.SetHighQualityForGraphics(g);

            if (textEffect.UseTextEffect)
            {
                // text with shadow
                this.DrawTextWithTextEffect(g, imageSpaceConverter, font, xView, yView,
                    rotationRadian, textEffect, fontSettings);

            }
            else
            {                
                this.DrawTextWithSimpleFont(g, font,
                    xView, yView, rotationRadian, fontSettings);
            }
        }

        /// <summary>
        /// Draws the shadow first, then the outline of the text path, then the fill, so the fill
        /// sits on top of the outline.
        /// </summary>
        private void DrawTextWithTextEffect(
			Graphics		    g,
			IImageSpaceConverter   imageSpaceConverter,
            Font                fnt, 
		    float			    xView,
            float			    yView,
			TextEffectSettings  textEffect,
			FontSettings		fontSettings
			)
        {
            PointF ptView = new PointF(xView, yView); 

            // first draw shadow
            DrawTextShadow(g, imageSpaceConverter, ptView, fnt, textEffect);

            // The path is centered on the view point and respects the right-to-left flag; it is
            // disposed after use.
            using (GraphicsPath path = DrawHelper.CreateStringPathAtCenter(_lineLabel.Text, fnt, _lineLabel.RightToLeft, ptView))
            {
                ShapeHelper.DrawPathWithSimpleColor(g, path, imageSpaceConverter, textEffect.TextOutline);
                this.FillTextBody(g, imageSpaceConverter, path, textEffect);
            }
        }

        /// <summary>
        /// Plain text uses only the font color and is drawn centered at the view point, with no
        /// outline or shadow.
        /// </summary>
        private void DrawTextWithSimpleFont(
			Graphics		g,
            Font            fnt, 
		 	float			xView,
            float			yView,
			FontSettings	fontSettings
			)
        {
            Color textColor = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);
            ShapeHelper.DrawStringAtCenter(g, _lineLabel.Text, _lineLabel.RightToLeft, textColor, fnt, xView, yView);
        }

        /// <summary>
        /// Draws the effect text rotated by moving the Graphics transform instead of rotating the
        /// path itself.
        /// </summary>
        private void DrawTextWithTextEffect(
			Graphics		    g,
			IImageSpaceConverter   imageSpaceConverter,
            Font                fnt, 
		    float			    xView,
            float			    yView,
            double              rotationRadian,
			TextEffectSettings  textEffect,
			FontSettings		fontSettings
			)
        {
            PointF ptView0 = new PointF(xView, yView);
            // The view-space center is converted back to image space because
            // PerformGraphicsTranformation takes an image point along with the converter.
            PointF ptImage = CoordHelper.ConvertPointFromViewToImage(imageSpaceConverter, ptView0);         

            // Save graphics state
            GraphicsState graphicsState = g.Save();

            // The transform changes are undone in finally through the saved state, so later
            // drawing is not rotated even if something here throws.
            try
            {
                double rotationDegree = UnitConverter.Radian2Degree(rotationRadian);
                // The shadow and path below are built at (0,0), so their final placement and
                // rotation depend entirely on the transform set here.
                this.PerformGraphicsTranformation(g, imageSpaceConverter, ptImage, rotationDegree);

                PointF ptImageZero = new PointF(0f, 0f);

                // first draw shadow
                DrawTextShadow(g, imageSpaceConverter, ptImageZero, fnt, textEffect);

                using (GraphicsPath p = DrawHelper.CreateStringPathAtCenter(_lineLabel.Text, fnt, _lineLabel.RightToLeft, ptImageZero))
                {
                    ShapeHelper.DrawPathWithSimpleColor(g, p, imageSpaceConverter, textEffect.TextOutline);
                    FillTextBody(g, imageSpaceConverter, p, textEffect);
                }
            }
            finally
            {
                g.Restore(graphicsState);
            }
        }

        private void DrawTextWithSimpleFont(
			Graphics	g, 
			Font		fnt, 
			float		xView,
            float		yView,
            double      rotationRadian,
			FontSettings fontSettings
			)
        {
            Color color = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);
            // The rotated plain-text case passes the radian angle straight to the helper and does
            // not touch the Graphics transform.
            ShapeHelper.DrawStringAtCenter(g, _lineLabel.Text, _lineLabel.RightToLeft, color, fnt, xView, yView, rotationRadian);
        }

        /// <summary>
        /// Paints the label shadow at centerPoint. Nothing is drawn unless the shadow is enabled.
        /// </summary>
        private void DrawTextShadow(
			Graphics		    g, 
			IImageSpaceConverter   imageSpaceConverter,
			PointF			    centerPoint, 
			Font			    fnt,
			TextEffectSettings  textEffect
			)
        {
            bool drawTextShadow = textEffect.ShadowSettings.UseShadow;
            bool blurShadow     = textEffect.ShadowSettings.BlurLevel > 0;

            if (drawTextShadow)
            {
                // A blurred shadow needs a shadow controller; without one, or with BlurLevel 0,
                // the solid ShadowDrawer path is used instead.
                if (blurShadow && this._shadowController != null)
                {
                    this._shadowController.DrawLineLabelTextShadow(
                        g,
                        this,
                        textEffect,
                        imageSpaceConverter,
                        centerPoint);
                }
                else
                {
                    ShadowDrawer.DrawTextShadow(g, imageSpaceConverter, fnt,
                        _lineLabel.Text,
                        textEffect.TextOutline,
                        textEffect.ShadowSettings,
                        _lineLabel.RightToLeft,                        
                        centerPoint);

                }
            }
        }     
     
        /// <summary>
        /// Draws the start witness line with the start lengths, then the end witness line with the
        /// end lengths; the flag tells the helper which end it is building.
        /// </summary>
        private void DrawWitnessLines(
			Graphics		    g, 
			IImageSpaceConverter   imageSpaceConverter, 
			PointF			    ptStart, 
			PointF			    ptEnd, 
			OutlineSettings		lineSettings
			)
        {
            // draw start witness line
            this.DrawWitnessLine(g, 
                                 imageSpaceConverter,
                                 true,
                                 this._witnessLine.StartLeft, 
                                 this._witnessLine.StartRight,
                                 ptStart,
                                 ptEnd,
                                 lineSettings
                                 );

            // draw end witness lines
            this.DrawWitnessLine(g, 
                                 imageSpaceConverter,
                                 false,
                                 this._witnessLine.EndLeft, 
                                 this._witnessLine.EndRight,
                                 ptStart,
                                 ptEnd,
                                 lineSettings
                                 );                                               
        }

        /// <summary>
        /// Scales the stored lengths by the zoom factor, finds the two endpoints, and draws a plain
        /// line in the outline color, without the dash or arrow styling of the main line.
        /// </summary>
        private void DrawWitnessLine(
			Graphics		    g, 
			IImageSpaceConverter   imageSpaceConverter,
			bool                bStart,
			double			    lengthLeft, 
			double               lengthRight, 
			PointF			    ptStart,
			PointF			    ptEnd, 
			OutlineSettings		lineSetting
            )
        {
            // With no converter the zoom factor is 1, so the lengths and thickness are used as
            // stored.
            double zoomFactor = (imageSpaceConverter == null) ? 1f : imageSpaceConverter.ZoomFactor;

            lengthLeft      *= zoomFactor;
            // The right length gets 1 added before zooming; for example, stored lengths of 10 and
            // 10 at zoom 2 become 20 on the left and 22 on the right.
            lengthRight     = (lengthRight + 1) * zoomFactor;

            PointF point1;
            PointF point2;
            // to view points.
            ConstructActualWitnessLinePoint(
                ptStart,
                ptEnd,
                lengthLeft,
                lengthRight,
                bStart,
                out point1,
                out point2);

            // Thickness scales with zoom, so witness lines keep their width relative to the image.
            float thickness = (float)(zoomFactor * lineSetting.Thickness);
            Color color     = SimpleColor.ToDotNetColor(lineSetting.Color);

            // Draw contour
            UtilDrawing.DrawLine(g, point1, point2, color, thickness);
        }

        /// <summary>
        /// Finds the two ends of one witness line, built at ptStart, and then moved to ptEnd when
        /// it is the end line.
        /// </summary>
        private void ConstructActualWitnessLinePoint(
            PointF ptStart,
            PointF ptEnd,
            double lengthLeft,
            double lengthRight,
            bool bStart,
            out PointF pt1,
            out PointF pt2)
        {
            // KeepVertical builds the points perpendicular to the line through the helper;
            // otherwise each end uses its own angle, Angle for the start and Angle2 for the end.
            if (_witnessLine.KeepVertical)
            {
                pt1 = new PointF();
                pt2 = new PointF();
                UtilGraphic.ConstructPerpendicularPoints(ptStart, ptEnd, lengthLeft, lengthRight, out pt1, out pt2 );
            }
            else
            {                
                double angle = bStart ? _witnessLine.Angle : _witnessLine.Angle2;
                pt1 = UtilGraphic.ResolveAnglePoint(ptStart, ptEnd, angle, lengthLeft);
                // The right-hand point uses the same angle plus 180, so it lies on the opposite
                // side from the left point.
                pt2 = UtilGraphic.ResolveAnglePoint(ptStart, ptEnd, angle + 180f, lengthRight);                                
            }

            // End witness points are first computed around ptStart and then shifted by the line
            // vector; for a start of (0,0) and an end of (100,0), both points move by (100,0).
            if (!bStart)
            {
                float xOffset = ptEnd.X - ptStart.X;
                float yOffset = ptEnd.Y - ptStart.Y;
                UtilGraphic.TranslatePoint(ref pt1, xOffset, yOffset);
                UtilGraphic.TranslatePoint(ref pt2, xOffset, yOffset);
            }
        }
        #endregion // Private : functions for drawing graph

        #region  Private: Functions for Drawing Shadow

        /// <summary>
        /// Picks between a blurred shadow, which is delegated, and a solid shadow, but only when
        /// IsNecessaryToDrawShadow says a shadow is needed.
        /// </summary>
        private void DrawContentShadow(Graphics g,
                                       IImageSpaceConverter imageSpaceConverter, 
		                               PointF ptStart, 
		                               PointF ptEnd)
        {
            if( this.IsNecessaryToDrawShadow())
            {
                if( this.IsBlurShadow)
                {
                    this.DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    this.DrawSolidContentShadow(g, imageSpaceConverter, ptStart, ptEnd);
                }
            }
        }

        /// <summary>
        /// A solid shadow is the whole content drawn again, offset and painted with the shadow
        /// style, before the real content goes on top.
        /// </summary>
        private void DrawSolidContentShadow(
            Graphics g, 
            IImageSpaceConverter imageSpaceConverter, 
            PointF ptStart, 
            PointF ptEnd)
        {
            double xDistView, yDistView;
            // The shadow offset is converted to view units, because the endpoints here are already
            // in view coordinates.
            this.CalcShadowOffsetInViewCooord(imageSpaceConverter, out xDistView, out yDistView);
            UtilGraphic.TranslatePoint(ref ptStart, (float)xDistView, (float)yDistView);
            UtilGraphic.TranslatePoint(ref ptEnd, (float)xDistView, (float)yDistView);

            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(this._styleSettings);
            this.DrawContent(g, imageSpaceConverter, ptStart, ptEnd, styleSettings);
        }

        #endregion  //Private: Functions for Drawing Shadow

        #region  Pravite  : Functions for calculating text properties
        /// <summary>
        /// Returns the line angle in radians, turned by half a circle when IsFlipped is set; for
        /// example, 1.5π flipped becomes 2.5π and is then wrapped to 0.5π.
        /// </summary>
        private double CalcTextRotationInRadian(PointF ptStart, PointF ptEnd)
        {
            double degree = UtilGraphic.CalcLineAngle(ptStart, ptEnd);

            if (_lineLabel.IsFlipped)
            {
                degree = Math.PI + degree;
                // Only values above 2π are wrapped, so a flipped sum of exactly 2π is returned as
                // it is.
                if (degree > 2f * Math.PI)
                {
                    degree -= 2f * Math.PI;
                }
            }
            return degree;
        }


        /// <summary>
        /// Degree version used to rotate the label offset; IsFlipped adds 180 and NormalizeRotation
        /// then brings the result back into its range.
        /// </summary>
        private double CalcTextRotationInDegree(PointF ptStart, PointF ptEnd)
        {
            double degree = UtilGraphic.CalcLineAngleDegree(ptStart, ptEnd);

            if (_lineLabel.IsFlipped)
            {
                degree += 180;
            }

            return UtilValue.NormalizeRotation(degree);
        }

        /// <summary>
        /// Sends each placement type to its own method; every one of them returns the label center
        /// and then adds the converted, and possibly rotated, TextPosition offset.
        /// </summary>
        private void CalcTextCenterPosition(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            switch (position.PositionType)
            {
                case TextPositionType.Left:
                    this.CalcTextCenterPositionLeft(imageSpaceConverter, szText, ptStart, ptEnd, position, out x, out y);
                    break;

                case TextPositionType.Top:
                    this.CalcTextCenterPositionTop(imageSpaceConverter, szText, ptStart, ptEnd, position, out x, out y);
                    break;

                case TextPositionType.Bottom:
                    this.CalcTextCenterPositionBottom(imageSpaceConverter, szText, ptStart, ptEnd, position, out x, out y);
                    break;

                case TextPositionType.Right:
                    this.CalcTextCenterPositionRight(imageSpaceConverter, szText, ptStart, ptEnd, position, out x, out y);
                    break;

                // Any type not listed, including Center, places the label at the midpoint of the
                // line.
                default:
                    this.CalcTextCenterPositionCenter(imageSpaceConverter, szText, ptStart, ptEnd, position, out x, out y);
                    break;
            }
        }

        /// <summary>
        /// Places the label before the start point by asking for a point at minus half the text
        /// width along the line; with a width of 40 that is -20.
        /// </summary>
        private void CalcTextCenterPositionLeft(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            PointF ptMid = UtilGraphic.CalcPointOnLine(ptStart, ptEnd, -szText.Width / 2f);
            x = ptMid.X;
            y = ptMid.Y;
            // The offset is stored in image units and converted to view distance; with a null
            // converter, as in Extent, it stays in image units.
            double xOffset = _textPosition.Offset.X;
            double yOffset = _textPosition.Offset.Y;
            if (imageSpaceConverter != null)
            {
                xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
                yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
            }

            // When the text follows the line, the offset is rotated by the label angle, so it is
            // applied relative to the line rather than the screen.
            if (_lineLabel.RotateWithLine)
            {
                // Calculate rotation of shapeItem in degree
                double rotation = this.CalcTextRotationInDegree(ptStart, ptEnd);
                SimpleTransformer trans = new SimpleTransformer(rotation, 0f, 0f);
                trans.TransformPoint(ref xOffset, ref yOffset);
            }

            x += xOffset;
            y += yOffset;
        }

        /// <summary>
        /// Places the label center half the text height off the line's midpoint, on the side the
        /// true flag selects; Bottom passes false for the other side.
        /// </summary>
        private void CalcTextCenterPositionTop(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            PointF ptMid = new PointF();
            UtilGraphic.ConstructPerpendicularMidPoint(ptStart, ptEnd,
                szText.Height / 2f, out ptMid, true);

            x = ptMid.X;
            y = ptMid.Y;
            
            double xOffset = _textPosition.Offset.X;
            double yOffset = _textPosition.Offset.Y;
            if (imageSpaceConverter != null)
            {
                xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
                yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
            }
            if (_lineLabel.RotateWithLine)
            {
                // Calculate rotation of shapeItem in degree
                double rotation = this.CalcTextRotationInDegree(ptStart, ptEnd);
                SimpleTransformer trans = new SimpleTransformer(rotation, 0f, 0f);
                trans.TransformPoint(ref xOffset, ref yOffset);
            }

            x += xOffset;
            y += yOffset;
        }

        private void CalcTextCenterPositionRight(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            double dist  = UtilGraphic.CalcDistance(ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);
            PointF ptMid = UtilGraphic.CalcPointOnLine(ptStart, ptEnd, dist + szText.Width / 2f);
            x = ptMid.X;
            y = ptMid.Y;

            double xOffset = _textPosition.Offset.X;
            double yOffset = _textPosition.Offset.Y;
            if (imageSpaceConverter != null)
            {
                xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
                yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
            }

            if (_lineLabel.RotateWithLine)
            {
                // Calculate rotation of shapeItem in degree
                double rotation = this.CalcTextRotationInDegree(ptStart, ptEnd);
                SimpleTransformer trans = new SimpleTransformer(rotation, 0f, 0f);
                trans.TransformPoint(ref xOffset, ref yOffset);
            }

            x += xOffset;
            y += yOffset;
        }

        /// <summary>
        /// Mirrors Top, passing false so the label sits on the other side of the line.
        /// </summary>
        private void CalcTextCenterPositionBottom(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            PointF ptMid = new PointF();
            UtilGraphic.ConstructPerpendicularMidPoint(ptStart, ptEnd,
                szText.Height / 2f, out ptMid, false);
            x = ptMid.X;
            y = ptMid.Y;

            double xOffset = _textPosition.Offset.X;
            double yOffset = _textPosition.Offset.Y;
            if (imageSpaceConverter != null)
            {
                xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
                yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
            }

            if (_lineLabel.RotateWithLine)
            {
                // Calculate rotation of shapeItem in degree
                double rotation = this.CalcTextRotationInDegree(ptStart, ptEnd);
                SimpleTransformer trans = new SimpleTransformer(rotation, 0f, 0f);
                trans.TransformPoint(ref xOffset, ref yOffset);
            }

            x += xOffset;
            y += yOffset;
        }

        /// <summary>
        /// Centers the label on the midpoint; for (0,0) to (100,50) that is (50,25), before the
        /// offset is added.
        /// </summary>
        private void CalcTextCenterPositionCenter(
            IImageSpaceConverter imageSpaceConverter,
            SizeF szText,
            PointF ptStart,
            PointF ptEnd,
            TextPosition position,
            out double x, out double y)
        {
            x = (ptStart.X + ptEnd.X) / 2f;
            y = (ptStart.Y + ptEnd.Y) / 2f;

            double xOffset = _textPosition.Offset.X;
            double yOffset = _textPosition.Offset.Y;
            if (imageSpaceConverter != null)
            {
                xOffset = imageSpaceConverter.DistanceImageToView(xOffset);
                yOffset = imageSpaceConverter.DistanceImageToView(yOffset);
            }

            if (_lineLabel.RotateWithLine)
            {
                // Calculate rotation of shapeItem in degree
                double rotation = this.CalcTextRotationInDegree(ptStart, ptEnd);
                SimpleTransformer trans = new SimpleTransformer(rotation, 0f, 0f);
                trans.TransformPoint(ref xOffset, ref yOffset);
            }

            x += xOffset;
            y += yOffset;
        }

        /// <summary>
        /// Returns the axis-aligned, unrotated label rectangle around the computed center, in the
        /// same coordinate space as the points and converter given.
        /// </summary>
        private RectangleF CalcTextBox(Graphics g,
                                       IImageSpaceConverter imageSpaceConverter,
									   Font fnt,
                                       PointF ptStart,
									   PointF ptEnd)
        {
            RectangleF r = new RectangleF();
            // Null or empty text gives a default rectangle with zero size at the origin.
            if (this._lineLabel.Text == null || _lineLabel.Text.Length <= 0)
            {
                return r;
            }
            SizeF sz = g.MeasureString(_lineLabel.Text, fnt);

            double x, y;
            this.CalcTextCenterPosition(imageSpaceConverter, sz, ptStart, ptEnd, this._textPosition, out x, out y);
            r.X         = (float)(x - sz.Width / 2f);
            r.Y         = (float)(y - sz.Height / 2f);
            r.Width     = sz.Width;
            r.Height    = sz.Height;

            // Margins only pad the Center box, the one used to clip the main line; for example, a
            // 40x10 text at (50,25) with 2-unit margins becomes X 28, Y 18, width 44, height 14.
            if (this._textPosition.PositionType == TextPositionType.Center)
            {
                float xMargin = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, this._lineLabel.Margin.Left);
                float xRightMargin = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, this._lineLabel.Margin.Right);
                r.X -= xMargin;
                r.Width += xMargin + xRightMargin;
                //
                float yMargin = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, this._lineLabel.Margin.Top);
                float yBottomMargin = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, this._lineLabel.Margin.Bottom);
                r.Y -= yMargin;
                r.Height += yMargin + yBottomMargin;
            }

            return r;
        }

        /// <summary>
        /// Gives the image-space label bounds used by Extent; for rotated labels it rotates the box
        /// into a polygon and takes that polygon's bounds.
        /// </summary>
        private RectangleF CalcActualTextBox()
        {
            RectangleF rect = this.CalcTextBox();

            if (this._lineLabel.RotateWithLine)
            {
                double rotateRadian = this.CalcTextRotationInRadian(this._ptStart, this._ptEnd);
                PointF[] pts;
                UtilGraphic.RotateRectangle(rect, rotateRadian, out pts);
                rect = UtilGraphic.CalcExtents(pts);
            }

            return rect;
        }

        /// <summary>
        /// Measures the label without a drawing target by using a Graphics for the screen, and
        /// passes a null converter so the box stays in image coordinates.
        /// </summary>
        private RectangleF CalcTextBox()
        {
            RectangleF r = new RectangleF();
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                using (Font fnt = ShapeHelper.ConstructFont(null, this._styleSettings.FontSettings))
                {
                    r = this.CalcTextBox(g, null, fnt, this._ptStart, this._ptEnd);
                    return r;
                }
            }
        }

        #endregion //  Private: Functions for calculating text properties

        #region  Public : Functions for witness lines

        /// <summary>
        /// Get the end points of the start witness line in image coord
        /// </summary>
        /// <param name="ptLeft">left end point</param>
        /// <param name="ptRight">right end point</param>
        public void GetStartWitnesslLine(out PointF ptLeft, out PointF ptRight)
        {
            // Reports the start witness line in image coordinates using the stored lengths, which
            // is also how Extent collects it.
            this.ConstructActualWitnessLinePoint(_ptStart, _ptEnd, _witnessLine.StartLeft, _witnessLine.StartRight, true, out ptLeft, out ptRight);
        }

        /// <summary>
        /// Get the end points of the end witness line in image coord
        /// </summary>
        /// <param name="ptLeft">left end point</param>
        /// <param name="ptRight">right end point</param>
        public void GetEndWitnessLine(out PointF ptLeft, out PointF ptRight)
        {
            // Same as the start getter, but for the end line, so the points are shifted by the
            // line vector to sit at _ptEnd.
            this.ConstructActualWitnessLinePoint(_ptStart, _ptEnd, _witnessLine.EndLeft, _witnessLine.EndRight, false, out ptLeft, out ptRight);
        }

        #endregion

    }
}
