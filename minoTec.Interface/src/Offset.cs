using System.Linq;

namespace minoTec.Interface
{
    /// <summary>
    /// A mutable X/Y displacement. CopyFrom with null leaves the values unchanged.
    /// </summary>
    public class Offset
    {
        private double _x;
        private double _y;

        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }

        /// <summary> copy from input data </summary>
        /// <param name="obj"> source data for copying </param>
        public void CopyFrom(Offset obj)
        {
            if (obj != null)
            {
                _x = obj.X;
                _y = obj.Y;
            }
        }

        public void Reset()
        {
            _x = 0;
            _y = 0;
        }
    }
}
