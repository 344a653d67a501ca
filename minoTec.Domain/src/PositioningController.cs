/*
 * Combines a grid-line controller and a guide-line controller built on the same IPicBox, passing
 * their settings through as properties. Snapping gives guides priority: when guides are visible
 * they are tried first, and the grid is tried only if they find nothing and the grid is visible.
 * Horizontal-only and vertical-only suggestions go straight to the grid. Hit tests work only while
 * guides are visible, and Clear resets only the grid.
 */
namespace minoTec.Domain
{
    using System.Drawing;
    using minoTec.Interface;

    internal class PositioningController : IPositioningController
    {
        #region Data Fields ##############################################################

        private GridLineController _gridController; // Will be set by ctor.
        private GuideLineController _guideController; // Will be set by ctor.
        #endregion

        /// <summary>
        /// Read-only here; the spacing is owned by the grid controller.
        /// </summary>
        public int GridSpacing
        {
            get { return _gridController.Spacing; }
        }

        public double HorizontalGuideLinePosition
        {
            get
            {
                return _guideController.HorizontalLinePosition;
            }
            set
            {
                _guideController.HorizontalLinePosition = value;
            }
        }

        public double VerticalGuideLinePosition
        {
            get
            {
                return _guideController.VerticalLinePosition;
            }
            set
            {
                _guideController.VerticalLinePosition = value;
            }
        }

        /// <summary>
        /// Guide boundary box in image coordinates, passed to and from the guide controller
        /// unchanged.
        /// </summary>
        public RectangleF Boundary
        {
            get
            {
                return _guideController.BoundaryBoxInImageCoord;
            }
            set
            {
                _guideController.BoundaryBoxInImageCoord = value;
            }
        }
        
        public bool GridVisible
        {
            get { return _gridController.Visible; }
            set { _gridController.Visible = value; }
        }

        public bool GuideLineVisible
        {
            get { return _guideController.Visible; }
            set { _guideController.Visible = value; }
        }

        #region Public Methods ################################################################

        public PositioningController(IPicBox picBox)
        {
            _gridController = new GridLineController(picBox);
            _guideController = new GuideLineController(picBox);
        }

        /// <summary>
        /// The grid is drawn before the guides, so guide lines paint over grid lines. Hidden
        /// controllers are not drawn.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (_gridController.Visible)
            {
                _gridController.Draw(g);
            }
            if (_guideController.Visible)
            {
                _guideController.Draw(g);
            }
        }

        /// <summary>
        /// Coordinates are adjusted in place. If the guide controller reports no match, the grid
        /// may still snap them. With both hidden, they come back unchanged.
        /// </summary>
        public void GetSuggestedPosition(IShape shape, ref float xImage, ref float yImage)
        {
            bool	findGuidePosition = false;
            if (_guideController.Visible)
            {
                findGuidePosition = _guideController.GetSuggestedPosition(shape, ref xImage, ref yImage);
            }
            if (!findGuidePosition && _gridController.Visible)
            {
                _gridController.GetSuggestedPosition(shape, ref xImage, ref yImage);
            }
        }

        /// <summary>
        /// Calls the grid controller without a visibility check at this level.
        /// </summary>
        public void GetSuggestedHorizontalPosition(ref float xImage)
        {
            _gridController.GetSuggestedHorizontalPosition(ref xImage);
        }

        public void GetSuggestedVerticalPosition(ref float yImage)
        {
            _gridController.GetSuggestedVerticalPosition(ref yImage);
        }

        /// <summary>
        /// Same priority as GetSuggestedPosition, applied to a move delta instead of an absolute
        /// position.
        /// </summary>
        public void GetSuggestedDeltaToMoveShape(
            IShape shape, 
            ref float xDelta, 
            ref float yDelta)
        {
            bool	findGuidePosition = false;
            if (_guideController.Visible)
            {
                findGuidePosition = _guideController.GetSuggestedDeltaToMoveShape(
                    shape,
                    ref xDelta,
                    ref yDelta);
            }
            if (!findGuidePosition && _gridController.Visible)
            {
                _gridController.GetSuggestedDeltaToMoveShape(
                    shape, 
                    ref xDelta, 
                    ref yDelta);
            }
        }

        /// <summary>
        /// The out value is set to Unknown before the visibility check, so it is defined on every
        /// path. The method returns true only when a guide line is hit.
        /// </summary>
        public bool HitTestGuideLines(
            float xImage, 
            float yImage, 
            out LineOrientation lineOrientation)
        {
            lineOrientation = LineOrientation.Unknown;
            if (!_guideController.Visible)
            {
                return false;
            }

            lineOrientation = _guideController.HitTestGuideLine(xImage, yImage);
            return lineOrientation != LineOrientation.Unknown;
        }

        /// <summary>
        /// Same pattern as HitTestGuideLines: the direction starts as None and true means the point
        /// hit the boundary box.
        /// </summary>
        public bool HitTestBoundary(
            float xImage, 
            float yImage, 
            out EightWayDirection direction)
        {
            direction = EightWayDirection.None;
            if (!_guideController.Visible)
            {
                return false;
            }

            direction = _guideController.HitTestBoundary(xImage, yImage);
            return direction != EightWayDirection.None;
        }

        /// <summary>
        /// Guide line positions and the boundary box are not changed by this call.
        /// </summary>
        public void Clear()
        {
            _gridController.Reset();
        }
        #endregion
    }
}
