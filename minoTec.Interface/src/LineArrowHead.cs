using System;

namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing data of an arrow head which is used by line
    /// </summary>
    public class LineArrowHead : IStyleData, ICloneable
    {
        /// <summary>
        /// The maximum arrow size
        /// </summary>
        public const double MaxArrowSize = 1e+07;
        /// <summary>
        /// The minimum alignment
        /// </summary>
        public const double MinAlignment = -100;
        /// <summary>
        /// The maximum alignment
        /// </summary>
        public const double MaxAlignment = 100;
        /// <summary>
        /// The minimum end point offset
        /// </summary>
        public const int MinEndPointOffset = 0;
        /// <summary>
        /// The maximum end point offset
        /// </summary>
        public const int MaxEndPointOffset = 100;
        /// <summary>
        /// The minimum increase rate
        /// </summary>
        public const double MinIncreaseRate = 0;
        /// <summary>
        /// The maximum increase rate
        /// </summary>
        public const double MaxIncreaseRate = 200;
        /// <summary>
        /// The default increase rate
        /// </summary>
        public const double DefaultIncreaseRate = 20;

        /// <summary>
        /// A flag to indicates if arrow head is rotated with line
        /// </summary>
        private bool _rotateWithLine = true;
        /// <summary>
        /// A flag to indicates if arrow head is filled with line color
        /// </summary>
        private bool _filledWithLineColor = true;
        /// <summary>
        /// A flag to indicates if arrow head is increased with line thickness
        /// </summary>
        private bool _increasedWithLineThickness = true;
        /// <summary>
        /// The increase rate
        /// </summary>
        private double _increaseRate = DefaultIncreaseRate;
        /// <summary>
        /// A flag to indicates if arrow head has the same color outline as line
        /// </summary>
        private bool _outlineSameColorAsLine = true;

        /// <summary>
        /// The arrow head shape object
        /// </summary>
        private IShape _shape;
        /// <summary>
        /// The horizontal alignment
        /// </summary>
        private double _xAlignment;
        /// <summary>
        /// the vertical alignment
        /// </summary>
        private double _yAlignment;
        /// <summary>
        /// The end point offset relative to absolute end point of line
        /// </summary>
        private int _endpointOffset;

        /// <summary>
        /// Gets/sets a flag to indicates if arrow head is rotated with line
        /// </summary>
        public bool RotateWithLine
        {
            get { return _rotateWithLine; }
            set { _rotateWithLine = value; }
        }

        /// <summary>
        /// Gets/sets a flag to indicates if arrow head is filled with line color
        /// </summary>
        public bool FilledWithLineColor
        {
            get { return _filledWithLineColor; }
            set { _filledWithLineColor = value; }
        }

        /// <summary>
        /// Gets/sets a flag to indicates if arrow head is increased with line thickness
        /// </summary>
        public bool IncreasedWithLineThickness
        {
            get { return _increasedWithLineThickness; }
            set { _increasedWithLineThickness = value; }
        }

        /// <summary>
        /// Gets/sets the increase rate
        /// </summary>
        public double IncreaseRate
        {
            get { return _increaseRate; }
            set
            {
                _increaseRate = value;
                // The rate is clamped in place to the range 0 to 200, so 250 becomes 200.
                UtilValueRange.ClampDouble(ref _increaseRate, MinIncreaseRate, MaxIncreaseRate);
            }
        }

        /// <summary>
        /// Gets/sets a flag to indicates if arrow head has the same color outline as line
        /// </summary>
        public bool OutlineSameColorAsLine
        {
            get { return _outlineSameColorAsLine; }
            set { _outlineSameColorAsLine = value; }
        }

        /// <summary>
        /// Gets/sets the horizontal alignment
        /// </summary>
        public double XCenterOffset
        {
            get { return _xAlignment; }
            set
            {
                _xAlignment = value;
                // The alignment is clamped to the range -100 to 100; the vertical offset follows
                // the same rule.
                UtilValueRange.ClampDouble(ref _xAlignment, MinAlignment, MaxAlignment);
            }
        }

        /// <summary>
        /// Gets/sets the vertical alignment
        /// </summary>
        public double YCenterOffset
        {
            get { return _yAlignment; }
            set
            {
                _yAlignment = value;
                UtilValueRange.ClampDouble(ref _yAlignment, MinAlignment, MaxAlignment);
            }
        }

        public int EndPointOffset
        {
            get { return _endpointOffset; }
            set
            {
                _endpointOffset = value;
                // The offset is clamped to the range 0 to 100, so -5 becomes 0.
                UtilValueRange.ClampInt(ref _endpointOffset, MinEndPointOffset, MaxEndPointOffset);
            }
        }

        /// <summary>
        /// Gets the arrow head shape
        /// </summary>
        public IShape ArrowShape
        {
            get { return _shape; }
        }
        
        /// <summary>
        /// Gets the flag which indicates if the object contains arrow shape data
        /// </summary>
        public bool HasData
        {
            get { return (_shape != null); }
        }

        /// <summary>
        /// Builts the arrow head shape with the given shape object
        /// </summary>
        /// <param name="shape">The shape object</param>
        public void AssignShape(IShape shape)
        {
            // The shape is stored as a clone, so later changes to the caller's shape do not affect
            // this arrow head.
            _shape = (shape == null) ? null : (shape.Clone() as IShape);
            if (_shape != null)
            {
                // ReleaseResources is called on the clone straight after it is made.
                _shape.ReleaseResources();
            }
        }

        /// <summary>
        /// Copies from another object
        /// </summary>
        /// <param name="data">The object to copy from</param>
        public void CopyFrom(IStyleData data)
        {
            LineArrowHead obj = data as LineArrowHead;
            // Null, or style data of another type, leaves this object unchanged.
            if (obj != null)
            {
                RotateWithLine = obj.RotateWithLine;
                FilledWithLineColor = obj.FilledWithLineColor;
                IncreasedWithLineThickness = obj.IncreasedWithLineThickness;
                IncreaseRate = obj.IncreaseRate;
                OutlineSameColorAsLine = obj.OutlineSameColorAsLine;
                XCenterOffset = obj.XCenterOffset;
                YCenterOffset = obj.YCenterOffset;
                EndPointOffset = obj.EndPointOffset;
                // The shape is cloned again here, so the two arrow heads never share a shape
                // object.
                AssignShape(obj.ArrowShape);
            }
        }

        /// <summary>
        /// Resets the data to default
        /// </summary>
        public void Reset()
        {
            _rotateWithLine = true;
            _filledWithLineColor = true;
            _increasedWithLineThickness = true;
            _increaseRate = DefaultIncreaseRate;
            _outlineSameColorAsLine = true;
            _xAlignment = 0;
            _yAlignment = 0;
            _endpointOffset = 0;
            // Reset disposes the shape it owns, while AssignShape only replaces the reference to
            // the old one.
            if (_shape != null)
            {
                _shape.Dispose();
                _shape = null;
            }
        }

        /// <summary>
        /// Create a same copy
        /// </summary>
        /// <returns>The new copy</returns>
        public Object Clone()
        {
            // Clone copies the shape as well as the settings, because CopyFrom goes through
            // AssignShape.
            LineArrowHead result = new LineArrowHead();
            result.CopyFrom(this);
            return result;
        }
    }
}
