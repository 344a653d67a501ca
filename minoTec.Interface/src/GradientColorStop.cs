/*
 * Pairs a color with a position along a gradient, which the setter keeps between 0 and 100.
 * CompareGradientStop orders stops by position and is what GradientSettings.SortGradientStops
 * sorts with.
 */
namespace minoTec.Interface
{
    public class GradientColorStop
    {
        SimpleColor _cr;
        double _position;

        #region Properties

        public SimpleColor Color
        {
            get { return _cr; }
            set { _cr = value; }
        }

        public double Position
        {
            get { return _position; }
            set {
                _position = value;
                // Out-of-range values are pinned to the nearer bound, so -10 becomes 0 and 150
                // becomes 100.
                if (_position < 0.0) _position = 0.0;
                if (_position > 100.0) _position = 100.0;
            }
        }

        #endregion

        #region Constructors

        public GradientColorStop()
        {
            _cr = new SimpleColor();
            _position = 0.0;
        }

        #endregion

        public void CopyFrom(GradientColorStop data)
        {
            if (data != null)
            {
                _cr.CopyFrom(data.Color);
                // The field is assigned directly. The source's position already passed its own
                // setter, so it is in range.
                _position = data.Position;
            }
        }

        /// <summary>
        /// Compare two gradient color stop objects by position.
        /// </summary>
        /// <param name="obj0"></param>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static int CompareGradientStop(GradientColorStop obj0, GradientColorStop obj1)
        {
            // Null sorts before any stop, and two nulls compare equal.
            if (obj0 == null)
            {
                if (obj1 == null)
                {
                    return 0;
                }
                return -1;
            }

            if (obj1 == null)
            {
                return 1;
            }

            if (obj0.Position < obj1.Position)
            {
                return -1;
            }
            else if (obj0.Position == obj1.Position)
            {
                // Stops at the same position compare equal, and List.Sort is not stable, so their
                // order after sorting is not fixed.
                return 0;
            }
            return 1;
        }
    }
}
