/*
 * Creates an elbow line by reusing the rectangle-drag logic of RectangleCreator. The dragged
 * rectangle's corners become the line's two end points, and the elbow direction is fixed when the
 * shape is first created.
 */
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;


namespace minoTec.Editor
{
    // class ElbowLineCreator
    internal class ElbowLineCreator : RectangleCreator
    {
        #region Member Variable

        /// <summary>
        /// Horizontal unless a type is passed to the constructor.
        /// </summary>
        private ElbowLineType _elbowType = ElbowLineType.Horizontal;

        #endregion Member Variable

        #region Constructor

        public ElbowLineCreator()
            : base()
        {
        }

        /// <summary>
        /// The parameterless base constructor still runs before this body.
        /// </summary>
        public ElbowLineCreator(ElbowLineType elbowType)
        {
            _elbowType = elbowType;
        }

        #endregion Constructor

        #region Override RectangleCreator

        /// <summary>
        /// The shape is created only once. Its elbow type is set before the default settings are
        /// applied.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeElbowLine();
                ((ShapeElbowLine)_shape).ElbowLineData.ElbowType = _elbowType;

                SetDefaultSettingsForShape();
            }
        }

        protected override void UpdateShapeData()
        {
            ShapeElbowLine shape = _shape as ShapeElbowLine;
            ElbowLineData shapeData = new ElbowLineData();
            // Starting from a copy of the current data keeps the elbow type and any other fields.
            // Only the two end points are replaced, from the left/top and right/bottom drag edges.
            shapeData.CopyFrom(shape.ElbowLineData);

            shapeData.Point1 = new PointF(_left, _top);
            shapeData.Point2 = new PointF(_right, _bottom);
            shape.UpdateShapeData(shapeData);
        }

        #endregion Override RectangleCreator

    }  // the end of class ElbowLineCreator
}
