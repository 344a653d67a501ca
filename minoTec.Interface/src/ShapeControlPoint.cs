/*
 * Pairs a shape with one of its control points so that both can be passed around as one value.
 * Both references are stored as given, with no checks.
 */
namespace minoTec.Interface
{
    public class ShapeControlPoint
    {
        private IShape _shape;
        private ControlPoint _ctrlPoint;
        #region properties
        public IShape Shape
        {
            get
            {
                return _shape;
            }
            set
            {
                _shape = value;
            }
        }

        public ControlPoint ControlPoint
        {
            get
            {
                return _ctrlPoint;
            }
            set
            {
                _ctrlPoint = value;
            }
        }
        #endregion

        public ShapeControlPoint() { }
        /// <summary>
        /// Keeps both references as given, so the shape and control point are shared with the
        /// caller, not copied. Either one may be null.
        /// </summary>
        public ShapeControlPoint(IShape shape, ControlPoint ctrlPoint)
        {
            _shape = shape;
            _ctrlPoint = ctrlPoint;
        }
    }
}
