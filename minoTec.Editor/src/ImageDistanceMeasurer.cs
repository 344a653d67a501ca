/*
 * Polyline tool for distance measurement. While drawing, it builds a ShapeMeasureDistance set up
 * with the length scale and unit settings. On finish it shows the measurement dialog. If the user
 * keeps the result, a ShapeLine with the same style and points is created; otherwise the operation
 * is cancelled.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// 距离测量
    /// </summary>
    internal class ImageDistanceMeasurer : PolylineCreator
    {
        private ImageLengthScaleInfo _scaleInfo;
        private LengthUnitSettings _settings;

        private IDialogFactory _dialogFactory = null;

        public ImageDistanceMeasurer(IDialogFactory dialogFactory, ImageLengthScaleInfo scaleInfo, LengthUnitSettings settings)
        {
            _dialogFactory = dialogFactory;

            _scaleInfo = scaleInfo;
            _settings = settings;
        }

        protected override void SetDefaultSettingsForShape()
        {
            StyleSettings ss = this._shape.StyleSettings;
            ss.LineSettings.Color.SetColor(Constants.DefaultHighLightDrawing);
        }

        /// <summary>
        /// Config must run on the new shape before default styling; an existing shape is reused
        /// unchanged.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeMeasureDistance();
                (_shape as ShapeMeasureDistance).Config(_scaleInfo, _settings);
                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// Redundant vertices are removed before the dialog so the shown distance matches the final
        /// path.
        /// </summary>
        public override void FinishOperation()
        {
            if (IsEditing)
            {
                bool keepShape = false;            

                RemoveRedundantVertices();
                ShowDistanceInfo(out keepShape);

                if (keepShape)
                {
                    ShapeLine shape = CreateLineFromCurrentShape();
                    FinishCreatingGraphic(shape);
                }
                else
                {
                    Cancel();
                }
            }
        }

        private void ShowDistanceInfo(out bool keepShape)
        {
            keepShape = false;

            ShapeMeasureDistance m_distance = _shape as ShapeMeasureDistance;

            // A path needs at least two points to have a length; otherwise no dialog is shown and
            // the operation is cancelled.
            if (m_distance == null || m_distance.PointCount <= 1)
            {
                return;
            }

            using (FormShapeMeasurement frmDistance = (FormShapeMeasurement)_dialogFactory.CreateNewDialog("Dialog_ShapeMeasurement"))
            {
                frmDistance.PreferredPage = FormShapeMeasurement.MeasurementPageType.Area;
                frmDistance.AllowKeepShapeOption = true;
                frmDistance.SetShape(m_distance);

                frmDistance.ShowDialog();
                keepShape = frmDistance.KeepShape;
            }
        }

        /// <summary>
        /// 从测域距离中生成直线的草图
        /// </summary>
        /// <returns></returns>
        private ShapeLine CreateLineFromCurrentShape()
        {
            // The kept drawing is a plain ShapeLine holding every measured point, without the
            // measurement configuration.
            ShapeLine line = new ShapeLine();
            ShapeMeasureDistance area = _shape as ShapeMeasureDistance;

            line.StyleSettings.CopyFrom(area.StyleSettings);

            List<System.Drawing.PointF> lstPts = new List<System.Drawing.PointF>();
            lstPts.AddRange(area.Points);
            line.SetData(lstPts);

            return line;
        }
    }
}
