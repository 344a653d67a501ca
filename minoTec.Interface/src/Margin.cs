using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a set of margin values.
    /// </summary>
    public class Margin : ICloneable
    {
        /// <summary>
        /// No range checks are made, so negative margins are stored as given.
        /// </summary>
        private float _left;
        private float _top;
        private float _right;
        private float _bottom;

        /// <summary>
        /// Gets or sets the value of the left margin.
        /// </summary>
        public float Left
        {
            get { return _left; }
            set { _left = value; }
        }

        /// <summary>
        /// Gets or sets the value of the top margin.
        /// </summary>
        public float Top
        {
            get { return _top; }
            set { _top = value; }
        }

        /// <summary>
        /// Gets or sets the value of the right margin.
        /// </summary>
        public float Right
        {
            get { return _right; }
            set { _right = value; }
        }

        /// <summary>
        /// Gets or sets the value of the bottom margin.
        /// </summary>
        public float Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="Margin"/>.
        /// </summary>
        public Margin() { }
        /// <summary>
        /// Initializes a new instance of <see cref="Margin"/> with the given value for all margins.
        /// </summary>
        public Margin(float value)
        {
            _left = value;
            _top = value;
            _right = value;
            _bottom = value;
        }
        /// <summary>
        /// Initializes a new instance of <see cref="Margin"/> with specified values for margins.
        /// </summary>
        public Margin(float left, float top, float right, float bottom)
        {
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
        }

        /// <summary>
        /// Copies the value from the given margin.
        /// </summary>
        public void CopyFrom(Margin margin)
        {
            if (margin != null)
            {
                _left = margin.Left;
                _top = margin.Top;
                _right = margin.Right;
                _bottom = margin.Bottom;
            }
        }

        /// <summary>
        /// Sets all margins to a specified value.
        /// </summary>
        /// <param name="value"></param>
        public void Set(float value)
        {
            _left = value;
            _top = value;
            _right = value;
            _bottom = value;
        }

        /// <summary>
        /// Sets values for margins.
        /// </summary>
        public void Set(float left, float top, float right, float bottom)
        {
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
        }

        /// <summary>
        /// Resets values of margins.
        /// </summary>
        public void Reset()
        {
            _left = 0;
            _top = 0;
            _right = 0;
            _bottom = 0;
        }

        /// <summary>
        /// A shallow copy is enough because all fields are float values.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
