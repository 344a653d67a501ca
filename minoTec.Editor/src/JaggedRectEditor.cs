/*
 * Adds per-side jagged-edge height handles to the rectangle editor. Each time the base class sets
 * its custom control points, the handles are rebuilt from the shape's BodyBox and JaggedRectData.
 * They replace any old WaveHeight and IrregularHeight points in the shared control point manager.
 * A dragged handle is routed by its SubType to the matching side controller. The resulting
 * settings are either written straight into a given shape or sent as a modify request through the
 * edit notifier. The handles are drawn after the base class's own.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    internal class JaggedRectEditor : RectangleEditor
    {
        //曲折线控制器。
        private JaggedRectControlPointsManager _jaggedControlPointManager;

        //初始化。
        public JaggedRectEditor()
        {
            // Runs after the base constructor and passes the inherited draw helper to all four
            // side controllers.
            _jaggedControlPointManager = new JaggedRectControlPointsManager(_selectedShapeDrawer);
        }

        //设置自定义的控制点。
        protected override void SetCustomControlPoints()
        {
            base.SetCustomControlPoints();
            UpdateJaggedLineControlPoints();
        }

        //绘制控制点。
        public override void DrawControlPoints(Graphics g)
        {
            //调用基类的绘制控制点方法。
            base.DrawControlPoints(g);
            //绘制自己的控制点。
            _jaggedControlPointManager.DrawControlPoints(g);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            base.DrawControlPointsWithTransformation(g);
            // The shape centre is passed on; the irregular path converts it to view coordinates
            // before use.
            _jaggedControlPointManager.DrawControlPointsWithTransformation(g, _shape.Center);
        }

        //移动形状控制点到制定的位置。
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            //先执行基类的。
            base.MoveCustomControlPointTo(shape, ptControl, x, y);

            // Null for non-jagged shapes; the move still reaches the manager, but
            // UpdateDataForShape then does nothing.
            var rect = shape as ShapeJaggedRectangle;

            //根据具体的控制点，确定具体的块，及其所属的控制器。
            switch (ptControl.Type)
            {
                case ControlPointType.WaveHeight:
                    // SubType holds the side set in GetControlPoints. The move result is ignored
                    // here, so the shape is rewritten even when the drag was rejected.
                    _jaggedControlPointManager.MoveWaveHeightPointTo((BoxSide) ptControl.SubType, x, y);
                    break;
                case ControlPointType.IrregularHeight:
                    _jaggedControlPointManager.MoveIrregularPointTo((BoxSide) ptControl.SubType, x, y);
                    break;
                default:
                    break;
            }

            //更新形状的数据。
            UpdateDataForShape(rect);
        }

        //移动形状控制点到制定的位置。
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            bool needupdateData = false;
            //先执行基类的。
            base.MoveCustomControlPointTo(ptControl, x, y);
            //再执行自己的。
            switch (ptControl.Type)
            {
                case ControlPointType.WaveHeight:
                    // Any wavy move, or an irregular move that MovePointTo accepts, triggers the
                    // modify request.
                    needupdateData = _jaggedControlPointManager.MoveWaveHeightPointTo((BoxSide)ptControl.SubType, x, y);
                    break;
                case ControlPointType.IrregularHeight:
                    needupdateData = _jaggedControlPointManager.MoveIrregularPointTo((BoxSide)ptControl.SubType, x, y);
                    break;
                default:
                    break;
            }

            //更新形状数据。
            if (needupdateData)
            {
                AskToUpdateDataForCurrentShape();
            }
        }

        //更新曲折线控制点。
        private void UpdateJaggedLineControlPoints()
        {
            // For non-jagged shapes the control points stay as the base class set them.
            var rect = _shape as ShapeJaggedRectangle;
            if (null == rect)
            {
                return;
            }

            //更新控制点管理器，这样管理器就保存了控制点。
            _jaggedControlPointManager.UpdateControlPoints(_imageSpaceConverter, rect.BodyBox, rect.JaggedRectData);
            //删除旧的控制点。
            _controlPointManager.RemoveControlPointByType(ControlPointType.WaveHeight);
            _controlPointManager.RemoveControlPointByType(ControlPointType.IrregularHeight);
            //添加新的控制点。
            foreach (var ctrl in _jaggedControlPointManager.GetControlPoints())
            {
                _controlPointManager.AddControlPoint(ctrl);
            }
        }

        //每次点控制点更新时，调用这个方法，用管理器的数据更新形状。
        private void UpdateDataForShape(ShapeJaggedRectangle shape)
        {
            //更新数据，让图形随时更新自己。
            if (null != shape)
            {
                // A fresh data object is filled from all four sides, applied, and then
                // UpdateResource runs on the shape.
                JaggedRectData data = new JaggedRectData();
                _jaggedControlPointManager.GetData(data);
                shape.SetData(data);
                shape.UpdateResource();
            }
        }

        //询问是否更新形状数据。
        private void AskToUpdateDataForCurrentShape()
        {
            //获取编辑数据。
            JaggedRectData data = new JaggedRectData();
            _jaggedControlPointManager.GetData(data);
            // The edited data is tagged as JaggedRectData and handed to the notifier; _shape is
            // not changed here.
            ShapeDataItem item = new ShapeDataItem(ShapePropertyType.JaggedRectData, data);
            _editNotifier.FireEvent_AskToModifyShape(_shape, item);
        }
    }
}
