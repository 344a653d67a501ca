/*
 * Builds a leader line from three left clicks in image space. The first click fixes the pointed-to
 * point, the second places the mid point and the third places the start point, after which a
 * settings dialog decides whether the shape is kept. Between clicks, mouse moves keep updating the
 * mid or start point and refresh the view so the line follows the cursor. Every point setter
 * converts view to image coordinates, applies ConstrainMovement and then calls UpdateShapeData.
 * UpdateShapeData snaps the start point onto a horizontal or vertical line through the mid point
 * and writes the result into the ShapeLeaderLine held in _shape.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Editor;


namespace minoTec.Editor
{
    /// <summary>
    /// State of leaderline creating process.
    /// </summary>
    internal enum CreateLeaderLineStatus
    {
        /// <summary>
        /// Unknown is set after the dialog is cancelled. Neither mouse handler has a case for it or
        /// for Done, so once either is reached, further clicks and moves do nothing.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Being zero, this is the value a new creator's _status field starts with, so the first
        /// click is handled as placing the pointed-to point.
        /// </summary>
        WillCreatePointTo = 0,
        WillCreateMidPoint,
        WillCreateStartPoint,
        Done    // The leader line has been created.
    }

	/// <summary>
	/// Summary description for LeaderLineCreator.
	/// </summary>
	internal class LeaderLineCreator : ShapeCreator
	{
        /// <summary>
        /// Image-space working copies of the three points. The shape receives PointTo, StartPoint,
        /// direction and distance; the mid point itself is kept only here.
        /// </summary>
        private PointF _ptStart;
        private PointF _ptMid;
        private PointF _ptPointTo;

        private ISpecialCharSymbolSettings      _specialCharSettings;

        private CreateLeaderLineStatus          _status;
        private IConfigShapeProperties          _configShapeProperties;

        public LeaderLineCreator( ISpecialCharSymbolSettings specialCharSettings, IConfigShapeProperties configShapeProperties )
		{
            _specialCharSettings = specialCharSettings;
            _configShapeProperties = configShapeProperties;
		}
        public override void OnMouseMove( object sender, MouseEventArgs e )
        {
            Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cur);

            int view_x = e.X;
            int view_y = e.Y;

            // Before the first click nothing has been created, so moving only changes the cursor.
            switch ( _status )
            {
                case CreateLeaderLineStatus.WillCreateMidPoint:
                    SetMidPoint( view_x, view_y ); 
                    Refresh();
                    break;

                case CreateLeaderLineStatus.WillCreateStartPoint:
                    SetStartPoint(view_x, view_y);
                    Refresh();
                    break;

                case CreateLeaderLineStatus.WillCreatePointTo:
                    break;
            }
        }

        public override void OnMouseDown( object sender, MouseEventArgs e )
        {
            // Right clicks and repeated clicks are ignored, so a double click cannot advance two
            // steps.
            if ( e.Button != MouseButtons.Left || e.Clicks != 1 )
                return;

            int view_x = e.X;
            int view_y = e.Y;

            switch ( _status )
            {
                case CreateLeaderLineStatus.WillCreatePointTo:
                    // StartEdit creates the shape and collapses all three points onto the click,
                    // so the line starts with zero length.
                    StartEdit( view_x, view_y );
                    _status = CreateLeaderLineStatus.WillCreateMidPoint;
                    break;

                case CreateLeaderLineStatus.WillCreateMidPoint:
                    SetMidPoint( view_x, view_y );
                    _status = CreateLeaderLineStatus.WillCreateStartPoint;
                    break;

                case CreateLeaderLineStatus.WillCreateStartPoint:
                    SetStartPoint( view_x, view_y );
                    // The dialog result decides the outcome. Accepted settings are applied and the
                    // shape is handed on with FinishCreatingGraphic; otherwise Cancel discards it.
                    if( AskForShapeSettngs() )
                    {
                        FinishCreatingGraphic( _shape, null );
                        _status = CreateLeaderLineStatus.Done;
                    }
                    else
                    {
                        Cancel();
                        _status = CreateLeaderLineStatus.Unknown;
                    }
                    break;
            }
        }

        protected override void CheckShapeObject()
        {
            if ( _shape == null )
            {
                // The shape is created only once per creation; later calls keep the existing one.
                _shape = new ShapeLeaderLine();

                SetDefaultSettingsForShape();

                // Passes the end arrow of the new shape's line settings to LineArrowHeadsProvider
                // for its triangle arrow data.
                minoTec.Render.LineArrowHeadsProvider.GetInstance().GetArrowData_Tiangle( _shape.StyleSettings.LineSettings.EndArrow  );
            }
        }

        protected override bool IsInNormalization()
        {
            // Normalization applies only while the mid point is being placed and the Shift key is
            // held.
            bool res = false;
            switch ( _status )
            {
                case CreateLeaderLineStatus.WillCreateMidPoint:
                    res = UtilKeyboard.IsShiftKeyPressed();
                    break;
            }
            return res;
        }

        protected override void NormalizeMove(ref float xImage, ref float yImage)
        {
            switch ( _status )
            {
                case CreateLeaderLineStatus.WillCreateMidPoint:
                    // Adjusts the candidate position with RotationNormalizer relative to the
                    // pointed-to point, the fixed end of the first segment.
                    RotationNormalizer.GetInstance().NormalizeRotation( _ptPointTo.X, _ptPointTo.Y, ref xImage, ref yImage );
                    break;
            }
        }

        private void StartEdit( int xView, int yView )
        {
            IsEditing = true;
            CheckShapeObject();
            SetPointTo( xView, yView );
        }
        private void SetPointTo(float xView, float yView)
        {
            float xImage, yImage;
            FromViewToImage( xView, yView, out xImage, out yImage );
            ConstrainMovement(ref xImage, ref yImage);
            // All three points coincide at first; later steps move the mid and start points away
            // from PointTo.
            _ptPointTo = _ptMid = _ptStart = new PointF( xImage, yImage );
            UpdateShapeData();
        }

        private void SetMidPoint(float xView, float yView)
        {
            float xImage, yImage;
            FromViewToImage( xView, yView, out xImage, out yImage );
            ConstrainMovement(ref xImage, ref yImage);
            // Start follows mid, so the second segment has zero length until the third click. With
            // equal points, every branch of UpdateShapeData yields a distance of 0.
            _ptStart = _ptMid = new PointF( xImage, yImage );
            UpdateShapeData();
        }
        private void SetStartPoint(float xView, float yView)
        {
            float xImage, yImage;
            FromViewToImage(xView, yView, out xImage, out yImage);
            ConstrainMovement(ref xImage, ref yImage);
            PointF ptStart = new PointF(xImage, yImage);
            _ptStart = ptStart;
            UpdateShapeData();
        }

        private bool AskForShapeSettngs()
        {
            bool res = false;
            ShapeLeaderLine shape = _shape as ShapeLeaderLine;
            LeaderLineSettings settings = new LeaderLineSettings();
            ShapeDataSettingsHelper.GetShapeLeaderLineData( shape, settings );
            if ( _configShapeProperties.ConfigLeaderLine( settings ) )
            {
                ShapeDataSettingsHelper.ConfigShapeLeaderLine( shape, settings );
                res = true;
            }
            return res;
        }

        private void UpdateShapeData()
        {
            // 1. check direction
            PointingDirection direction = PointingDirection.Unknown;
            // The angle of the mid-to-start segment picks one of four 90-degree sectors centred on
            // 0, 90, 180 and 270 degrees. The boundaries 45, 135, 225 and 315 each belong to the
            // sector that begins there.
            double angle = UtilGraphic.CalcLineAngleDegree( _ptMid, _ptStart );

            double midPointDistance = 0;            
            // Example: with the angle in this sector, mid (10,10) and start (50,20), start becomes
            // (50,10) and the distance 40. The start's other coordinate is dropped so the segment
            // is axis aligned.
            if ( ( angle >= 0 && angle < 45 ) || angle >= 315 )
            {
                direction = PointingDirection.Left;
                // modify start point position
                _ptStart.Y = _ptMid.Y; 

                midPointDistance = _ptStart.X - _ptMid.X;
            }
            else if ( angle >= 45 && angle < 135  )
            {
                direction = PointingDirection.Up;
                // modify start point position
                _ptStart.X = _ptMid.X;

                midPointDistance = _ptStart.Y - _ptMid.Y;
            }
            else if ( angle >= 135 && angle < 225 )
            {
                direction = PointingDirection.Right;

                // modify start point position
                _ptStart.Y = _ptMid.Y;

                // The operands are swapped relative to the Left branch.
                // ShapeLeaderLine.CalcMidPointPosition recovers the mid point from start,
                // direction and this distance, so the sign convention must match the editor's
                // CalcStartPoint, which uses the same formulas.
                midPointDistance = _ptMid.X - _ptStart.X;
            }
            else 
            {
                direction =  PointingDirection.Down;
                // modify start point position
                _ptStart.X = _ptMid.X;

                midPointDistance = _ptMid.Y - _ptStart.Y;
            }

            // The cast relies on CheckShapeObject having created a ShapeLeaderLine, which
            // StartEdit does before any point setter runs.
            ShapeLeaderLine shapeLeaderLine = _shape as ShapeLeaderLine;

            // 2. update shape object
            shapeLeaderLine.PointTo = _ptPointTo;
            shapeLeaderLine.Direction = direction;
            shapeLeaderLine.StartPoint = _ptStart;
            shapeLeaderLine.MidPointDistance = midPointDistance;
        }
	}
}
