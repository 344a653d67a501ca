/*
 * Edits an existing leader line by exposing the start, mid and end points as circle control
 * points. When the line is attached to another shape, it also shows a frame of handles around that
 * shape's extents. Dragging a point recomputes direction and mid point distance so the start stays
 * on a horizontal or vertical axis through the mid point. Dragging a frame handle resizes the
 * associated shape, moving the start point and distance so the far edge stays put. Each move has
 * two forms: one writes straight into a given shape, the other writes the geometry into a
 * LeaderLineData item and asks for the change through the edit notifier.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Document;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for LeaderLineEditor.
	/// </summary>
	internal class LeaderLineEditor : ShapeEditor
	{
        public LeaderLineEditor()
		{
            // Boundary support starts off; CheckSupportBoundary turns it on when the line has an
            // associated shape.
            _supportBoundary = false;		
            _canMoveMainBody = true;	// enable moving the entire leader-line
		}

        public override void SetShape(IShape shape)
        {
            // Control points are rebuilt at once so they match the new shape before any drawing or
            // hit test.
            _shape = shape;
            UpdateControlPoints();
        }

        protected override  void DrawFrame( Graphics g )
        {
            // that the leader-line has a boundary indicates that it's pointing to a shape
            // we will draw a frame-square to indicate this shape

            RectangleF boundary = new RectangleF();
            ShapeLeaderLine shapeLeaderLine = _shape as ShapeLeaderLine;
            // Nothing is drawn for a line without an associated shape.
            if ( shapeLeaderLine != null && shapeLeaderLine.HasAssociatedShape )
            {
                boundary = shapeLeaderLine.AssociatedShapeExtents;

                // The extents are in image space and are converted to view space before drawing.
                RectangleF frameRect = CoordConverterHelper.Image2View( _imageSpaceConverter, boundary );
                _selectedShapeDrawer.DrawFrameControlPoints( g, frameRect );
            }         
        }

		public override void DrawControlPoints(Graphics g)
		{
			if ( _shape is ShapeLeaderLine )
			{
                // 1. collect circle control points
                List<PointF> ptsCircle = new List<PointF>();

                PointF ptControl;
                // Points are read back in start, mid, end order from what SetCustomControlPoints
                // registered; any point not found is skipped.
                if ( _controlPointManager.GetControlPoint( ControlPointType.StartPoint, out ptControl ) )
                    ptsCircle.Add( ptControl );
                if ( _controlPointManager.GetControlPoint( ControlPointType.MidPoint, out ptControl ) )
                    ptsCircle.Add( ptControl );
                if ( _controlPointManager.GetControlPoint( ControlPointType.EndPoint, out ptControl ) )
                    ptsCircle.Add( ptControl );

                // 2. batch processing
                ptsCircle = CoordConverterHelper.Image2View( _imageSpaceConverter, ptsCircle );

                // 3. draw circle points
                _selectedShapeDrawer.DrawCirclePoints( g, ptsCircle );
			}
		}

		protected override void SetCustomControlPoints()
		{
			ShapeLeaderLine shapeLeaderLine = _shape as ShapeLeaderLine;
			if ( shapeLeaderLine != null )
			{
				_controlPointManager.AddControlPoint( ControlPointType.StartPoint, shapeLeaderLine.StartPoint );
				_controlPointManager.AddControlPoint( ControlPointType.MidPoint, shapeLeaderLine.MidPoint );
                // EndPoint maps to PointTo, so dragging it moves the pointed-to point.
                _controlPointManager.AddControlPoint( ControlPointType.EndPoint, shapeLeaderLine.PointTo );
			}
		}

        protected override void MoveCustomControlPointTo( IShape shape, ControlPoint ptControl, float x, float y )
        {
            ShapeLeaderLine shapeLeaderLine = shape as ShapeLeaderLine;
            PointF ptNew = new PointF( x, y );

            // Direction and distance start from the current values because both helpers adjust
            // them in place.
            PointingDirection dirNew = shapeLeaderLine.Direction;
            double distanceNew = shapeLeaderLine.MidPointDistance;
            switch ( ptControl.Type )
            {
                case ControlPointType.StartPoint:
                    {
                        // Dragging the start keeps the mid point fixed. CalcStartPoint recomputes
                        // the mid from the old start and snaps the new start onto its axis.
                        CalcStartPoint( shapeLeaderLine.StartPoint, ref ptNew, shapeLeaderLine.PointTo, ref dirNew, ref distanceNew );
                        shapeLeaderLine.StartPoint = ptNew;
                        shapeLeaderLine.Direction = dirNew;
                        shapeLeaderLine.MidPointDistance = distanceNew;
                        break;
                    }
                case ControlPointType.MidPoint:
                    {
                        // Dragging the mid leaves StartPoint unchanged. Only the mouse coordinate
                        // along the current axis matters, and crossing the start flips the
                        // direction.
                        CalcMidPoint(  shapeLeaderLine.StartPoint, ptNew, shapeLeaderLine.PointTo, ref dirNew, out distanceNew );
                        shapeLeaderLine.Direction = dirNew;
                        shapeLeaderLine.MidPointDistance = distanceNew;
                        break;
                    }
                case ControlPointType.EndPoint:
                    {
                        // The pointed-to point moves freely; direction and distance are
                        // unaffected.
                        shapeLeaderLine.PointTo = ptNew;
                        break;
                    }
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            LeaderLineData bizData = null;
            // If no data item or no LeaderLineData is found, nothing changes and no modify event
            // is fired.
            ShapeDataItem dataItem = ShapeDataUpdater.GetLeaderLineData( _shape as ShapeLeaderLine );
            if (dataItem != null)
            {
                bizData = dataItem.Data as LeaderLineData;
            }

            if (bizData != null)
            {
                PointF ptNew = new PointF(x, y);

                PointingDirection dirNew = bizData.Direction;
                double distanceNew = bizData.MidPointDistance;
                switch (ptControl.Type)
                {
                    case ControlPointType.StartPoint:
                        {
                            CalcStartPoint(bizData.StartPoint, ref ptNew, bizData.PointTo, ref dirNew, ref distanceNew);
                            bizData.StartPoint = ptNew;
                            bizData.Direction = dirNew;
                            bizData.MidPointDistance = distanceNew;
                            break;
                        }
                    case ControlPointType.MidPoint:
                        {
                            CalcMidPoint(bizData.StartPoint, ptNew, bizData.PointTo, ref dirNew, out distanceNew);
                            bizData.Direction = dirNew;
                            bizData.MidPointDistance = distanceNew;
                            break;
                        }
                    case ControlPointType.EndPoint:
                        {
                            bizData.PointTo = ptNew;
                            break;
                        }
                }

                // The shape itself is not changed here; the edited data item is passed to the
                // notifier to request the modification.
                _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
            }
        }

        protected override void MoveFrameControlPointTo( IShape shape, ControlPointType type, float x, float y )
        {
            ShapeLeaderLine leaderLine = shape as ShapeLeaderLine;
            if ( leaderLine != null )
            {
                // The mouse position is first adjusted by the grid and guide controller.
                _gridGuideController.GetSuggestedPosition( shape, ref x, ref y );

                double xStartPoint = leaderLine.StartPoint.X;
                double yStartPoint = leaderLine.StartPoint.Y;
                double width = 0.0;
                double height = 0.0;
                double midPointDistance = 0;

                // The initial values above are overwritten, because CalcNewSizeForAssociatedShape
                // assigns every output from the shape.
                CalcNewSizeForAssociatedShape(leaderLine, type, x, y, out xStartPoint, out yStartPoint, out width, out height, out midPointDistance);

                leaderLine.StartPoint = new PointF( (float)xStartPoint, (float)yStartPoint );
                // The size goes through SetAssociatedShapeSize, whereas the other overload stores
                // it in the data item's AssociatedShapeSize.
                leaderLine.SetAssociatedShapeSize( width, height );
                leaderLine.MidPointDistance = midPointDistance;
            }
        }

        protected override void MoveFrameControlPointTo( ControlPointType type, float x, float y )
        {
            ShapeLeaderLine shape = _shape as ShapeLeaderLine;
            if ( shape != null )
            {
                ShapeDataItem dataItem = ShapeDataUpdater.GetLeaderLineData( shape );
                LeaderLineData data = dataItem.Data as LeaderLineData;

                _gridGuideController.GetSuggestedPosition( shape, ref x, ref y );

                double xStartPoint = shape.StartPoint.X;
                double yStartPoint = shape.StartPoint.Y;
                double width = 0.0;
                double height = 0.0;
                double dMidPointDistance = 0;

                // Geometry is computed from the shape's current values but written only to the
                // data item.
                CalcNewSizeForAssociatedShape(shape, type, x, y, out xStartPoint, out yStartPoint, out width, out height, out dMidPointDistance);

                data.AssociatedShapeSize = new SizeF( (float)width, (float)height );
                data.StartPoint = new PointF( (float)xStartPoint, (float)yStartPoint );
                data.MidPointDistance = dMidPointDistance;

                _editNotifier.FireEvent_AskToModifyShape(shape, dataItem);
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {            
            bool res = false;
            if ( _currentControlPoint == null )
                return false;

            switch ( _currentControlPoint.Type )
            {
                // The end point is normalizable; any other point counts only if UtilEditShape
                // reports it as a frame corner.
                case ControlPointType.EndPoint:
                {
                    res = true;
                    break;
                }
            }

            if( !res )
                res = UtilEditShape.IsFrameCorner( _currentControlPoint );
         
            return res;
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {            
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            if ( _currentControlPoint != null )
            {
                switch ( _currentControlPoint.Type )
                {
                    case ControlPointType.EndPoint:
                    {
                        ShapeLeaderLine shapeLeaderLine = _shape as ShapeLeaderLine;
                        if ( shapeLeaderLine != null )
                        {
                            // The end point is adjusted by RotationNormalizer about the mid point,
                            // the other end of its segment. Every other point type comes back
                            // unchanged.
                            RotationNormalizer.GetInstance().NormalizeRotation( shapeLeaderLine.MidPoint.X, shapeLeaderLine.MidPoint.Y, ref xImagePosNew, ref yImagePosNew );
                        }
                        break;
                    }
                } 
            }
        }

        // NOTE: hit-test boundary only
        public override bool IsPointOnBodyFrame( float xImage, float yImage )
        {
            // Only the associated shape's extents are hit-tested; without boundary support the
            // result is false.
            if( SupportBoundary )
                return _shapePartChooser.HitTestBodyFrame( ( _shape as ShapeLeaderLine ).AssociatedShapeExtents, xImage, yImage );

            return false;
        }

		protected override void CheckSupportBoundary()
		{            
            ShapeLeaderLine shapeLeaderLine = _shape as ShapeLeaderLine;
            // A null shape or one that is not a leader line disables boundary support.
            _supportBoundary = shapeLeaderLine == null ? false : shapeLeaderLine.HasAssociatedShape;
        }

        #region Private helper methods

        /// <summary>
        /// Measures the new mid point's distance from the start along the axis of the current
        /// direction, using one coordinate only, so the mid stays on that axis. A negative result
        /// means the mid has crossed the start; the value is made positive and the direction
        /// flipped. Example: Up with start Y 100 and mouse Y 60 gives 40 and stays Up; mouse Y 130
        /// gives -30, which becomes 30 and Down. Right and Unknown both take the default branch.
        /// </summary>
        private void CalcMidPoint(PointF ptStart, PointF ptMid, PointF ptPointTo, ref PointingDirection direction, out double midPointDistance)
        {
            switch ( direction )
            {
                case PointingDirection.Up:
                    {
                        midPointDistance = ptStart.Y - ptMid.Y;
                        if ( midPointDistance < 0 )
                        {
                            midPointDistance = 0 - midPointDistance;
                            direction = PointingDirection.Down;
                        }
                        break;
                    }
                case PointingDirection.Down:
                    {
                        midPointDistance = ptMid.Y - ptStart.Y;
                        if ( midPointDistance < 0 )
                        {
                            midPointDistance = 0 - midPointDistance;
                            direction = PointingDirection.Up;
                        }
                        break;
                    }
                case PointingDirection.Left:
                    {
                        midPointDistance = ptStart.X - ptMid.X;
                        if ( midPointDistance < 0 )
                        {
                            midPointDistance = 0 - midPointDistance;
                            direction = PointingDirection.Right;
                        }
                        break;
                    }
                default:
                    {
                        midPointDistance = ptMid.X - ptStart.X;
                        if ( midPointDistance < 0 )
                        {
                            midPointDistance = 0 - midPointDistance;
                            direction = PointingDirection.Left;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Recovers the current mid point from the original start, direction and distance. It then
        /// classifies the new start by the mid-to-start angle into the same four sectors as
        /// LeaderLineCreator.UpdateShapeData and snaps it onto the horizontal or vertical line
        /// through the mid point. The mid point therefore stays where it was while start, direction
        /// and distance change. Because the distance formulas match the creator's,
        /// CalcMidPointPosition afterwards yields the same mid point.
        /// </summary>
        private void CalcStartPoint(PointF ptStartOriginal, ref PointF ptStartNew, PointF ptPointTo,
                                        ref PointingDirection direction, ref double distance)
        {
            PointF ptMidCurr = ShapeLeaderLine.CalcMidPointPosition( ptStartOriginal, direction, distance );

            double angle = UtilGraphic.CalcLineAngleDegree( ptMidCurr, ptStartNew );
            if ( ( angle >= 0 && angle < 45 ) || angle >= 315 )
            {
                direction = PointingDirection.Left;
                ptStartNew.Y = ptMidCurr.Y;
                distance = ptStartNew.X - ptMidCurr.X;
            }
            else if ( angle >= 45 && angle < 135  )
            {
                direction = PointingDirection.Up;
                ptStartNew.X = ptMidCurr.X;
                distance = ptStartNew.Y - ptMidCurr.Y;
            }
            else if ( angle >= 135 && angle < 225 )
            {
                direction = PointingDirection.Right;
                ptStartNew.Y = ptMidCurr.Y;
                distance = ptMidCurr.X - ptStartNew.X;
            }
            else 
            {
                direction =  PointingDirection.Down;
                ptStartNew.X = ptMidCurr.X;
                distance =  ptMidCurr.Y - ptStartNew.Y;
            }
        }

        /// <summary>
        /// Resizes the associated shape for a Left line. xEnd is the mid point's x, and wholeWidth
        /// spans from it to the shape's far edge. The shape extends right from the start point, and
        /// heights are doubled because the shape is centred vertically on the start's y. Left-side
        /// corners move the start instead of widening the shape: the distance is clamped to
        /// 0..wholeWidth and width takes the rest, keeping the far edge fixed. FrameLeft and any
        /// unlisted type change values only through the final clamp.
        /// </summary>
        private void CalcAssociatedShapeBoxLeft( ControlPointType controlPointType, float xMouse, float yMouse, 
            ref double xStart, ref double yStart,
            ref double width, ref double height,    /* width and height of associated shape */
            ref double midPointDistance )
        {
            double xEnd = xStart - midPointDistance;
            double wholeWidth = midPointDistance + width;

            switch ( controlPointType )
            {
                case ControlPointType.FrameLeftTop:
                    {
                        // Example: xStart 100, distance 40 and width 60 give xEnd 60 and
                        // wholeWidth 100. Mouse x 80 yields distance 20, xStart 80 and width 80,
                        // so the right edge stays at 160.
                        midPointDistance = xMouse - xEnd;
                        UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeWidth );
                        xStart = xEnd + midPointDistance;

                        width = wholeWidth - midPointDistance;
                        height =  ( yStart - yMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameTop:
                    {
                        height = ( yStart - yMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameRightTop:
                    {
                        width = xMouse - xStart;
                        height = ( yStart - yMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameRight:
                    {
                        width = xMouse - xStart;
                        break;
                    }
                case ControlPointType.FrameRightBottom:
                    {
                        width = xMouse - xStart;
                        height = ( yMouse - yStart ) * 2;
                        break;
                    }
                case ControlPointType.FrameBottom:
                    {
                        height = ( yMouse - yStart ) * 2;
                        break;
                    }
                case ControlPointType.FrameLeftBottom:
                    {
                        midPointDistance = xMouse - xEnd;
                        UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeWidth );
                        xStart = xEnd + midPointDistance;

                        width = wholeWidth - midPointDistance;
                        height = ( yMouse - yStart ) * 2;
                        break;
                    }
            }

            // Negative results, from dragging a handle past the start point's axis, become zero.
            ConstrainSize( ref width, ref height );
        }

        /// <summary>
        /// Mirror of the Left case. xEnd lies right of the start, and the shape extends leftward
        /// from the start, so left handles set width as xStart minus mouse x. Right-side corners
        /// move the start toward xEnd, with the distance clamped to 0..wholeWidth. FrameRight has
        /// no case.
        /// </summary>
        private void CalcAssociatedShapeBoxRight( ControlPointType controlPointType, float xMouse, float yMouse,
            ref double xStart, ref double yStart,
            ref double width, ref double height,    /* width and height of associated shape */
            ref double midPointDistance )
        {
            double xEnd = xStart + midPointDistance;
            double wholeWidth = midPointDistance + width;

            switch (controlPointType)
            {
                case ControlPointType.FrameLeft:
                    {
                        width = xStart - xMouse;
                        break;
                    }
                case ControlPointType.FrameLeftTop:
                    {
                        width = xStart - xMouse;
                        height = (yStart - yMouse)*2;
                        break;
                    }
                case ControlPointType.FrameTop:
                    {
                        height = ( yStart - yMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameRightTop:
                    {
                        midPointDistance = xEnd - xMouse;
                        UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeWidth );
                        xStart = xEnd - midPointDistance;

                        width = wholeWidth - midPointDistance;
                        height = ( yStart - yMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameRightBottom:
                    {
                        midPointDistance = xEnd - xMouse;
                        UtilValueRange.ClampDouble(ref midPointDistance, 0, wholeWidth);
                        xStart = xEnd - midPointDistance;

                        width = wholeWidth - midPointDistance;
                        height = (yMouse - yStart) * 2;
                        break;
                    }
                case ControlPointType.FrameBottom:
                    {
                        height = ( yMouse - yStart ) * 2;
                        break;
                    }
                case ControlPointType.FrameLeftBottom:
                    {
                        width = xStart - xMouse;
                        height = (yMouse - yStart) * 2;
                        break;
                    }
            }

            ConstrainSize( ref width, ref height );
        }

        /// <summary>
        /// Vertical counterpart for Up. yEnd is the mid point's y, and the shape extends downward
        /// from the start with its width centred on the start's x, hence the doubled widths. Top
        /// corners move the start along the axis, with the distance clamped to 0..wholeHeight, so
        /// the bottom edge stays fixed. FrameTop has no case.
        /// </summary>
        private void CalcAssociatedShapeBoxUp( ControlPointType controlPointType, float xMouse, float yMouse,
            ref double xStart, ref double yStart,
            ref double width, ref double height,    /* width and height of associated shape */
            ref double midPointDistance )
        {
            double yEnd = yStart - midPointDistance;
            double wholeHeight = midPointDistance + height;

            switch ( controlPointType )
            {
                case ControlPointType.FrameLeft:
                    {
                        width = ( xStart - xMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameLeftTop:
                {
                    width = ( xStart - xMouse ) * 2;
                    // Example: yStart 100, distance 30 and height 50 give yEnd 70 and wholeHeight
                    // 80. Mouse y 90 yields distance 20, yStart 90 and height 60, so the bottom
                    // stays at 150.
                    midPointDistance = yMouse - yEnd;
                    UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeHeight );
                    yStart = yEnd + midPointDistance;

                    height = wholeHeight - midPointDistance;
                    break;
                }
                case ControlPointType.FrameRightTop:
                {
                    width = ( xMouse - xStart ) * 2;
                    midPointDistance = yMouse - yEnd;
                    UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeHeight );
                    yStart = yEnd + midPointDistance;

                    height = wholeHeight - midPointDistance;
                    break;
                }
                case ControlPointType.FrameRight:
                {
                    width = ( xMouse - xStart ) * 2;
                    break;
                }
                case ControlPointType.FrameRightBottom:
                {
                    width = ( xMouse - xStart ) * 2;
                    height = yMouse - yStart;
                    break;
                }
                case ControlPointType.FrameBottom:
                {
                    height = yMouse - yStart;
                    break;
                }
                case ControlPointType.FrameLeftBottom:
                {
                    width = ( xStart - xMouse ) * 2;
                    height = yMouse - yStart;
                    break;
                }
            }

            ConstrainSize( ref width, ref height );
        }

        /// <summary>
        /// Counterpart for Down, where yEnd is yStart plus the distance. The shape extends upward
        /// from the start, so height is yStart minus mouse y. Bottom corners move the start,
        /// clamped to 0..wholeHeight, keeping the top edge fixed. FrameBottom has no case.
        /// </summary>
        private void CalcAssociatedShapeBoxDown( ControlPointType controlPointType, float xMouse, float yMouse,
            ref double xStart, ref double yStart,
            ref double width, ref double height,    /* width and height of associated shape */
            ref double midPointDistance )
        {
            double yEnd = yStart + midPointDistance;
            double wholeHeight = midPointDistance + height;

            switch ( controlPointType )
            {
                case ControlPointType.FrameLeft:
                    {
                        width = ( xStart - xMouse ) * 2;
                        break;
                    }
                case ControlPointType.FrameLeftTop:
                {
                    width = ( xStart - xMouse ) * 2;
                    height = yStart - yMouse;
                    break;
                }
                case ControlPointType.FrameTop:
                {
                    height = yStart - yMouse;
                    break;
                }
                case ControlPointType.FrameRightTop:
                {
                    width = ( xMouse - xStart ) * 2;
                    height = yStart - yMouse;
                    break;
                }
                case ControlPointType.FrameRight:
                {
                    width = ( xMouse - xStart ) * 2;
                    break;
                }
                case ControlPointType.FrameRightBottom:
                {
                    width = ( xMouse - xStart ) * 2;
                    midPointDistance = yEnd - yMouse;
                    UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeHeight );
                    yStart = yEnd - midPointDistance;
                    height = wholeHeight - midPointDistance;
                    break;
                }
                case ControlPointType.FrameLeftBottom:
                {
                    width = ( xStart - xMouse ) * 2;
                    midPointDistance = yEnd - yMouse;
                    UtilValueRange.ClampDouble( ref midPointDistance, 0, wholeHeight );
                    yStart = yEnd - midPointDistance;
                    height = wholeHeight - midPointDistance;
                    break;
                }
            }

            ConstrainSize( ref width, ref height );
        }

        /// <summary>
        /// Seeds every output from the shape, then lets the direction-specific helper adjust them;
        /// Right and Unknown both use the Right helper. The grid suggestion is applied to the mouse
        /// position here too.
        /// </summary>
        private void CalcNewSizeForAssociatedShape(ShapeLeaderLine shape, ControlPointType type, float x, float y, out double xStartPoint, out double yStartPoint, out double width, out double height, out double midPointDistance)
        {
            _gridGuideController.GetSuggestedPosition( shape, ref x, ref y );

            // Get data from associated size
            width = shape.AssociatedShape.Size.Width;
            height = shape.AssociatedShape.Size.Height;
            xStartPoint = shape.StartPoint.X;
            yStartPoint = shape.StartPoint.Y;
            midPointDistance = shape.MidPointDistance;

            switch ( shape.Direction )
            {
                case PointingDirection.Left:
                    {
                        CalcAssociatedShapeBoxLeft(type, x, y, ref xStartPoint, ref yStartPoint, ref width, ref height, ref midPointDistance );
                        break;
                    }
                case PointingDirection.Up:
                    {
                        CalcAssociatedShapeBoxUp( type, x, y, ref xStartPoint, ref yStartPoint, ref width, ref height, ref midPointDistance );
                        break;
                    }
                case PointingDirection.Down:
                    {
                        CalcAssociatedShapeBoxDown( type, x, y, ref xStartPoint, ref yStartPoint, ref width, ref height, ref midPointDistance );
                        break;
                    }
                default:
                    {
                        CalcAssociatedShapeBoxRight( type, x, y, ref xStartPoint, ref yStartPoint, ref width, ref height, ref midPointDistance );
                        break;
                    }
            }            
        }

        /// <summary>
        /// Clamps each size at zero from below; there is no upper bound.
        /// </summary>
        private void ConstrainSize( ref double width, ref double height )
        {
            if ( width < 0 )
                width = 0;
            if ( height < 0 )
                height = 0;
        }
        #endregion // #region Private helper methods
    }
}
