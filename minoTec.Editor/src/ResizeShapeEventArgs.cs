/*
 * Carries the shapes being resized and the resize data for each shape; _shapes comes from the base
 * ShapeEventArgs. Either add shapes one at a time or replace both collections at once.
 */
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Editor
{
    public class ResizeShapeEventArgs : ShapeEventArgs
    {
        public Dictionary<IShape, BoxResizeData> BodyBoxes
        {
            get { return _vBoxes; }
            set { _vBoxes = value; }
        }

        /// <summary>Set all kind of data for Move action
        /// </summary>
        public void SetData(IShape shape, int storeOrder, BoxResizeData data)
        {
            // Both collections are created on first use, so repeated calls add to the same event.
            if (null == _shapes)
            {
                _shapes = new ShapesCollection();
            }

            _shapes.SetData(shape, storeOrder);

            if (null == _vBoxes)
            {
                _vBoxes = new Dictionary<IShape, BoxResizeData>();
            }

            // Dictionary.Add throws if the same shape is added twice to one event.
            _vBoxes.Add(shape, data);
        }

        /// <summary>Set all kind of data for Move action.
        /// </summary>
        public void SetData(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxes)
        {
            // Replaces both collections by reference; nothing from earlier single-shape calls is
            // kept.
            _shapes = shapes;
            _vBoxes = vBoxes;
        }

        private Dictionary<IShape, BoxResizeData> _vBoxes;
    }
}
