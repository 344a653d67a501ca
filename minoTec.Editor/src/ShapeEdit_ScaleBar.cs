/*
 * Creates a scale bar placed at the bottom-right of the canvas, and edits it with one extra handle
 * that sets bar thickness. ScaleBarCreator builds the shape on first request and hands back that
 * same instance afterwards; the settings from Init are applied during that build, so Init should
 * be called before CreateShape. ScaleBarEditor adds a diamond handle at the top centre of the bar
 * rectangle. Dragging the handle sets the thickness directly or through the edit notifier, and
 * frame resizing refreshes the bar's text.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class ScaleBarCreator
    {
        IConfigShapeProperties _configShapeProperties;
        IPicBox _picBox;
        IPicDocument _picDoc;
        /// <summary>
        /// Null until Init is called.
        /// </summary>
        DrawingSettings _defaultSettings = null;
        EditSettings _editSettings = null;
        /// <summary>
        /// Cached shape; CreateShape returns this same object on every call after the first.
        /// </summary>
        ShapeScaleBar _shape = null;

        public ScaleBarCreator(IPicBox picBox, IPicDocument picDoc,
            IConfigShapeProperties configShapeProperties)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _configShapeProperties = configShapeProperties;
        }

        public void Init(DrawingSettings defaultSettings, EditSettings editSettings)
        {
            _defaultSettings = defaultSettings;
            _editSettings = editSettings;
        }

        public ShapeScaleBar CreateShape()
        {
            CheckShapeObject();
            return _shape;
        }

        private void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeScaleBar();
                // The unit is taken from the current measurement unit at creation time only.
                _shape.ScaleBarSettings.UnitID = MeasurementInfoProvider.CurrentUnitID;
                // Size and default settings are applied before AutoUpdateText, so the text is
                // generated for the final box.
                SetShapeSize();
                UtilShape.UpdateShapeWithDefaultSettings(_shape, _defaultSettings);
                _shape.AutoUpdateText();
            }
        }

        private void SetShapeSize()
        {
            // determine the size of shape
            double x, y, width, height;
            
            DetermineShapeBoundary(out x, out y, out width, out height);
            RectangleF r = new RectangleF(
                (float)x, (float)y, (float)width, (float)height);
            _shape.SetData(r);
        }

        private void DetermineShapeBoundary(out double x, out double y,
            out double width, out double height)
        {
           
            // Width is one eighth of the canvas width but never below the default; a canvas 1600
            // wide gives 200 unless the default is larger.
            width = Math.Max(Constants.DefaultScaleBarBoxWidth, _picBox.CanvasSize.Width / 8.0);
            height = Constants.DefaultScaleBarBoxHeight;

            // The box is inset by the margin from the canvas's right and bottom edges, anchoring
            // it at the bottom-right corner.
            x = _picBox.CanvasBox.Right - width - Constants.DefaultScaleBarBoxMargin;
            y = _picBox.CanvasBox.Bottom - height - Constants.DefaultScaleBarBoxMargin;
        }
    }

    internal class ScaleBarEditor : RectangleEditor
    {
        protected override void SetCustomControlPoints()
        {
            ShapeScaleBar shp = _shape as ShapeScaleBar;
            if (shp != null)
            {
                // The handle is positioned from the bar rectangle, not from the whole body box.
                RectangleF r = shp.BarRectangle;

                PointF ctCenter = UtilGraphic.CalcRectangleFCenter(r);

                // The handle sits at the top-centre of the bar.
                PointF ptAdjust = new PointF(ctCenter.X, r.Y);
                _controlPointManager.AddControlPoint(
                    ControlPointType.ScaleBarThickness, ptAdjust);
            }
        }

        public override void DrawControlPoints(Graphics g)
        {
            PointF pt;
            // The handle is drawn only when the shape is a scale bar and a thickness point was
            // registered, after conversion to view coordinates.
            if (_shape is ShapeScaleBar
                && _controlPointManager.GetControlPoint(
                ControlPointType.ScaleBarThickness, out pt))
            {
                pt = CoordConverterHelper.Image2View(_imageSpaceConverter, pt);
                _selectedShapeDrawer.DrawDiamondPoint(g, pt);
            }
        }

        // move control point with mouse
        protected override void MoveCustomControlPointTo(
           IShape shape,
           ControlPoint ptControl,
           float x, float y)
        {
            ShapeScaleBar shp = shape as ShapeScaleBar;

            // original coordinate
            RectangleF rBody = shp.BodyBox;
            RectangleF rectBar = shp.BarRectangle;
            PointF pt = new PointF(x, y);
            PointF ctCenter = UtilGraphic.CalcRectangleFCenter(rectBar);

            switch (ptControl.Type)
            {
                case ControlPointType.ScaleBarThickness:
                    // Distance from the bar's centre up to the pointer; with centre y 200 and
                    // pointer y 190 the offset is 10.
                    double yOffset = ctCenter.Y - pt.Y;
                        
                    // Offsets outside (0, half body height) are ignored, not clamped; a body 40
                    // high allows up to 20, so pointer y 175 (offset 25) leaves the thickness
                    // unchanged.
                    if (yOffset > 0 && yOffset < rBody.Height / 2)
                    {
                        shp.BarThickness = yOffset;
                    }
                    break;

                default:
                    break;
            }
        }

        // For the external editing job
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeScaleBar shp = _shape as ShapeScaleBar;
            if (shp == null)
            {
                return;
            }

            // original coordinate
            RectangleF rBody = shp.BodyBox;
            RectangleF rectBar = shp.BarRectangle;
            PointF pt = new PointF(x, y);
            PointF ctCenter = UtilGraphic.CalcRectangleFCenter(rectBar);

            switch (ptControl.Type)
            {
                case ControlPointType.ScaleBarThickness:
                    // Same bounds as the mouse path, but the value is sent as a modification
                    // request instead of being set on the shape.
                    double yOffset = ctCenter.Y - pt.Y;

                    if (yOffset > 0 && yOffset < rBody.Height / 2)
                    {
                        ShapeDataItem data = new ShapeDataItem(
                            ShapePropertyType.ScaleBarThickness, yOffset);
                        _editNotifier.FireEvent_AskToModifyShape(_shape, data);                      
                    }
                    break;

                default:
                    break;
            }
        }

        protected override void MoveFrameControlPointTo(
           IShape shape,
           ControlPointType type,
           float x, float y)
        {
            // The base class resizes the box first; the bar's text is refreshed afterwards because
            // the new size can change it.
            base.MoveFrameControlPointTo(shape, type, x, y);

            // when adjust frame control point, the text may be changed
            // so update the text
            ShapeScaleBar shp = shape as ShapeScaleBar;
            if (shp != null)
            {
                shp.AutoUpdateText();
            }
        }
    }
}
