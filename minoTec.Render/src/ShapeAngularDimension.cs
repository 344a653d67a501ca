/*
 * Models an angular dimension: a center point and two outer points define two rays, and the shape
 * draws an arc between them, the extension lines along them and an angle label. The shape keeps a
 * cached arc and two extension-line origins derived from `_data` and the clockwise flag, and
 * `UpdateTransientData` recomputes that cache. Most edits build a modified copy of the data
 * through a static `CalcDataFor…` helper, copy it in with `SetData`, which recomputes the cache,
 * and then may regenerate the label from the new sweep angle. `Draw` reads the cache to paint the
 * extension lines, then the arc, then the text, and the text step also refreshes the hit-test
 * polygon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Render
{
    public class ShapeAngularDimension : Shape
    {
        #region Public Properties

        public override RectangleF Extent
        {
            get { return BodyBox; }
        }

        /// <summary>
        /// The rectangle box that contains all the body of the shape
        /// </summary>
        public override RectangleF BodyBox
        {
            get
            {
                // Built only from the three defining points, so the drawn arc and the label are
                // not part of this box.
                return UtilGraphic.CalcExtents(new List<PointF> { Data.Center, Data.StartPoint, Data.EndPoint });
            }
            // Assignments are ignored because the box is always derived from the current data.
            set { }
        }

        public override PointF Center
        {
            get { return Data.Center; }
        }


        public AngularDimensionSettings AngularDimensionSettings
        {
            get { return _angularDimensionSettings; }
            set { _angularDimensionSettings = value; }
        }



        public AngularDimensionData Data
        {
            get{return _data;}
            // Stores the caller's object by reference instead of copying it, so later changes made
            // through that reference reach the cache only after another `UpdateTransientData`
            // call; `SetData` copies instead.
            set { _data = value;
                UpdateTransientData();
            }
        }


        /// <summary>
        /// Filled as a side effect of drawing the label, so it describes the label from the last
        /// `Draw` call and is empty after a draw with a blank label.
        /// </summary>
        public List<PointF> TextBoxPolygon
        {
            get { return _textBoxPolygon; }
        }

        /// <summary>
        /// Read from the cached arc, so it is zero when `CalcArc` found no usable radius.
        /// </summary>
        public double SweepAngle
        {
            get { return _arc.SweepAngle; }
        }
        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Creates a new ShapeAngularDimension, setting its type and initializing the points to their defaults.
        /// </summary>
        public ShapeAngularDimension()
        {

            // The constructor does not call `UpdateTransientData`, so the cached arc and extension
            // origins keep their initial values until data is assigned or set.
            _type = (int)ShapeType.AngularDimension;

            _arc = new ArcDef();

            _textBoxPolygon = new List<PointF>();

            _data = new AngularDimensionData();

            _angularDimensionSettings = new AngularDimensionSettings();

            InitDefaultSettings();
        }

        /// <summary>
        /// Sets triangle arrows at both ends of the line
        /// </summary>
        private void InitDefaultSettings()
        {
            // `_styleSettings` comes from the base shape; both ends of the dimension arc get
            // triangle arrow heads by default.
            _styleSettings.LineSettings.StartArrow = LineArrowHeadsProvider.GetInstance().CreateArrow_Triangle();
            _styleSettings.LineSettings.EndArrow = LineArrowHeadsProvider.GetInstance().CreateArrow_Triangle();
        }
        #endregion

        #region Public Methods

        public override void Draw(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // A null graphics context makes drawing a silent no-op.
            if (g == null)
            {
                return;
            }

            // Extension lines go first and the label last, so the text paints over the lines and
            // the arc.
            DrawExtensionLines(g, imageSpaceConverter);
            
            DrawArcLine(g, imageSpaceConverter);

            DrawAngleText(g, imageSpaceConverter, StyleSettings);
        }

        public override object Clone()
        {
            ShapeAngularDimension clonedShape = new ShapeAngularDimension();
            // `CopyDataTo` fills the new shape's own data and settings objects, so the clone
            // shares no data instance with this shape; the cache is recomputed once more after the
            // common base data has been copied.
            CopyDataTo(clonedShape);
            clonedShape.CopyCommonDataFrom(this);
            clonedShape.UpdateTransientData();

            return clonedShape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeAngularDimension clonedShape = new ShapeAngularDimension();
            CopyDataTo(clonedShape);
            // Same as `Clone`, but the base data is copied through the variant that leaves out
            // effect resources.
            clonedShape.CopyCommonDataWithoutEffectFrom(this);
            clonedShape.UpdateTransientData();

            return clonedShape;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the three points move; `ArcOrigin` and `ArcSizeFactor` are ratios of distances,
            // so the arc and extension lines keep their shape and just shift.
            _data.Center = UtilGraphic.TranslatePoint(_data.Center, xDelta, yDelta);
            _data.StartPoint = UtilGraphic.TranslatePoint(_data.StartPoint, xDelta, yDelta);
            _data.EndPoint = UtilGraphic.TranslatePoint(_data.EndPoint, xDelta, yDelta);

            UpdateTransientData();
        }



        public void SetData(AngularDimensionData data)
        {
            // Copies values into the existing `_data` instance, so the shape keeps ownership of
            // its own data object.
            _data.CopyFrom(data);
            UpdateTransientData();
        }


        public void SetExtensionLines(PointF ptCenter, PointF ptStart, PointF ptEnd)
        {
            // Sets the points as given, with none of the `KeepSameLength` or minimum-distance
            // adjustments done by `SetStartPoint` and `SetEndPoint`.
            _data.Center = ptCenter;
            _data.StartPoint = ptStart;
            _data.EndPoint = ptEnd;

            UpdateTransientData();
        }

        public void SetStartPoint(PointF pt, bool autoUpdateText = true)
        {
            AngularDimensionData newData;
            // `this` is never null, so the helper always returns a new data object here.
            ShapeAngularDimension.CalcDataForSettingStartPoint(this, pt, out newData);

            SetData(newData);

            // The text is rebuilt after `SetData`, so it reads the sweep of the recomputed arc.
            if (autoUpdateText)
            {
                AutoUpdateText(this);
            }
        }

        public void SetEndPoint(PointF pt, bool autoUpdateText = true)
        {
            AngularDimensionData newData;
            ShapeAngularDimension.CalcDataForSettingEndPoint(this, pt, out newData);

            SetData(newData);

            if (autoUpdateText)
            {
                AutoUpdateText(this);
            }
        }

        public void SwapAngle(bool autoUpdateText = true)
        {
            // Flipping this swaps which point `UpdateTransientData` treats as the arc start. The
            // sweep becomes the normalized negative difference, so if `NormalizeRotation` maps to
            // 0..360 a 90 degree sweep turns into 270.
            _angularDimensionSettings.IsClockWise = !_angularDimensionSettings.IsClockWise;

            UpdateTransientData();

            if (autoUpdateText)
            {
                AutoUpdateText(this);
            }
        }

        public void SetArcSize(double arcSize)
        {
            AngularDimensionData newData;
            // The helper clamps the requested factor between the current arc origin and the ratio
            // of the two ray lengths.
            ShapeAngularDimension.CalcDataForSettingArcSize(this, arcSize, out newData);

            SetData(newData);
        }

        public void SetArcOrigin(double arcOrigin)
        {
            AngularDimensionData newData;
            // The helper clamps the origin so it does not exceed the arc size factor or the
            // ray-length ratio.
            ShapeAngularDimension.CalcDataForSettingArcOrigin(this, arcOrigin, out newData);

            SetData(newData);
        }

        public List<PointF> GetFirstExtensionLine()
        {
            // Uses the cached origin, which is the center when `ArcOrigin` is not positive, so
            // this is current only after `UpdateTransientData`.
            List<PointF> listPts = new List<PointF> {_ptOriginStartExtensionLine, _data.StartPoint};

            return listPts;
        }

        public List<PointF> GetSecondExtensionLine()
        {
            List<PointF> listPts = new List<PointF> { _ptOriginEndExtensionLine, _data.EndPoint };

            return listPts;
        }

        /// <summary>
        /// Recomputes the cached arc and extension-line origins from `_data` and the orientation;
        /// every setter that changes points or orientation must call it, or drawing and
        /// `SweepAngle` use stale values.
        /// </summary>
        public void UpdateTransientData()
        {
            PointF ptStart;
            PointF ptEnd;
            // In clockwise mode the arc runs from `StartPoint` to `EndPoint`, otherwise from
            // `EndPoint` to `StartPoint`. Because `CalcArc` scales its radius by the distance to
            // the first point it gets, the radius base switches to `EndPoint` in the non-clockwise
            // mode.
            if (_angularDimensionSettings.IsClockWise)
            {
                ptStart = _data.StartPoint;
                ptEnd = _data.EndPoint;
            }
            else
            {
                ptStart = _data.EndPoint;
                ptEnd = _data.StartPoint;
            }

            ShapeAngularDimension.CalcArc(_data.Center, ptStart, ptEnd, _data.ArcSizeFactor, _arc);

            // Extension origins depend only on `_data`, not on the orientation.
            ShapeAngularDimension.CalcExtensionLine(_data, out _ptOriginStartExtensionLine, out _ptOriginEndExtensionLine);
        }

        public void GetTransientData(out RectangleF rArc, out double startAngle, out double sweepAngle)
        {
            // Values are in image coordinates, as stored in the cache.
            rArc = _arc.BoundaryRect;
            startAngle = _arc.StartAngle;
            sweepAngle = _arc.SweepAngle;
        }


        public void UnsetArrows()
        {
            // Resets the existing arrow objects in place instead of replacing them.
            _styleSettings.LineSettings.StartArrow.Reset();
            _styleSettings.LineSettings.EndArrow.Reset();
        }
        #endregion

        #region Private methods


        private void DrawExtensionLines(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (_angularDimensionSettings.ExtensionLine.HasExtensionLine)
            {
                // With no positive arc origin both extension lines start at the center, so they
                // are drawn as one polyline start–center–end.
                if (_data.ArcOrigin <=0 )
                {
                    var pts = new[] { _data.StartPoint, _data.Center, _data.EndPoint };
                    CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts);

                    ShapeHelper.DrawLineInViewCoordNoArrows(g, imageSpaceConverter, pts, _styleSettings.LineSettings);
                }
                else
                {
                    var pts = new[] { _ptOriginStartExtensionLine, _data.StartPoint };
                    CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts);

                    ShapeHelper.DrawLineInViewCoordNoArrows(g, imageSpaceConverter, pts, _styleSettings.LineSettings);


                    // The array is reused, and its view-converted contents are overwritten with
                    // fresh image-space points before the second conversion.
                    pts[0] = _ptOriginEndExtensionLine;
                    pts[1] = _data.EndPoint;
                    CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts);
                    ShapeHelper.DrawLineInViewCoordNoArrows(g, imageSpaceConverter, pts, _styleSettings.LineSettings);
                }
            }
        }

        private void DrawAngleText(Graphics g, IImageSpaceConverter imageSpaceConverter, StyleSettings styleSettings)
        {
            // A blank label also clears the polygon, so hit-testing does not find a box for text
            // that is no longer drawn.
            if (string.IsNullOrWhiteSpace(_angularDimensionSettings.LineLabel.Text))
            {
                _textBoxPolygon.Clear();

                return;
            }

            using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, styleSettings.FontSettings))
            {
                Offset offset = new Offset();
                // Offsets are stored as image distances and converted to view distances, because
                // the placement math below works in view coordinates.
                offset.X = imageSpaceConverter.DistanceImageToView(_angularDimensionSettings.TextPosition.Offset.X);
                offset.Y = imageSpaceConverter.DistanceImageToView(_angularDimensionSettings.TextPosition.Offset.Y);
                // The base rotation is taken from the image-space arc angles and always drives
                // placement; the text itself is rotated only when `RotateWithLine` is set.
                double baseRotation = CalcTextBaseRotation(_arc, _angularDimensionSettings.TextPosition, _angularDimensionSettings.LineLabel.IsFlipped);

                ArcDef arcViewCoord = ConstructArcDefInViewCoord(imageSpaceConverter);
                // The text is measured with the view-scaled font, so `sz` is in view units and
                // matches the view-space arc.
                SizeF sz = g.MeasureString(_angularDimensionSettings.LineLabel.Text, fnt);
                PointF ptCenter = CalcLabelTextCenterInViewCoord(arcViewCoord, baseRotation, sz, offset.X, offset.Y);

                double rotation = 0;
                if (_angularDimensionSettings.LineLabel.RotateWithLine)
                {
                    rotation = baseRotation;
                }

                if (styleSettings.TextEffect.UseTextEffect)
                {
                    DrawTextWithTextEffect(g, imageSpaceConverter, fnt, rotation, ptCenter.X, ptCenter.Y, 
                        styleSettings.TextEffect, styleSettings.FontSettings);
                }
                else
                {
                    DrawTextWithSimpleFont(g, fnt, rotation, ptCenter.X, ptCenter.Y, styleSettings.FontSettings);
                }

                // The polygon uses the same rotation as the drawn text.
                double rotationInRadian = UnitConverter.Degree2Radian(rotation);

                ShapeHelper.UpdateTextBoxPolygon(imageSpaceConverter, sz, ptCenter.X, ptCenter.Y, rotationInRadian, _textBoxPolygon);
            }
        }

        private void DrawTextWithSimpleFont(Graphics g, Font font, double rotation,
                                        float xView, float yView, FontSettings fontSettings)
        {
            // The rotation is handed over in radians after converting it from degrees.
            Color clrFont = UtilGeneralConversion.SimpleColorToColor(fontSettings.Color);

            double rotationInRadian = UnitConverter.Degree2Radian(rotation);
            
            ShapeHelper.DrawStringAtCenter(g,
                _angularDimensionSettings.LineLabel.Text,
                _angularDimensionSettings.LineLabel.RightToLeft,
                clrFont, font,
                xView, yView, rotationInRadian);
        }

        private void DrawTextWithTextEffect(Graphics g, IImageSpaceConverter imageSpaceConverter, Font font, double rotation,
            float xView, float yView, TextEffectSettings textEffect, FontSettings fontSettings)
        {
            PointF ptCenter = new PointF(xView, yView);
            // The center is converted back to image space before being passed to
            // `PerformGraphicsTranformation`, together with the converter.
            ptCenter = CoordHelper.ConvertPointFromViewToImage(imageSpaceConverter, ptCenter);

            // Saving the state and restoring it in `finally` keeps the transform from leaking into
            // later drawing, even when drawing throws.
            System.Drawing.Drawing2D.GraphicsState gs = g.Save();
            try
            {
                PerformGraphicsTranformation(g, imageSpaceConverter, ptCenter, rotation);

                // After the transform, the text is drawn around the local origin.
                PointF ptRawCenter = new PointF(0, 0);
                // Shadow first, then outline, then fill, so the text body lies on top of its
                // shadow.
                DrawTextShadow(g, imageSpaceConverter, ptRawCenter, font, textEffect);

                using (System.Drawing.Drawing2D.GraphicsPath path =
                    DrawHelper.CreateStringPathAtCenter(_angularDimensionSettings.LineLabel.Text, font, 
                    _angularDimensionSettings.LineLabel.RightToLeft, ptRawCenter))
                {
                    ShapeHelper.DrawPathWithSimpleColor(g, path, imageSpaceConverter, textEffect.TextOutline);
                    FillTextBody(g, imageSpaceConverter, path, textEffect);
                }
            }
            finally
            {
                g.Restore(gs);
            }
        }

        private void DrawTextShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptCenter, Font fnt, TextEffectSettings textEffect)
        {
            //Set shadow
            bool isShadow = textEffect.ShadowSettings.UseShadow;
            bool isBlur = textEffect.ShadowSettings.BlurLevel > 0;
            if(isShadow)
            {
                // A blurred shadow needs `_shadowController`; without it, or with no blur, the
                // plain shadow drawer is used instead.
                if(isBlur && _shadowController != null)
                {
                    _shadowController.DrawLineLabelTextShadow(g, this, textEffect,  imageSpaceConverter, ptCenter);
                }
                else
                {
                    ShadowDrawer.DrawTextShadow(g, imageSpaceConverter, fnt, 
                        _angularDimensionSettings.LineLabel.Text, 
                        textEffect.TextOutline, 
                        textEffect.ShadowSettings, 
                        _angularDimensionSettings.LineLabel.RightToLeft, ptCenter);
                }
            }
        }



        private void DrawArcLine(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // A degenerate arc, for example one with zero radius, is skipped entirely.
            if (!_arc.HasArc)
            {
                return;
            }

            ArcDef arcViewCoord = ConstructArcDefInViewCoord(imageSpaceConverter);

            ShapeHelper.DrawArcInViewCoord(g, imageSpaceConverter, arcViewCoord, _styleSettings.LineSettings);
        }

        private PointF CalcLabelTextCenterInViewCoord(ArcDef arc, double baseRotation,
                                    SizeF szText, double offsetX, double offsetY)
        {
            PointF ptCenter;

            switch (_angularDimensionSettings.TextPosition.PositionType)
            {
                case TextPositionType.ArcStart:
                    ptCenter = CalcLabelTextCenterInViewCoordArcStart(arc, szText, baseRotation, offsetX, offsetY);
                    break;
                case TextPositionType.ArcEnd:
                    ptCenter = CalcLabelTextCenterInViewCoordArcEnd(arc, szText, baseRotation, offsetX, offsetY);
                    break;
                case TextPositionType.InnerArc:
                    ptCenter = CalcLabelTextCenterInViewCoordInnerArc(arc, szText, baseRotation, offsetX, offsetY);
                    break;
                // `OuterArc` and any unlisted position type fall through to outer-arc placement.
                default:
                    ptCenter = CalcLabelTextCenterInViewCoordOuterArc(arc, szText, baseRotation, offsetX, offsetY);
                    break;
            }


            return ptCenter;
        }

        private PointF CalcLabelTextCenterInViewCoordInnerArc(ArcDef arc, SizeF szText, double baseRotation, double offsetX, double offsetY)
        {
            PointF ptArcViewCoordCenter = UtilGraphic.CalcRectangleFCenter(arc.BoundaryRect); 
            PointF ptEnd = new PointF();
            PointF ptArc = new PointF();
            // Passing half the sweep makes the returned end point the arc point at the middle
            // angle.
            UtilGraphic.CalcArcEndPoints(arc.BoundaryRect, arc.StartAngle, arc.SweepAngle / 2, out ptArc, out ptEnd);
            double offset = offsetX + szText.Width / 2;

            double dEndDistance = UtilGraphic.CalcDistForPoints(ptArcViewCoordCenter, ptEnd);
            // Moves inward along that radius by the offset plus half the text width. For example,
            // with radius 100, offsetX 10 and width 40, the point is 70 from the center, and the
            // perpendicular step then adds offsetY.
            PointF pt1 = UtilGraphic.CalcPointOnLine(ptArcViewCoordCenter, ptEnd, dEndDistance - offset);

            PointF ptCenter = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pt1, ptArcViewCoordCenter, offsetY, out ptCenter, false);


            return ptCenter;
        }


        private PointF CalcLabelTextCenterInViewCoordOuterArc(ArcDef arc, SizeF szText, double baseRotation, double offsetX, double offsetY)
        {
            PointF ptArcViewCoordCenter = UtilGraphic.CalcRectangleFCenter(arc.BoundaryRect);
            PointF ptEnd = new PointF();
            PointF ptArc = new PointF();
            UtilGraphic.CalcArcEndPoints(arc.BoundaryRect, arc.StartAngle, arc.SweepAngle / 2, out ptArc, out ptEnd);
            double offset = offsetX + szText.Width / 2;

            double dEndDistance = UtilGraphic.CalcDistForPoints(ptArcViewCoordCenter, ptEnd);
            // Mirrors the inner case but moves outward, so with the same numbers the point lands
            // 130 from the center.
            PointF pt1 = UtilGraphic.CalcPointOnLine(ptArcViewCoordCenter, ptEnd, dEndDistance + offset);

            PointF ptCenter = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pt1, ptArcViewCoordCenter, offsetY, out ptCenter, false);

            return ptCenter;
        }

        private PointF CalcLabelTextCenterInViewCoordArcStart(ArcDef arc, SizeF szText, double baseRotation, double offsetX, double offsetY)
        {
            PointF ptArcViewCoordCenter = UtilGraphic.CalcRectangleFCenter(arc.BoundaryRect);
            PointF ptStart = new PointF();
            PointF ptEnd = new PointF();
            UtilGraphic.CalcArcEndPoints(arc.BoundaryRect, arc.StartAngle, arc.SweepAngle, out ptStart, out ptEnd);
            // Subtracting half the text height, against adding it in the arc-end case, shifts the
            // text sideways so its edge rather than its middle sits at offsetY from the radius.
            double offset = offsetY - szText.Height / 2;

            double dStartDistance = UtilGraphic.CalcDistForPoints(ptArcViewCoordCenter, ptStart);
            // The point lies on the start radius, offsetX beyond the arc.
            PointF pt1 = UtilGraphic.CalcPointOnLine(ptArcViewCoordCenter, ptStart, dStartDistance + offsetX);

            PointF ptCenter = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pt1, ptArcViewCoordCenter, offset, out ptCenter, false);


            return ptCenter;
        }

        private PointF CalcLabelTextCenterInViewCoordArcEnd(ArcDef arc, SizeF szText, double baseRotation, double offsetX, double offsetY)
        {
            PointF ptArcViewCoordCenter = UtilGraphic.CalcRectangleFCenter(arc.BoundaryRect);
            PointF ptStart = new PointF();
            PointF ptEnd = new PointF();
            UtilGraphic.CalcArcEndPoints(arc.BoundaryRect, arc.StartAngle, arc.SweepAngle, out ptStart, out ptEnd);
            double offset = offsetY + szText.Height / 2;

            double dEndDistance = UtilGraphic.CalcDistForPoints(ptArcViewCoordCenter, ptEnd);
            PointF pt1 = UtilGraphic.CalcPointOnLine(ptArcViewCoordCenter, ptEnd, dEndDistance + offsetX);

            PointF ptCenter = new PointF();
            // The last argument is true here and false in the other placements, which selects the
            // perpendicular side for the end of the arc.
            UtilGraphic.ConstructPerpendicularPoint(pt1, ptArcViewCoordCenter, offset, out ptCenter, true);


            return ptCenter;
        }

        private void CopyDataTo(ShapeAngularDimension obj)
        {
            // A null target is ignored without an error.
            if (obj == null)
            {
                return;
            }

            obj.Data.CopyFrom(Data);
            obj.AngularDimensionSettings.CopyFrom(this.AngularDimensionSettings);
            obj.UpdateTransientData();
        }

        private ArcDef ConstructArcDefInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            // Only the bounding rectangle is converted; the start and sweep angles are copied
            // unchanged.
            return new ArcDef(ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, _arc.BoundaryRect),
                              _arc.StartAngle, _arc.SweepAngle);
        }

        /// <summary>
        /// Keep the same size for points in a line
        /// </summary>
        public static void KeepSameSizeForExtensionLine(PointF ptCenter, PointF pt0, ref PointF pt1)
        {
            // Moves `pt1` along its own direction from the center until it is as far from the
            // center as `pt0`.
            double dist = UtilGraphic.CalcDistForPoints(ptCenter, pt0);
            UtilGraphic.ChangeLineLength(ptCenter, ref pt1, dist);
        }


        /// <summary>
        /// Calculate the arc based on the given data
        /// </summary>
        public static void CalcArc(PointF ptCenter, PointF ptStart, PointF ptEnd, double arcSizeFactor, ArcDef arc)
        {
            // The arc is reset to an empty, zero-size state first, so the early return below
            // leaves no stale arc behind.
            arc.StartAngle = 0;
            arc.SweepAngle = 0;
            arc.BoundaryRect = UtilGraphic.CreateRectangleFAtCenter(ptCenter, 0, 0);

            double startPointDist = UtilGraphic.CalcDistForPoints(ptCenter, ptStart);
            double endPointDist = UtilGraphic.CalcDistForPoints(ptCenter, ptEnd);

            
            // The radius is the start distance times the factor, capped at the shorter ray. For
            // example, with start 100, end 60 and factor 0.8, 80 is capped to 60, giving a 120 by
            // 120 box around the center.
            double shorterLinesDist = Math.Min(startPointDist, endPointDist);
            double arcSize = startPointDist * arcSizeFactor;
            if (arcSize > shorterLinesDist)
            {
                arcSize = shorterLinesDist;
            }

            // A zero radius, from a point on the center or a non-positive factor, leaves the empty
            // arc.
            if (arcSize <= 0)
            {
                return;
            }

            float nArcSize = (float)(arcSize * 2);
            arc.BoundaryRect = UtilGraphic.CreateRectangleFAtCenter(ptCenter, nArcSize, nArcSize);

            
            
            double startAngle = UtilGraphic.CalcLineAngleDegree(ptCenter, ptStart);
            double endAngle = UtilGraphic.CalcLineAngleDegree(ptCenter, ptEnd);

            arc.StartAngle = startAngle;
            // The sweep is the normalized difference of the ray angles, measured from the start
            // ray to the end ray.
            arc.SweepAngle = UtilValue.NormalizeRotation(endAngle - startAngle);
        }

        /// <summary>
        /// Calculate the extension lined based on the data
        /// Note: the outer end points of the extension lines are not calculated in this method.
        /// </summary>
        public static void CalcExtensionLine(AngularDimensionData data, out PointF ptOriginStart, out PointF ptOriginEnd)
        {
            if (data.ArcOrigin <= 0)
            {
                ptOriginStart = data.Center;
                ptOriginEnd = data.Center;
            }
            else
            {
                // `ArcOrigin` is used as a distance factor along center→start; for example, 0.3
                // with a start point 100 away places the origin about 30 out.
                double arcOrigin = data.ArcOrigin;

                ptOriginStart = UtilGraphic.CalcPointOnLineByDistanceFactor(data.Center, data.StartPoint, arcOrigin);


                double dist = UtilGraphic.CalcDistForPoints(data.Center, ptOriginStart);

                // The end origin is placed at the same absolute distance along the other ray, so
                // both extension lines begin on one circle.
                ptOriginEnd = UtilGraphic.CalcPointOnLine(data.Center, data.EndPoint, dist);
            }
        }


        public static void AutoUpdateText(ShapeAngularDimension shape)
        {
            if (shape == null)
            {
                return;
            }

            double sweepAngle = GetSweepAngle(shape);

            // Overwrites any label text with the formatted current sweep.
            shape.AngularDimensionSettings.LineLabel.Text = UnitValueDisplayer.ConstructAngleText(sweepAngle);
        }

        public static double GetSweepAngle(ShapeAngularDimension shape)
        {
            // A null shape yields 0.
            double sweepAngle = 0;

            if (shape != null)
            {
                RectangleF rArc;
                double startAngle;
                shape.GetTransientData(out rArc, out startAngle, out sweepAngle);
                sweepAngle = UtilValue.NormalizeRotation(sweepAngle);
            }

            return sweepAngle;
        }

        public static void CalcDataForSettingStartPoint(ShapeAngularDimension shape, PointF pt, out AngularDimensionData data)
        {
            data = null;
            if (shape == null)
            {
                return;
            }

            data = new AngularDimensionData();
            // Works on a copy, so the shape itself is unchanged until the caller applies the
            // result with `SetData`.
            data.CopyFrom(shape.Data);

            data.StartPoint = pt;

            // Keeping the same length moves `EndPoint` along its ray to the new start distance.
            if (shape.AngularDimensionSettings.ExtensionLine.KeepSameLength)
            {
                double dist = UtilGraphic.CalcDistForPoints(data.Center, data.StartPoint);
                data.EndPoint = UtilGraphic.CalcPointOnLine(data.Center, data.EndPoint, dist);
            }


        }

        public static void CalcDataForSettingEndPoint(ShapeAngularDimension shape, PointF pt, out AngularDimensionData data)
        {
            data = null;
            if (shape == null)
            {
                return;
            }

            data = new AngularDimensionData();
            data.CopyFrom(shape.Data);

            double dist = UtilGraphic.CalcDistForPoints(data.Center, pt);

            // With `KeepSameLength` the start point is moved to the end's new distance, rather
            // than the other way round.
            if (shape.AngularDimensionSettings.ExtensionLine.KeepSameLength)
            {
                data.StartPoint = UtilGraphic.CalcPointOnLine(data.Center, data.StartPoint, dist);
                data.EndPoint = pt;
            }
            else
            {
                // Otherwise the end may not come closer than start distance × `ArcSizeFactor`. For
                // example, with start 100, factor 0.5 and `pt` at 30, the end is pushed out to 50
                // along `pt`'s direction, so the arc radius is not cut short by `CalcArc`'s cap at
                // the shorter ray.
                double distLimit = UtilGraphic.CalcDistForPoints(data.Center, data.StartPoint) * data.ArcSizeFactor;

                data.EndPoint = dist >= distLimit ?
                    pt : UtilGraphic.CalcPointOnLine(data.Center, pt, distLimit);
            }
        }

        public static void CalcDataForSettingArcSize(ShapeAngularDimension shape, double arcSize, out AngularDimensionData data)
        {
            data = null;
            if (shape == null)
            {
                return;
            }

            data = new AngularDimensionData();
            data.CopyFrom(shape.Data);

            double dist = UtilGraphic.CalcDistForPoints(data.Center, data.StartPoint);
            double dist2 = UtilGraphic.CalcDistForPoints(data.Center, data.EndPoint);

            // A zero start distance forces the size to 0 before the later clamps.
            if (dist <= 0)
            {
                arcSize = 0;
            }

            // Capping the factor at end/start keeps the radius, start distance × factor, within
            // the end ray.
            double arcSizeFactor = dist2 / dist;

            if (arcSize > arcSizeFactor)
            {
                arcSize = arcSizeFactor;
            }

            // The lower bound is applied last, so it wins. For example, with start 100 and end 50,
            // a request of 0.8 becomes 0.5, but becomes 0.6 if `ArcOrigin` is 0.6.
            if (arcSize < data.ArcOrigin)
            {
                arcSize = data.ArcOrigin;
            }

            data.ArcSizeFactor = arcSize;
        }

        public static void CalcDataForSettingArcOrigin(ShapeAngularDimension shape, double arcOrigin, out AngularDimensionData data)
        {
            data = null;
            if (shape == null)
            {
                return;
            }

            data = new AngularDimensionData();
            data.CopyFrom(shape.Data);

            double dist = UtilGraphic.CalcDistForPoints(data.Center, data.StartPoint);
            double dist2 = UtilGraphic.CalcDistForPoints(data.Center, data.EndPoint);

            // There is no lower bound, so zero or negative values are kept, and
            // `CalcExtensionLine` then starts both lines at the center.
            if (dist <= 0)
            {
                arcOrigin = 0;
            }
            else
            {
                double arcSizeFactor = dist2 / dist;
                if (arcOrigin > arcSizeFactor)
                {
                    arcOrigin = arcSizeFactor;
                }

                // The origin may not exceed the arc size factor, so the extension lines start no
                // farther out than the arc.
                if (arcOrigin > data.ArcSizeFactor)
                {
                    arcOrigin = data.ArcSizeFactor;
                }
            }

            
            data.ArcOrigin = arcOrigin;
        }

        private double CalcTextBaseRotation(ArcDef arc, TextPosition position, bool flip = false)
        {
            double rotation = 0;

            double angle;
            // The angle is taken from the cached image-space arc: the start, the end, or the
            // middle of the sweep.
            switch (position.PositionType)
            {
                case TextPositionType.ArcStart:
                    angle = _arc.StartAngle;
                    break;
                case TextPositionType.ArcEnd:
                    angle = _arc.StartAngle + _arc.SweepAngle;
                    break;
                default:
                    angle = _arc.StartAngle + _arc.SweepAngle / 2;
                    break;
            }

            rotation = angle;

            // Flipping turns the text upside down. For example, with start 30 and sweep 60 the
            // middle gives 60, or 240 when flipped, before normalization.
            if (flip)
            {
                rotation = rotation + 180;
            }

            return UtilValue.NormalizeRotation(rotation);
        }
        #endregion


        #region Private Fields

        /// <summary>
        /// Hit-test outline of the label, rebuilt on every draw.
        /// </summary>
        private List<PointF> _textBoxPolygon;

        /// <summary>
        /// The three defining points plus `ArcSizeFactor` and `ArcOrigin`, in image coordinates.
        /// </summary>
        private AngularDimensionData _data;

        private AngularDimensionSettings _angularDimensionSettings;


        /// <summary>
        /// Cached arc in image coordinates, derived by `UpdateTransientData`.
        /// </summary>
        private ArcDef _arc;

        /// <summary>
        /// Inner end points of the extension lines, cached by `UpdateTransientData`; they equal the
        /// center when `ArcOrigin` is not positive.
        /// </summary>
        private PointF _ptOriginStartExtensionLine;

        private PointF _ptOriginEndExtensionLine;

        #endregion
    }
}
