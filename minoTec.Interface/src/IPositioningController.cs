using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// this class supports ruler guides (aka ruler markers, guide lines, etc. )
    /// and alignment to grid and shapes such as other shapes, horizontal/vertical
    /// projection lines of the moving shape bounding box in x/y directions
    /// </summary>
    public interface IPositioningController
    {
        /// <summary>
        /// Spacing between grid lines used when snapping positions to the grid.
        /// </summary>
        int GridSpacing { get; }

        // in Image coordinates
        double HorizontalGuideLinePosition { get; set; }

        // in Image coordinates
        double VerticalGuideLinePosition { get; set; }

        // in Image coordinates
        RectangleF Boundary { get; set; }

        /// <summary>
        /// Draws guide lines and the boundary on the given graphics.
        /// </summary>
        void Draw(Graphics g);

        // takes in the original mouse position and the current shape
        // and output the new mouse position if it satisfies the restriction
        // conditions or the original mouse position
        // output in Image coordinates
        void GetSuggestedPosition(IShape shape, ref float xImage, ref float yImage);

        /// <summary>
        /// Snaps one axis only, for moves along a single direction.
        /// </summary>
        void GetSuggestedHorizontalPosition(ref float xImage);
        void GetSuggestedVerticalPosition(ref float yImage);

        /// <summary>
        /// Changes the requested move delta so the shape lands on a guide, the grid or another
        /// shape.
        /// </summary>
        void GetSuggestedDeltaToMoveShape(IShape shape, ref float xDelta, ref float yDelta);

        // Input in Image coordinates
        bool HitTestGuideLines(float xImage, float yImage,
            out LineOrientation lineOrientation);

        // input is in Image coordinates
        bool HitTestBoundary(float xImage, float yImage, out EightWayDirection direction);
    }
}
