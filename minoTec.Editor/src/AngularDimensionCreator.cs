/*
 * Builds an angular dimension from three single left clicks. The first click sets the center, the
 * second fixes the start point, and the third fixes the end point and opens the settings dialog
 * through IConfigShapeProperties. Accepting the dialog finishes the shape; declining it cancels.
 * Between clicks, mouse moves move the pending point and refresh the preview. Each point setter
 * converts view to image coordinates, constrains the point, then pushes center, start and end into
 * the shape through UpdateShapeData. The class also acts as the IAngularDimensionProvider passed
 * to the dialog, so the dialog can read and flip the angle of the shape being built.
 */
using System.Windows.Forms; //Cursor, MouseEventArgs
using System.Drawing; //PointF

using minoTec.Interface; //IAngularDimensionProvider LineArrowHead
using minoTec.Render; //ShapeAngularDimension
using minoTec.Utility; //UtilKeyboard

namespace minoTec.Editor
{
    /// <summary>
    /// AngularDimension. Centerpoint, StartPoint, EndPoint
    /// Mouse Down Once (Start Editing, set the CenterPoint)
    /// 
    /// Mouse Down Once (Set the starting point)
    /// Mouse Down Once (Set the ending point)
    /// </summary>
    internal class AngularDimensionCreator : ShapeCreator, IAngularDimensionProvider
    {
        private PointF _ptCenter;
        private PointF _ptStart;
        private PointF _ptEnd;
        private ISpecialCharSymbolSettings _specialCharSettings;
        /// <summary>
        /// Marks which click comes next. In Done, reached after finishing, and Unknown, set after a
        /// declined dialog, both mouse handlers fall to the default branch and ignore input.
        /// </summary>
        private CreateAngularDimensionStatus _status;
        private IConfigShapeProperties _configShapeProperties;

        public AngularDimensionCreator(ISpecialCharSymbolSettings specialCharSettings, IConfigShapeProperties configShapeProperties)
            : base()
        {
            this._specialCharSettings = specialCharSettings;
            this._configShapeProperties = configShapeProperties;
        }

        private void InitDefaultSettings()
        {
        }

        /// <summary>
        /// The cross cursor is set on every move. Only while a start or end point is pending does
        /// the pointer position become the live point of the preview.
        /// </summary>
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            Cursor cur = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            this.SetCursor(cur);
            int xView = e.X;
            int yView = e.Y;
            switch (this._status)
            {
                case CreateAngularDimensionStatus.WillCreateStartPoint:
                    this.SetStartPoint(xView, yView);
                    this.Refresh();
                    break;
                case CreateAngularDimensionStatus.WillCreateEndPoint:
                    this.SetEndPoint(xView, yView);
                    this.Refresh();
                    break;
                case CreateAngularDimensionStatus.WillCreateCenterPoint:
                default:
                    break;
            }
        }

        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click advances the sequence; other buttons and double clicks are
            // ignored.
            if (e.Button != MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }
            int xView = e.X;
            int yView = e.Y;
            switch (_status)
            {
                case CreateAngularDimensionStatus.WillCreateCenterPoint:
                    {
                        // The first click switches into editing, creates the shape and places all
                        // three points on the center.
                        this.StartEdit(xView, yView);
                        this._status = CreateAngularDimensionStatus.WillCreateStartPoint;
                    }
                    break;
                case CreateAngularDimensionStatus.WillCreateStartPoint:
                    {
                        this.SetStartPoint(xView, yView);
                        this._status = CreateAngularDimensionStatus.WillCreateEndPoint;
                    }
                    break;
                case CreateAngularDimensionStatus.WillCreateEndPoint:
                    {
                        this.SetEndPoint(xView, yView);

                        // The third click has already stored the end point, so the dialog sees the
                        // final geometry.
                        bool readyToCreate = this.AskForShapeSettings();
                        if (readyToCreate == true)
                        {
                            this.FinishCreatingGraphic(this._shape, null);
                            this._status = CreateAngularDimensionStatus.Done;
                        }
                        else
                        {
                            // A declined dialog cancels creation, and the Unknown status stops
                            // further clicks from doing anything.
                            this.Cancel();
                            this._status = CreateAngularDimensionStatus.Unknown;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The shape is created only once. Both of its arrow ends copy the same triangle arrow, so
        /// the two ends start out alike.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (this._shape == null)
            {
                this._shape = new ShapeAngularDimension();
                this.SetDefaultSettingsForShape();
                LineArrowHead arrow = LineArrowHeadsProvider.GetInstance().CreateArrow_Triangle();
                this._shape.StyleSettings.LineSettings.StartArrow.CopyFrom(arrow);
                this._shape.StyleSettings.LineSettings.EndArrow.CopyFrom(arrow);
            }
        }

        /// <summary>
        /// Snapping applies only while the start or end point is being placed, and only while Shift
        /// is held. The center click is never snapped.
        /// </summary>
        protected override bool IsInNormalization()
        {
            bool result = false;
            CreateAngularDimensionStatus stat = this._status;
            switch (stat)
            {
                case CreateAngularDimensionStatus.WillCreateStartPoint:
                case CreateAngularDimensionStatus.WillCreateEndPoint:
                result = UtilKeyboard.IsShiftKeyPressed();
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Start and end are snapped by rotation around the center, so the angle of each arm from
        /// the center is what gets normalized.
        /// </summary>
        protected override void NormalizeMove(ref float xImage, ref float yImage)
        {
            CreateAngularDimensionStatus stat = this._status;
            switch (stat)
            {
                case CreateAngularDimensionStatus.WillCreateStartPoint:
                case CreateAngularDimensionStatus.WillCreateEndPoint:
                    RotationNormalizer.GetInstance().NormalizeRotation(this._ptCenter.X, this._ptCenter.Y, ref xImage, ref yImage);
                    break;
                default:
                    break;
            }
        }

        private void StartEdit(int xView, int yView)
        {
            this.IsEditing = true;
            this.CheckShapeObject();
            this.SetCenterPoint(xView, yView);
        }

        private void SetCenterPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            this.ConstrainMovement(ref xImg, ref yImg);
            // Setting all three points to the center gives the shape zero-length arms until the
            // later clicks move them apart.
            this._ptEnd = this._ptStart = this._ptCenter = new PointF(xImg, yImg);
            this.UpdateShapeData();
        }

        private void SetStartPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            this.ConstrainMovement(ref xImg, ref yImg);
            // The end point follows the start point so that, once the start is fixed, the end
            // preview begins from it.
            this._ptEnd = this._ptStart = new PointF(xImg, yImg);
            this.UpdateShapeData();
        }

        private void SetEndPoint(float xView, float yView)
        {
            float xImg, yImg;
            this.FromViewToImage(xView, yView, out xImg, out yImg);
            this.ConstrainMovement(ref xImg, ref yImg);
            PointF ptEnd = new PointF(xImg, yImg);
            this._ptEnd = ptEnd;
            // With KeepSameLength, the start point is adjusted from the center and the new end
            // before the shape is updated, so both arms are rebuilt together.
            this.CheckSameSizeForFirstExtensionLine();
            this.UpdateShapeData();
        }

        /// <summary>
        /// The dialog edits a copy of the settings. They are copied back only on accept, so
        /// declining leaves the shape's settings untouched. Transient data is recomputed after the
        /// copy.
        /// </summary>
        private bool AskForShapeSettings()
        {
            bool proceed = false;
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            AngularDimensionSettings settings = new AngularDimensionSettings();
            settings.CopyFrom(shape.AngularDimensionSettings);
            bool readyToCreate = this._configShapeProperties.ConfigAngularDimension(settings, this);

            if (readyToCreate == true)
            {
                shape.AngularDimensionSettings.CopyFrom(settings);
                shape.UpdateTransientData();
                proceed = true;
            }
            return proceed;
        }

        private void CheckSameSizeForFirstExtensionLine()
        {
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            if (shape.AngularDimensionSettings.ExtensionLine.KeepSameLength == true)
            {
                ShapeAngularDimension.KeepSameSizeForExtensionLine(this._ptCenter, this._ptEnd, ref this._ptStart);
            }
        }

        /// <summary>
        /// Called after every point change. It rewrites the extension lines and regenerates the
        /// text, so the label follows the preview.
        /// </summary>
        private void UpdateShapeData()
        {
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            shape.SetExtensionLines(this._ptCenter, this._ptStart, this._ptEnd);
            ShapeAngularDimension.AutoUpdateText(shape);
            // When the edit setting asks for angles under 180, a sweep such as 270 is swapped to
            // its other side, 90, each time the data is updated.
            if (shape.SweepAngle > 180 && _editSettings.MeasureAngularDimensionLessThan180 == true)
            {
                shape.SwapAngle(true);
            }
        }

        #region "interface IAngularDimensionProvider"

        /// <summary>
        /// Both interface members act on the shape currently being created, not on a selection.
        /// </summary>
        public double GetSweepAngle()
        {
            return ShapeAngularDimension.GetSweepAngle(this._shape as ShapeAngularDimension);
        }

        /// <summary>
        /// The direction is set first, then transient data is recomputed, and the text is
        /// regenerated last, so the label reflects the new angle.
        /// </summary>
        public void UpdateAngle(bool isClockWise)
        {
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            shape.AngularDimensionSettings.IsClockWise = isClockWise;
            shape.UpdateTransientData();
            ShapeAngularDimension.AutoUpdateText(shape);
        }

        #endregion
    }
}
