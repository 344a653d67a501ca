using System;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Turns arrow-key edits into move requests. It never moves a shape itself; every move goes out
    /// through the edit notifier as an image-space offset.
    /// </summary>
    class ShapeMover
    {
        #region Constructor
        public ShapeMover(IShapeEditNotifier editNotifer, IPicBox picBox,
                          IPositioningController gridGuideController)
        {
            _editNotifier = editNotifer;
            _picBox = picBox;
            _gridGuideController = gridGuideController;
        }
        #endregion Constructor

        #region Move Single Shape
        /// <summary>
        /// A smooth move shifts the shape by one view pixel converted to image space. Otherwise the
        /// top edge steps up to the next grid line.
        /// </summary>
        public void MoveShapeUp(IShape shape, bool bSmooth)
        {

            if (shape == null)
            {
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = -_picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                // Grid moves snap an edge of the body box, not its center. This keeps the moved
                // edge on a grid line.
                float oldtop = shape.BodyBox.Top;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newtop = oldtop;
                _gridGuideController.GetSuggestedVerticalPosition(ref newtop);
                // If snapping lands on or below the current top, the edge is already on a line or
                // would not go up. The code then steps one grid spacing up and snaps again. For
                // example, with spacing 10 and top 20, the snap gives 20, the second try gives 10,
                // and dist is -10.
                if (newtop >= oldtop)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newtop -= _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedVerticalPosition(ref newtop);
                }

                // Image y grows downward, so a negative distance moves the shape up.
                dist = newtop - oldtop;
            }

            _editNotifier.FireEvent_AskToMoveShape(shape, 0, dist);

        }
        /// <summary>
        /// Mirror of MoveShapeUp, using the bottom edge and a positive distance.
        /// </summary>
        public void MoveShapeDown(IShape shape, bool bSmooth)
        {

            if (shape == null)
            {
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                float oldBottom = shape.BodyBox.Bottom;
              
                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newBottom = oldBottom;
                _gridGuideController.GetSuggestedVerticalPosition(ref newBottom);
                // A snap that does not move the bottom down forces one more grid step. For
                // example, with spacing 10 and bottom 37, the snap may give 40, so dist is 3. With
                // bottom 40, the result is 50.
                if (newBottom <= oldBottom)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newBottom += _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedVerticalPosition(ref newBottom);
                }

                dist = newBottom - oldBottom;
            }

            _editNotifier.FireEvent_AskToMoveShape(shape, 0, dist);

        }
        /// <summary>
        /// Mirror of MoveShapeUp on the x axis, using the left edge.
        /// </summary>
        public void MoveShapeLeft(IShape shape, bool bSmooth)
        {

            if (shape == null)
            {
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = -_picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                float oldLeft = shape.BodyBox.Left;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newLeft = oldLeft;
                _gridGuideController.GetSuggestedHorizontalPosition(ref newLeft);
                // Only a strictly smaller left edge is accepted from the first snap. Otherwise one
                // grid spacing is taken off and the value is snapped again.
                if (newLeft >= oldLeft)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newLeft -= _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedHorizontalPosition(ref newLeft);
                }

                dist = newLeft - oldLeft;
            }

            _editNotifier.FireEvent_AskToMoveShape(shape, dist, 0);
        }
        /// <summary>
        /// Mirror of MoveShapeDown on the x axis, using the right edge.
        /// </summary>
        public void MoveShapeRight(IShape shape, bool bSmooth)
        {

            if (shape == null)
            {
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                float oldright = shape.BodyBox.Right;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newright = oldright;
                _gridGuideController.GetSuggestedHorizontalPosition(ref newright);
                // Only a strictly larger right edge is accepted from the first snap. Otherwise one
                // grid spacing is added and the value is snapped again.
                if (newright <= oldright)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newright += _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedHorizontalPosition(ref newright);
                }

                dist = newright - oldright;
            }

            _editNotifier.FireEvent_AskToMoveShape(shape, dist, 0);

        }
        #endregion Move Single Shape

        #region Move Group of Shapes
        /// <summary>
        /// A null or empty collection does nothing. A single shape goes to the single-shape
        /// overload, so it snaps by its own box. Two or more shapes snap by their combined body box
        /// and share one offset, so they keep their layout.
        /// </summary>
        public void MoveShapeUp(ShapesCollection shapes, bool bSmooth)
        {

            if (shapes == null || shapes.Count==0)
            {
                return;
            }
            else if (shapes.Count == 1)
            {
                MoveShapeUp(shapes[0], bSmooth);
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                // Negating before or after the view-to-image conversion gives the same one-pixel
                // upward step as the single-shape path.
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(-1);
            }
            else
            {
                // the following procedure is for the case that the first selected shape
                // is not aligned to grid.
                float oldTop = shapes.CalcBodyBox().Top;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newTop = oldTop;
                _gridGuideController.GetSuggestedVerticalPosition(ref newTop);
                if (newTop >= oldTop)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newTop -= _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedVerticalPosition(ref newTop);
                }
                dist = newTop - oldTop;
            }

            // All shapes are sent in one request with the same vertical offset.
            _editNotifier.FireEvent_AskToMoveShapes(shapes, 0, dist);

        }
        /// <summary>
        /// Group version of MoveShapeDown. It snaps the bottom of the combined body box.
        /// </summary>
        public void MoveShapeDown(ShapesCollection shapes, bool bSmooth)
        {

            if (shapes == null || shapes.Count == 0)
            {
                return;
            }
            else if (shapes.Count == 1)
            {
                MoveShapeDown(shapes[0], bSmooth);
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                // the following procedure is for the case that the first selected shape
                // is not aligned to grid.
                float oldBottom = shapes.CalcBodyBox().Bottom;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newBottom = oldBottom;
                _gridGuideController.GetSuggestedVerticalPosition(ref newBottom);
                if (newBottom <= oldBottom)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newBottom += _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedVerticalPosition(ref newBottom);
                }

                dist = newBottom - oldBottom;
            }

            _editNotifier.FireEvent_AskToMoveShapes(shapes, 0, dist);
        }
        /// <summary>
        /// Group version of MoveShapeLeft. It snaps the left of the combined body box.
        /// </summary>
        public void MoveShapeLeft(ShapesCollection shapes, bool bSmooth)
        {

            if (shapes == null || shapes.Count == 0)
            {
                return;
            }
            else if (shapes.Count == 1)
            {
                MoveShapeLeft(shapes[0], bSmooth);
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(-1);
            }
            else
            {
                // the following procedure is for the case that the first selected shape
                // is not aligned to grid.
                float oldLeft = shapes.CalcBodyBox().Left;

                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newLeft = oldLeft;
                _gridGuideController.GetSuggestedHorizontalPosition(ref newLeft);
                if (newLeft >= oldLeft)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newLeft -= _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedHorizontalPosition(ref newLeft);
                }

                dist = newLeft - oldLeft;
            }
            
            _editNotifier.FireEvent_AskToMoveShapes(shapes, dist, 0);

        }
        /// <summary>
        /// Group version of MoveShapeRight. It snaps the right of the combined body box.
        /// </summary>
        public void MoveShapeRight(ShapesCollection shapes, bool bSmooth)
        {

            if (shapes == null || shapes.Count == 0)
            {
                return;
            }
            else if (shapes.Count == 1)
            {
                MoveShapeRight(shapes[0], bSmooth);
                return;
            }

            double dist = 0;
            if (bSmooth)
            {
                dist = _picBox.ImageSpaceConverter.DistanceViewToImage(1);
            }
            else
            {
                // the following procedure is for the case that the first selected shape
                // is not aligned to grid.
                float oldright = shapes.CalcBodyBox().Right;
               
                // if the shape is put at the position, if the center of the shape is aligned to 
                // the grid, then this is the suggested position
                float newright = oldright;
                _gridGuideController.GetSuggestedHorizontalPosition(ref newright);
                if (newright <= oldright)
                {
                    // otherwise moves by one grid, then get the suggested position
                    newright += _gridGuideController.GridSpacing;
                    _gridGuideController.GetSuggestedHorizontalPosition(ref newright);
                }

                dist = newright - oldright;
            }
            
            _editNotifier.FireEvent_AskToMoveShapes(shapes, dist, 0);

        }
        #endregion Move Group of Shapes

        #region Private Var
        private IShapeEditNotifier _editNotifier;
        private IPositioningController _gridGuideController;
        private IPicBox _picBox;
        #endregion Private Var
    }
}
