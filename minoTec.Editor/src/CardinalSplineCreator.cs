/*
 * Builds a cardinal spline one click at a time. The first left click starts editing, creates the
 * shape and adds a fixed point plus a tentative last point. Mouse moves drag that tentative point
 * to the cursor, and each further click adds another pair. Double click, Space, or a right-click
 * release when the setting allows it finish the shape, but only once CanFinish sees enough
 * vertices; redundant vertices are then stripped from the shape before FinishCreatingGraphic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// Summary description for CardinalSplineCreator.
    /// </summary>
    internal class CardinalSplineCreator : ShapeCreator, IVertexShapeCreator
    {
        #region Fields
        /// <summary>
        /// The fewest vertices that must remain after redundancy removal for the spline to be
        /// finished.
        /// </summary>
        protected int _minRequiredVertices = 2;
        #endregion

        #region Properties
        public bool CanFinish
        {
            get
            {
                ShapeLine shape = _shape as ShapeLine;
                if (!IsEditing || shape == null)
                {
                    return false;
                }

                List<PointF> pts = shape.GetData();
                if (pts == null || !(pts.Count > 0))
                {
                    return false;
                }
                //This is a temporary vertex list
                List<PointF> ptsTemp = new List<PointF>();
                // Works on a copy, so the check leaves the live shape, including its tentative
                // last point, untouched.
                UtilCollections.CopyArray( pts, ptsTemp );

                //Check and remove the redundant vertices
                ShapeLine.RemoveRedundantVertices( ptsTemp );

                // For example, a single click followed by a double click with no movement in
                // between leaves only repeated copies of one point; if pruning reduces them below
                // two, finishing is refused.
                if( ptsTemp.Count < _minRequiredVertices )
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Overrides
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            //Cursor
            Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cur);

            if (IsEditing)
            {
                //Track mouse movement
                TrackMouseMovement( e.X, e.Y );

                //Change dentative last vertex to current position
                float xImage, yImage;
                FromViewToImage( e.X, e.Y, out xImage,out yImage );
                MoveLastPointTo(xImage,yImage);

                //Refresh
                Refresh();
            }
        }
        
        public override void OnMouseDown( object sender, MouseEventArgs e )
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Only single clicks add vertices; the second press of a double click is left
                    // to OnMouseDoubleClick.
                    if( e.Clicks == 1 )
                    {
                        AddVertexAt( e.X, e.Y);
                    }
                    break;
                case MouseButtons.Right:
                    // A right press only adds a vertex to a spline already in progress and never
                    // starts one; the release in OnMouseUp then tries to finish.
                    if( _editSettings.RightClickFinshCreation && IsEditing )
                    {
                        AddVertexAt( e.X, e.Y);
                    }
                    break;
            }
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp (sender, e);
            switch( e.Button )
            {
                case MouseButtons.Right:
                    if( _editSettings.RightClickFinshCreation && CanFinish )
                    {
                        FinishOperation();
                    }
                    break;
            }
        }

        public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (CanFinish)
            {
                FinishOperation();
            }
        }

        public override void OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                //"SPACE"
                case Keys.Space:
                    if (CanFinish)
                    {
                        FinishOperation();
                    }
                    break;
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeCardinalSpline();

                //Default settings for shape
                SetDefaultSettingsForShape();
            }
        }

        #endregion

        #region Private Methods
        private void StartEdit(int xView, int yView)
        {
            //CheckShapeObject() must be called before the first call to AddTwoVertices()
            IsEditing = true;
            // Editing is switched on before the first point is added, so later clicks go through
            // the IsEditing branch of AddVertexAt.
            CheckShapeObject();

            AddDualVertices(xView, yView);
        }

        private void AddDualVertices(float xView, float yView)
        {
            //CheckShapeObject() must be called before the first call to AddTwoVertices()
            CheckShapeObject();

            //Converts to image space
            PointF pt;
            FromViewToImage(xView, yView, out pt);
            // Every added position becomes two points, so the last one can keep following the
            // mouse while the other stays put.
            AddPointToShape( pt );
        } 

        //This vertex is a tentative one, which must show in preview mode
        protected virtual void MoveLastPointTo( float xImage, float yImage )
        {
            // StartEdit adds two points right after enabling editing, so this index is at least 1
            // whenever a move arrives during editing.
            int finalPointIndex = 
                ( ( ShapeCardinalSpline )_shape ).PointCount - 1;
            
            ( ( ShapeCardinalSpline )_shape ).MovePointTo( 
                finalPointIndex, xImage, yImage );
        }

        protected virtual void AddPointToShape(PointF pt)
        {
            ( ( ShapeCardinalSpline )_shape ).AddPoint(pt);
            ( ( ShapeCardinalSpline )_shape ).AddPoint(pt);
        }

        protected virtual void RemoveRedundantVertices()
        {
            ( ( ShapeCardinalSpline )_shape ).RemoveRedundantVertices();
        }
        #endregion

        #region Public accessible methods
        public void CancelOperation()
        {
            if (IsEditing)
            {
                Cancel();
            }
        }

        public void FinishOperation()
        {
            if (IsEditing)
            {
                // Redundant points are dropped from the shape itself before it is handed over.
                RemoveRedundantVertices();
                FinishCreatingGraphic(_shape, null);
            }
        }

        public void AddVertexAt(double xView, double yView)
        {
            if (IsEditing)
            {
                AddDualVertices((float)xView, (float)yView);
            }
            else 
            {
                // The first vertex goes through int casts, so its view coordinates are truncated,
                // for example 10.7 becomes 10; later vertices keep their fractional part.
                StartEdit((int)xView, (int)yView);
            }
        }
        #endregion
    }
}
