/*
 * Pairs a rectangle with a FlipResult as a single value. Constructors without a flip argument use
 * FlipResult.None, and the parameterless constructor uses an empty rectangle.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Editor
{
    public class BoxResizeData
    {
        #region Public member functions

        public BoxResizeData()
        {
            Box = new RectangleF();
            Flip = FlipResult.None;
        }

        public BoxResizeData(RectangleF box)
        {
            Box = box;
            Flip = FlipResult.None;
        }

        public BoxResizeData(RectangleF box, FlipResult flip)
        {
            Box = box;
            Flip = flip;
        }

        #endregion

        #region Get/Set

        public RectangleF Box
        {
            get; set;
        }

        public FlipResult Flip
        {
            get; set;
        }

        #endregion
    }
}
