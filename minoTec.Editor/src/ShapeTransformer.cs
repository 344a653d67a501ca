/*
 * Draws a transformed preview of each selected shape by drawing a clone. Preview and
 * FinishTransforming copy the spatial data into the transformer's own ShapeSpatialData, and
 * Cancel, Clear and FinishTransforming clear the preview flag. Draw clones every selected shape,
 * applies the stored data to the clone and draws it through the image-space converter.
 */
using System.Drawing;
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Render;


namespace minoTec.Editor
{
    /// <summary>
    /// 变换形状预览类
    /// </summary>
    internal class ShapeTransformer
    {
        private IImageSpaceConverter _imageSpaceConverter;
        private SelectedShapes _selectedShapes;
        private bool _inPreview;

        /// <summary>
        /// Own copy of the last spatial data. A null argument to Preview or FinishTransforming
        /// leaves the previous data in place.
        /// </summary>
        private ShapeSpatialData _data;

        /// <summary>
        /// 是否处于预览状态
        /// </summary>
        public bool InPreview
        {
            get { return _inPreview; }
        }

        // 构造函数
        public ShapeTransformer(IImageSpaceConverter imageSpaceConverter, SelectedShapes selectedShapes)
        {
            _imageSpaceConverter = imageSpaceConverter;
            _selectedShapes = selectedShapes;

            _data = new ShapeSpatialData();
        }

        /// <summary>
        /// 预览图片形状
        /// </summary>
        /// <param name="data"></param>
        public void Preview(ShapeSpatialData data)
        {
            // A null argument is ignored, so both the data and the preview flag stay unchanged.
            if (data != null)
            {
                _data.CopyFrom(data);

                _inPreview = true;
            }
        }

        /// <summary>
        /// 结束预览图片形状
        /// </summary>
        public void Cancel()
        {
            _inPreview = false;
        }

        /// <summary>
        /// 完成图片形状的变换
        /// </summary>
        /// <param name="data"></param>
        public void FinishTransforming(ShapeSpatialData data)
        {
            if (data != null)
            {
                _data.CopyFrom(data);
            }

            _inPreview = false;
        }

        /// <summary>
        /// 绘制形状
        /// </summary>
        /// <param name="g"></param>
        public void Draw(Graphics g)
        {
            // Draw does not read _inPreview; it draws whenever it is called, and returns at once
            // when the graphics or the selection list is null.
            List<IShape> shapes = _selectedShapes.SelecedShapes;
            if (g == null || shapes == null)
                return;

            foreach (IShape shape in shapes)
            {
                PreviewShape(g, shape);
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            _inPreview = false;
        }

        /// <summary>
        /// 预览图片形状
        /// </summary>
        /// <param name="g"></param>
        /// <param name="shape"></param>
        private void PreviewShape(Graphics g, IShape shape)
        {
            if (shape == null)
            {
                return;
            }

            // The using block disposes the clone after it is drawn, and a null clone is skipped.
            using (IShape shapeCloned = shape.CloneWithoutEffectResources())
            {
                if (shapeCloned != null)
                {
                    // 图片形状最复杂，不能简单的通过CopyFrom赋值，需要使用函数拷贝
                    shapeCloned.PicBox = shape.PicBox;
                    // 调整图片显示范围
                    ShapeHelper.TransformShape(shapeCloned, _data);

                    shapeCloned.Draw(g, _imageSpaceConverter);
                }
            }
        }
    }
}
