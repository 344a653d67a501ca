/*
 * Creates a rectangle with the left mouse button. Pressing starts editing and fixes the first
 * corner at the press position, converted to image space and adjusted by the grid guide. Each move
 * with the button held sets the opposite corner and refreshes. Releasing finishes the shape. A
 * click without movement gets a default 120 by 90 box. The four edge fields are shared with
 * subclasses, which override CheckShapeObject, InitRectangle or UpdateShapeData to build other
 * shapes.
 */
using minoTec.Interface;
using minoTec.Render;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// the creator of a rectangle
    /// </summary>
    internal class RectangleCreator : ShapeCreator
    {
        /// <summary>
        /// Edges are in image coordinates. Right and bottom follow the mouse, so right may be
        /// smaller than left and bottom smaller than top.
        /// </summary>
        protected float _left = 0;
        protected float _top = 0;
        protected float _right = 0;
        protected float _bottom = 0;

        /// <summary>
        /// The cross cursor is set on every move. The edges change only while editing with the left
        /// button held. The mouse position is tracked in view coordinates, then converted to image
        /// space and constrained before it becomes the moving corner.
        /// </summary>
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cursor);

            if (IsEditing)
            {
                if (e.Button == MouseButtons.Left)
                {
                    TrackMouseMovement(e.X, e.Y);
                    float x = e.X;
                    float y = e.Y;
                    FromViewToImage(x, y, out x, out y);
                    ConstrainMovement(ref x, ref y);
                    _right = x;
                    _bottom = y;

                    UpdateShapeData();
                    Refresh();
                }
            }
        }

        /// <summary>
        /// The base handler runs first. A press while already editing does not restart the
        /// rectangle.
        /// </summary>
        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                int xPos = e.X;
                int yPos = e.Y;
                if (!IsEditing)
                {
                    StartEdit(xPos, yPos);
                }
            }
        }

        /// <summary>
        /// CheckShapeSize runs before finishing, so a click without drag yields the default size
        /// instead of the initial 1 by 1 box.
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsEditing)
                {
                    CheckShapeSize();
                    FinishCreatingGraphic(_shape, null);
                }
            }
        }

        #region Constraint

        /// <summary>
        /// Keeps the box square. Both offsets from the origin take the larger absolute delta and
        /// keep their direction. For example, origin (10,10) and mouse (40,20) give delta 30, so
        /// the result is (40,40). Mouse (0,25) gives deltas -10 and 15, so delta is 15 and the
        /// result is (-5,25).
        /// </summary>
        protected override void NormalizeMove(ref float xImage, ref float yImage)
        {
            float deltaX = xImage - _xImageOrg;
            float delta;
            float tempY = System.Math.Abs(yImage - _yImageOrg);
            delta = System.Math.Max(System.Math.Abs(deltaX), tempY);
            if (xImage >= _xImageOrg)
            {
                xImage = _xImageOrg + delta;
            }
            else
            {
                xImage = _xImageOrg - delta;
            }
            if (yImage >= _yImageOrg)
            {
                yImage = _yImageOrg + delta;
            }
            else
            {
                yImage = _yImageOrg - delta;
            }
        }

        #endregion

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeRectangle();
                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// Applies only when the mouse never moved. The box then starts at the press origin in
        /// image space and gets the fixed 120 by 90 size.
        /// </summary>
        protected override void CheckShapeSize()
        {
            if ((_shape != null) && !_mouseMoved)
            {
                _left = _xImageOrg;
                _top = _yImageOrg;
                _right = _left + 120;   // width is 120, here we use image distance
                _bottom = _top + 90;    // height is 90
                UpdateShapeData();
            }
        }

        #region Private implementation

        /// <summary>
        /// The order matters. The shape must exist before UpdateShapeData writes the initial edges
        /// into it.
        /// </summary>
        private void StartEdit(int xView, int yView)
        {
            IsEditing = true;

            CheckShapeObject();

            InitRectangle(xView, yView);
            UpdateShapeData();
        }

        /// <summary>
        /// Starts with a 1 by 1 box, so the shape is not empty before the first move.
        /// </summary>
        protected virtual void InitRectangle(float xView, float yView)
        {
            float x, y;
            FromViewToImage(xView, yView, out x, out y);
            ConstrainMovementOnGridGuide(ref x, ref y);
            _left = x;
            _top = y;
            _right = _left + 1;
            _bottom = _top + 1;
        }

        #region Data update

        /// <summary>
        /// The cast requires _shape to be a ShapeRectangle. Subclasses that create another shape
        /// type override this method.
        /// </summary>
        protected virtual void UpdateShapeData()
        {
            ((ShapeRectangle)_shape).SetData(_left, _top, _right, _bottom);
        }
        #endregion
        #endregion
    }
}
