/*
 * Creates a three-point arc from three single left clicks: the start, then the end, then a middle
 * point that bends the arc. Between clicks, mouse moves preview the pending point and refresh. The
 * third click finishes the shape. Each setter converts view coordinates to image space and pushes
 * start, end and mid into the shape through UpdateShapeData.
 */
using System.Windows.Forms; //Cursor, MouseEventArgs
using System.Drawing; //PointF

using minoTec.Render; //ShapeArc2
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Mouse Down Once (starting point)
    /// 
    /// Mouse Down Once  (ending point)
    /// 
    /// Mouse Down Once  (middle point)
    /// </summary>
    internal class Arc2Creator : ShapeCreator
    {
        private PointF _ptStart;
        private PointF _ptMid;
        private PointF _ptEnd;
        /// <summary>
        /// Which click comes next. Done ends the sequence, and the mouse handlers then ignore
        /// input.
        /// </summary>
        private CreateArc2Status _status;

        private void StartEdit(int xView, int yView)
        {
            this.IsEditing = true;
            this.CheckShapeObject();
            this.SetStartingPoint(xView, yView);
        }

        private void SetStartingPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            this.ConstrainMovement(ref xImg, ref yImg);
            // The first click puts all three points at the start, so the arc begins with zero
            // size.
            this._ptMid = this._ptEnd = this._ptStart = new PointF(xImg, yImg);
            this.UpdateShapeData();
        }

        private void SetEndingPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            this.ConstrainMovement(ref xImg, ref yImg);
            // The mid point is reset with the end, so the bend preview after the second click
            // starts from the end point.
            this._ptMid = this._ptEnd = new PointF(xImg, yImg);
            this.UpdateShapeData();
        }

        /// <summary>
        /// Unlike start and end, the mid point is not passed through ConstrainMovement.
        /// </summary>
        private void SetMidPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            PointF pt = new PointF(xImg, yImg);
            this._ptMid = pt;
            this.UpdateShapeData();
        }

        private void UpdateShapeData()
        {
            ShapeArc2 shape = this._shape as ShapeArc2;
            shape.StartingPoint = this._ptStart;
            shape.EndingPoint = this._ptEnd;
            // Start and end are assigned before the mid point is set.
            shape.SetMidPoint(this._ptMid);
        }

        #region "override ShapeCreator"

        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            this.SetCursor(cur);
            int xView = e.X;
            int yView = e.Y;
            switch (this._status)
            {
                case CreateArc2Status.WillCreateEndPoint:
                    this.SetEndingPoint(xView, yView);
                    this.Refresh();
                    break;
                case CreateArc2Status.WillCreateMidPoint:
                    this.SetMidPoint(xView, yView);
                    this.Refresh();
                    break;
                case CreateArc2Status.WillCreateStartPoint:
                default:
                    break;
            }
        }

        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click advances; other buttons and double clicks are ignored.
            if (e.Button != MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }
            int xView = e.X;
            int yView = e.Y;
            switch (this._status)
            {
                case CreateArc2Status.WillCreateStartPoint:
                    {
                        this.StartEdit(xView, yView);
                        this._status = CreateArc2Status.WillCreateEndPoint;
                    }
                    break;
                case CreateArc2Status.WillCreateEndPoint:
                    {
                        this.SetEndingPoint(xView, yView);
                        this._status = CreateArc2Status.WillCreateMidPoint;
                    }
                    break;
                case CreateArc2Status.WillCreateMidPoint:
                    {
                        this.SetMidPoint(xView, yView);
                        this.FinishCreatingGraphic(this._shape, null);
                        this._status = CreateArc2Status.Done;
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void CheckShapeObject()
        {
            if (this._shape == null)
            {
                this._shape = new ShapeArc2();
                this.SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// Snapping applies only while the end point is chosen, rotating it around the start point.
        /// The mid point is not snapped.
        /// </summary>
        protected override void NormalizeMove(ref float xImage, ref float yImage)
        {
            ShapeArc2 shape = this._shape as ShapeArc2;
            if (shape != null)
            {
                if (this._status == CreateArc2Status.WillCreateEndPoint)
                {
                    PointF ptStart = shape.StartingPoint;
                    RotationNormalizer.GetInstance().NormalizeRotation(ptStart.X, ptStart.Y, ref xImage, ref yImage);
                }
            }
        }

        #endregion
    }
}
