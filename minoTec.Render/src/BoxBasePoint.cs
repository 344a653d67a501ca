/*
 * Marks a point on the edge of a box by the side it lies on and a fraction along that side, kept
 * in [0, 1]; a new point sits at the middle of the bottom side. Flip mirrors a point in place. A
 * side that the flip carries to the opposite edge is swapped, while a side that stays put keeps
 * its place but has its fraction reversed. FlipXY does both.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Base point on box, used for line label position.
    /// </summary>
    public class BoxBasePoint 
    {
        #region Properties

        /// <summary>
        /// Gets/sets the side
        /// </summary>
        public BoxSide Side
        {
            get { return _side; }
            set { _side = value; }
        }
        /// <summary>
        /// Gets/sets the position, [0.0, 1.0].
        /// </summary>
        public double Position
        {
            get { return _position; }
            set
            {
                // Out-of-range values are clamped rather than rejected: -0.2 becomes 0 and 1.3
                // becomes 1.
                _position = value;
                if (_position < 0)
                    _position = 0;
                if (_position > 1)
                    _position = 1;
            }
        }

        #endregion

        #region Members

        private BoxSide _side;
        private double _position;

        #endregion

        #region Public methods

        public BoxBasePoint()
        {
            _side = BoxSide.Bottom;
            _position = 0.5;
        }
        #endregion

        #region HelperMethods

        /// <summary>
        /// Copy data from a previous object.
        /// </summary>
        /// <param name="obj">The object that copied from.</param>
        public void CopyFrom(BoxBasePoint obj)
        {
            // A null source leaves this point unchanged.
            if (obj == null)
                return;

            // Fields are written directly; the source's Position was already clamped by its
            // setter, so it is in range.
            _side = obj.Side;
            _position = obj.Position;
        }

        /// <summary>
        /// Flips the specified box base point.
        /// </summary>
        /// <param name="data">The base point data.</param>
        /// <param name="flip">The input flip dirction.</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
        public static bool Flip(BoxBasePoint data, FlipResult flip)
        {
            if (data == null)
                return false;

            // The method returns false only for a null point or FlipResult.None; every other
            // value, including one that no case matches, reaches the final return true.
            switch (flip)
            {
                case FlipResult.None:
                    return false;

                // FlipX swaps Left and Right; on Top or Bottom the side stays and the fraction
                // reverses, e.g. 0.3 becomes 0.7.
                case FlipResult.FlipX:
                    switch (data.Side)
                    {
                        case BoxSide.Left:
                            data.Side = BoxSide.Right;
                            break;

                        case BoxSide.Right:
                            data.Side = BoxSide.Left;
                            break;

                        case BoxSide.Top:
                        case BoxSide.Bottom:
                            data.Position = 1 - data.Position;
                            break;
                    }
                    break;

                // FlipY swaps Top and Bottom; on Left or Right the side stays and the fraction
                // reverses.
                case FlipResult.FlipY:
                    switch (data.Side)
                    {
                        case BoxSide.Left:
                        case BoxSide.Right:
                            data.Position = 1 - data.Position;
                            break;

                        case BoxSide.Top:
                            data.Side = BoxSide.Bottom;
                            break;

                        case BoxSide.Bottom:
                            data.Side = BoxSide.Top;
                            break;
                    }
                    break;

                case FlipResult.FlipXY:
                    switch (data.Side)
                    {
                        case BoxSide.Left:
                            data.Side = BoxSide.Right;
                            break;

                        case BoxSide.Right:
                            data.Side = BoxSide.Left;
                            break;

                        case BoxSide.Top:
                            data.Side = BoxSide.Bottom;
                            break;

                        case BoxSide.Bottom:
                            data.Side = BoxSide.Top;
                            break;
                    }
                    // FlipXY reverses the fraction whatever the side, so 0.25 on Left becomes 0.75
                    // on Right.
                    data.Position = 1 - data.Position;
                    break;
            }

            return true;
        }

        #endregion
    }
}
