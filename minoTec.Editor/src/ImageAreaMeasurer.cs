/*
 * Polygon-drawing tool for area measurement. While drawing, the tool builds a ShapeMeasureArea set
 * up with the image's length scale. On finish it removes redundant vertices and shows the
 * measurement dialog. If the user chooses to keep the shape, a plain ShapePolygon with the same
 * style and points is handed to FinishCreatingGraphic; otherwise the whole operation is cancelled.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;
using System.Windows.Forms;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// 面积测量
    /// </summary>
    internal class ImageAreaMeasurer : PolygonCreator
    {
        private ImageLengthScaleInfo _scaleInfo;

        private IDialogFactory _dialogFactory = null;

        public ImageAreaMeasurer(IDialogFactory dialogFactory, ImageLengthScaleInfo scaleInfo)
        {
            _dialogFactory = dialogFactory;

            _scaleInfo = scaleInfo;
        }

        protected override void SetDefaultSettingsForShape()
        {
            StyleSettings ss = this._shape.StyleSettings;

            ss.FillSettings.FillType = FillType.Color;
            ss.FillSettings.Color = SimpleColor.FromDotNetColor(Constants.DefaultMeasureAreaFillColor);
            ss.LineSettings.Color = SimpleColor.FromDotNetColor(Constants.DefaultMeasureAreaBorderColor);
        }

        /// <summary>
        /// Creates the measurement shape only when none exists yet; the scale must be set by Config
        /// before default styling is applied.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeMeasureArea();
                (_shape as ShapeMeasureArea).Config(_scaleInfo);
                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// Acts only while editing; vertices are cleaned first so the dialog measures the final
        /// outline.
        /// </summary>
        public override void FinishOperation()
        {
            if (IsEditing)
            {
                bool keepShape = false;            

                RemoveRedundantVertices();
                ShowAreaInfo(out keepShape);

                if (keepShape)
                {
                    ShapePolygon shape = CreatePolygonFromCurrentShape();
                    FinishCreatingGraphic(shape);
                }
                else
                {
                    Cancel();
                }
            }
        }

        private void ShowAreaInfo(out bool keepShape)
        {
            keepShape = false;

            ShapeMeasureArea m_area = _shape as ShapeMeasureArea;

            // Fewer than three points cannot enclose an area, so no dialog is shown and keepShape
            // stays false, which leads to Cancel.
            if (m_area == null || m_area.PointCount <= 2)
            {
                return;
            }

            // The cast requires the factory to return a FormShapeMeasurement for this key,
            // otherwise it throws InvalidCastException; the using block disposes the dialog after
            // the modal session.
            using (FormShapeMeasurement frmArea = (FormShapeMeasurement)_dialogFactory.CreateNewDialog("Dialog_ShapeMeasurement"))
            {
                frmArea.PreferredPage = FormShapeMeasurement.MeasurementPageType.Area;
                frmArea.AllowKeepShapeOption = true;
                frmArea.SetShape(m_area);

                frmArea.ShowDialog();
                keepShape = frmArea.KeepShape;
            }
        }

        /// <summary>
        /// 从测域面积中生成多边形的草图
        /// </summary>
        /// <returns></returns>
        private ShapePolygon CreatePolygonFromCurrentShape()
        {
            // The kept drawing becomes an ordinary polygon, not a measurement shape, so it carries
            // no scale.
            ShapePolygon shape = new ShapePolygon();
            ShapeMeasureArea area = _shape as ShapeMeasureArea;

            shape.StyleSettings.CopyFrom(area.StyleSettings);

            List<PointF> lstPts = new List<PointF>();
            // The points are copied into a new list before being passed to the polygon.
            lstPts.AddRange(area.Points);
            shape.SetData(lstPts);

            return shape;
        }
    }
}
