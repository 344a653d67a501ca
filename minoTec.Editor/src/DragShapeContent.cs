/*
 * Pans the image shown inside filled shapes while the mouse is dragged, without moving the shapes.
 * StartDrag snapshots, per shape, a copy of the embedded image's stretch settings or of the
 * current-image fill settings. Each DragMove rebuilds the fill from that snapshot plus the total
 * drag delta, projected into the shape's frame when the shape is rotated, so changes never pile up
 * between steps. EndDrag and Cancel copy the snapshots back, leaving fills as they were, while the
 * pan distance stays readable from DeltaX and DeltaY. Every pass hands a simple-shape and a
 * group-shape callback to ShapeTraverse.ProcessShapes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// class DragShapeContent
    ///
    /// It pans the fill content ("pan image" or "viewport") of shapes.
    /// </summary>
    class DragShapeContent
    {
        #region Private Fields

        /// <summary>
        /// Start, previous and current pointer positions as passed by the caller; unlike DragShape,
        /// no clamping or normalization is applied.
        /// </summary>
        private double _xStart; // current drag start position
        private double _yStart;

        private double _xOld; // old drag position
        private double _yOld;

        private double _xCur; // current drag position
        private double _yCur;

        /// <summary>
        /// Set by StartDrag and cleared by EndDrag and Cancel; DragMove does nothing while it is
        /// false.
        /// </summary>
        private bool _isDragging;

        private IPicBox _picBox;
        private ShapesCollection _shapes;

        /// <summary>
        /// Snapshots keyed by shape, each a separate copy made with CopyFrom, so edits to the
        /// shape's own settings during the drag leave them intact. They stay filled after EndDrag
        /// until the next StartDrag clears them, so HasSettingsStored keeps reporting those shapes.
        /// </summary>
        private Dictionary<IShape, StretchSettings> _originalStretchSettings;
        private Dictionary<IShape, FillWithCurrentImageSettings> _originalFillWithCurrentImageSettings;

        #endregion

        #region Public Properties

        /// <summary>
        /// IsDragging
        /// </summary>
        public bool IsDragging
        {
            get
            {
                return _isDragging;
            }
        }

        /// <summary>
        /// IsMoved
        /// </summary>
        public bool IsMoved
        {
            get
            {
                if (!this.IsDragging)
                {
                    return false;
                }

                // Compares with the previous step, not the start, through
                // UtilValue.DoubleValueIdentical rather than the == operator.
                if (UtilValue.DoubleValueIdentical(_xCur, _xOld) &&
                    UtilValue.DoubleValueIdentical(_yCur, _yOld))
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// DeltaX
        /// </summary>
        public double DeltaX
        {
            get
            {
                // Total delta since StartDrag; every offset computation uses this, never the step
                // increment.
                return _xCur - _xStart;
            }
        }
        /// <summary>
        /// DeltaY
        /// </summary>
        public double DeltaY
        {
            get
            {
                return _yCur - _yStart;
            }
        }
        /// <summary>
        /// StartX
        /// </summary>
        public double StartX
        {
            get
            {
                return _xStart;
            }
        }
        /// <summary>
        /// StartY
        /// </summary>
        public double StartY
        {
            get
            {
                return _yStart;
            }
        }
        /// <summary>
        /// CurrentX
        /// </summary>
        public double CurrentX
        {
            get
            {
                return _xCur;
            }
        }
        /// <summary>
        /// CurrentY
        /// </summary>
        public double CurrentY
        {
            get
            {
                return _yCur;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// constructor
        /// </summary>
        public DragShapeContent(IPicBox picBox)
        {
            // Both dictionaries exist from construction, so the lookups never meet a null
            // dictionary.
            _picBox = picBox;
            _isDragging = false;
            _originalStretchSettings = new Dictionary<IShape, StretchSettings>();
            _originalFillWithCurrentImageSettings = new Dictionary<IShape, FillWithCurrentImageSettings>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// SetShapes
        /// </summary>
        /// <param name="shapes"></param>
        public void SetShapes(ShapesCollection shapes)
        {
            // Every traversal walks this collection, so it must be set before StartDrag and should
            // not be swapped mid-drag, or restore would visit shapes other than those snapshotted.
            _shapes = shapes;
        }

        /// <summary>
        /// StartDrag
        /// </summary>
        public void StartDrag(double x, double y)
        {
            _xStart = x;
            _yStart = y;
            _xOld = x;
            _yOld = y;
            _xCur = x;
            _yCur = y;

            // Clearing first drops snapshots from a previous drag, so only shapes found in this
            // traversal are offset, drawn or restored.
            _originalStretchSettings.Clear();
            _originalFillWithCurrentImageSettings.Clear();

            // Snapshots are taken while the fills are still untouched, before any offset is
            // applied.
            ShapeTraverse.ProcessShapes(_shapes,
                this.StoreFillContentForSimpleShape,
                this.StoreFillContentForGroupShape);

            _isDragging = true;
        }

        /// <summary>
        /// EndDrag
        /// </summary>
        public void EndDrag(double x, double y)
        {
            _xCur = x;
            _yCur = y;

            // Copying the snapshots back leaves every visited fill exactly as it was at StartDrag;
            // applying the pan for good is left to the caller, using the delta properties.
            ShapeTraverse.ProcessShapes(_shapes,
                this.RestoreFillContentForSimpleShape,
                this.RestoreFillContentForGroupShape);

            _isDragging = false;
        }

        /// <summary>
        /// DragMove
        /// </summary>
        public bool DragMove(MouseButtons btn, double x, double y)
        {
            // Returns false outside a drag, for buttons other than the left one, and when the
            // position has not changed since the last step.
            if (!_isDragging)
            {
                return false;
            }

            if (btn != MouseButtons.Left)
            {
                return false;
            }

            _xOld = _xCur;
            _yOld = _yCur;

            _xCur = x;
            _yCur = y;

            // Each step applies the whole delta from the start to the original snapshot, so moving
            // to (5,0) and then to (12,0) from (0,0) yields an offset of 12, not 17.
            if (this.IsMoved)
            {
                ShapeTraverse.ProcessShapes(_shapes,
                    this.OffsetFillContentForSimpleShape,
                    this.OffsetFillContentForGroupShape);
            }

            return this.IsMoved;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public void Cancel()
        {
            // Restores the same way as EndDrag but leaves the current position as it was, so the
            // deltas keep their last values.
            ShapeTraverse.ProcessShapes(_shapes,
                this.RestoreFillContentForSimpleShape,
                this.RestoreFillContentForGroupShape);
            _isDragging = false;
        }

        /// <summary>
        /// DrawShapeCenters
        /// </summary>
        public void DrawShapeCenters(Graphics g)
        {
            // Only shapes with a stored snapshot get a center cross, so shapes filled with
            // something other than an image or the current image are skipped.
            ShapeTraverse.ProcessShapes(_shapes,
                    delegate(IShape shape)
                    {
                        this.DrawCenterForSimpleShape(g, shape);
                    },
                    (shape) => { return DrawCenterForGroupShape(g, shape); });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// DrawCenterForSimpleShape
        /// </summary>
        private void DrawCenterForSimpleShape(Graphics g, IShape shape)
        {
            // Null shapes and shapes without a snapshot draw nothing.
            if ((shape != null) &&
                HasSettingsStored(shape))
            {
                EditorHelper.DrawShapeCenterCross(g, _picBox.ImageSpaceConverter, shape);
            }
        }

        /// <summary>
        /// DrawCenterForGroupShape
        /// </summary>
        private bool DrawCenterForGroupShape(Graphics g, IShape shape)
        {
            // Returns true only when the group itself was drawn at group level.
            bool cloned = false;
            if ((shape != null) &&
                HasSettingsStored(shape) &&
                ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                DrawCenterForSimpleShape(g, shape);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// ModifyOffset
        /// xDelta, yDelta: Offset amounts.
        /// </summary>
        private void ModifyOffset(StretchSettings settings,
            SizeF shapeSize, Size imageSize,
            double xDelta, double yDelta)
        {
            if (settings != null)
            {
                double offsetX = settings.Offset.X;
                double offsetY = settings.Offset.Y;

                // Center alignment carries no usable offset, so the offset that centres the scaled
                // image is worked out first and the drag is added to it. Example: shape width 200,
                // image width 100, zoom 1.5 give (200-150)/2 = 25; a drag of 10 then gives 35.
                if (settings.Align == AlignType.Center)
                {
                    double zoomFactor = UtilShape.CalcImageActualZoomFactor(
                        settings, shapeSize, imageSize);
                    offsetX = (shapeSize.Width - imageSize.Width * zoomFactor) / 2;
                    offsetY = (shapeSize.Height - imageSize.Height * zoomFactor) / 2;
                }

                settings.Offset.X = offsetX + xDelta;
                settings.Offset.Y = offsetY + yDelta;
                // Whatever the snapshot held, the edited copy ends up left-top aligned at original
                // size; the snapshot keeps its own alignment, so every step recomputes from it.
                settings.Align = AlignType.LeftTop;
                settings.StretchType = ImageStretchType.OriginalSize;
            }
        }

        /// <summary>
        /// ModifyOffset
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="xDelta">
        /// Image space.
        /// </param>
        private void ModifyOffset(FillWithCurrentImageSettings settings,
            double xDelta, double yDelta)
        {
            if (settings != null)
            {
                // ZoomFactor is a percentage and the focus moves against the drag, scaled down by
                // the zoom. Example: ZoomFactor 200 gives 2.0, so a drag of 10 lowers FocusX by 5.
                // A zero or negative zoom leaves the focus as it is and avoids a division by zero.
                double zoomFactor = settings.ZoomFactor / 100.0;
                if (zoomFactor > 0)
                {
                    settings.FocusX -= xDelta / zoomFactor;
                    settings.FocusY -= yDelta / zoomFactor;
                }
            }
        }

        /// <summary>
        /// HasSettingsStored
        /// </summary>
        private bool HasSettingsStored(IShape shape)
        {
            // True when either kind of snapshot exists for the shape.
            return (_originalStretchSettings.ContainsKey(shape) ||
                _originalFillWithCurrentImageSettings.ContainsKey(shape));
        }

        /// <summary>
        /// CalcOffsetWithRotation
        /// Calculates the offset after the projection transformation caused by rotation.
        /// (DeltaX, DeltaY) is the offset in the "outer" coordinate system.
        /// (offsetX, offsetY) is the offset in the "inner" coordinate system.
        /// </summary>
        /// <param name="shape">
        /// Determines whether the offset is projected.
        /// The result of projection is (offsetX, offsetY)
        /// </param>
        private void CalcOffsetWithRotation(IShape shape, out double offsetX, out double offsetY)
        {
            // By default, the offsets are the same.
            offsetX = DeltaX;
            // Only rotated shapes have the delta projected into their own frame; otherwise it
            // passes through unchanged.
            offsetY = DeltaY;

            if (shape != null && shape.InRotation)
            {
                UtilTransform.ProjectOffsetOnRotatedObject(shape.Rotation, ref offsetX, ref offsetY);
            }
        }

        /// <summary>
        /// OffsetFillContentForSimpleShape
        /// </summary>
        private void OffsetFillContentForSimpleShape(IShape shape)
        {
            if (shape != null)
            {
                // Fill types other than Image and CurrentImage are ignored, so their content never
                // pans.
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        OffsetFillImageForSimpleShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        OffsetFillWithCurrentImageForSimpleShape(shape);
                        break;
                }
            }
        }

        /// <summary>
        /// OffsetFillImageForSimpleShape
        /// </summary>
        private void OffsetFillImageForSimpleShape(IShape shape)
        {
            // Only shapes snapshotted at StartDrag are offset; any other shape keeps its fill.
            if (_originalStretchSettings.ContainsKey(shape))
            {
                // A fresh copy of the original is edited, so the snapshot itself is never changed
                // and later steps start from the same base.
                StretchSettings newSettings = new StretchSettings();
                newSettings.CopyFrom(_originalStretchSettings[shape]);

                double offsetX;
                double offsetY;
                CalcOffsetWithRotation(shape, out offsetX, out offsetY);

                // The body box size and fill image size feed the centering computation used for
                // center-aligned images.
                ModifyOffset(newSettings,
                    shape.BodyBox.Size,
                    shape.FillImageSize,
                    offsetX, offsetY);
                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(newSettings);
            }
        }

        /// <summary>
        /// OffsetFillWithCurrentImageForSimpleShape
        /// </summary>
        private void OffsetFillWithCurrentImageForSimpleShape(IShape shape)
        {
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings newSettings = new FillWithCurrentImageSettings();
                // Same scheme as the image case: a copy of the snapshot is edited and then copied
                // into the shape's live settings.
                newSettings.CopyFrom(_originalFillWithCurrentImageSettings[shape]);

                double offsetX;
                double offsetY;
                CalcOffsetWithRotation(shape, out offsetX, out offsetY);

                ModifyOffset(newSettings, offsetX, offsetY);
                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(newSettings);
            }
        }

        /// <summary>
        /// OffsetFillContentForGroupShape
        /// </summary>
        private bool OffsetFillContentForGroupShape(IShape shape)
        {
            bool cloned = false;
            if (shape != null)
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        // The return value reports whether the group's own fill was offset at
                        // group level.
                        cloned = OffsetFillImageForGroupShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        cloned = OffsetFillWithCurrentImageForGroupShape(shape);
                        break;
                }
            }
            return cloned;
        }

        /// <summary>
        /// OffsetFillImageForGroupShape
        /// </summary>
        private bool OffsetFillImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            // A group's fill is offset only when it has a snapshot and ShouldUpdateOnGroupLevel
            // holds; the work is then the same as for a simple shape.
            if (_originalStretchSettings.ContainsKey(shape) &&
                ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                OffsetFillContentForSimpleShape(shape);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// OffsetFillWithCurrentImageForGroupShape
        /// </summary>
        private bool OffsetFillWithCurrentImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape) &&
                ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                OffsetFillWithCurrentImageForSimpleShape(shape);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// StoreFillContentForSimpleShape
        /// </summary>
        private void StoreFillContentForSimpleShape(IShape shape)
        {
            if (shape != null)
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        StoreFillImageForSimpleShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        StoreFillWithCurrentImageForSimpleShape(shape);
                        break;
                }
            }
        }

        /// <summary>
        /// StoreFillImageForSimpleShape
        /// </summary>
        private void StoreFillImageForSimpleShape(IShape shape)
        {
            StretchSettings settings = new StretchSettings();
            settings.CopyFrom(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings);
            // An existing entry is replaced instead of being added again, since Dictionary.Add
            // throws on a duplicate key; the latest copy wins.
            if (_originalStretchSettings.ContainsKey(shape))
            {
                _originalStretchSettings[shape] = settings;
            }
            else
            {
                _originalStretchSettings.Add(shape, settings);
            }
        }

        /// <summary>
        /// StoreFillWithCurrentImageForSimpleShape
        /// </summary>
        private void StoreFillWithCurrentImageForSimpleShape(IShape shape)
        {
            FillWithCurrentImageSettings settings = new FillWithCurrentImageSettings();
            // Snapshot of the current-image fill, copied so later edits to the shape do not reach
            // it.
            settings.CopyFrom(shape.StyleSettings.FillSettings.FillWithCurrentImageSettings);
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                _originalFillWithCurrentImageSettings[shape] = settings;
            }
            else
            {
                _originalFillWithCurrentImageSettings.Add(shape, settings);
            }
        }

        /// <summary>
        /// StoreFillContentForGroupShape
        /// </summary>
        private bool StoreFillContentForGroupShape(IShape shape)
        {
            bool cloned = false;
            if (shape != null)
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        cloned = StoreFillImageForGroupShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        cloned = StoreFillWithCurrentImageForGroupShape(shape);
                        break;
                }
            }
            return cloned;
        }

        /// <summary>
        /// StoreFillImageForGroupShape
        /// </summary>
        private bool StoreFillImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            // A group's own fill is stored only when it is a ShapeGroup, CanPanContent allows
            // panning and ShouldUpdateOnGroupLevel holds; it then reports true.
            if ((shape is ShapeGroup) &&
                ShapeTraverseHelper.CanPanContent(shape) &&
                ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                StoreFillContentForSimpleShape(shape);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// StoreFillWithCurrentImageForGroupShape
        /// </summary>
        private bool StoreFillWithCurrentImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            if ((shape is ShapeGroup) &&
                ShapeTraverseHelper.CanPanContent(shape) &&
                ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                StoreFillWithCurrentImageForSimpleShape(shape);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// RestoreFillContentForSimpleShape
        /// </summary>
        private void RestoreFillContentForSimpleShape(IShape shape)
        {
            if (shape != null)
            {
                // Mirrors the store pass: only Image and CurrentImage fills are restored, each
                // from its own dictionary.
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        RestoreFillImageForSimpleShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        RestoreFillWithCurrentImageForSimpleShape(shape);
                        break;
                }
            }
        }

        /// <summary>
        /// RestoreFillImageForSimpleShape
        /// </summary>
        private void RestoreFillImageForSimpleShape(IShape shape)
        {
            // Shapes without a snapshot are left alone, so a shape added after StartDrag is never
            // restored.
            if (_originalStretchSettings.ContainsKey(shape))
            {
                StretchSettings settings = _originalStretchSettings[shape];
                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// RestoreFillWithCurrentImageForSimpleShape
        /// </summary>
        private void RestoreFillWithCurrentImageForSimpleShape(IShape shape)
        {
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings settings =
                    _originalFillWithCurrentImageSettings[shape];
                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// RestoreFillContentForGroupShape
        /// </summary>
        private bool RestoreFillContentForGroupShape(IShape shape)
        {
            bool cloned = false;
            if (shape != null)
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    // fill with image
                    case FillType.Image:
                        cloned = RestoreFillImageForGroupShape(shape);
                        break;
                        // fill with current image
                    case FillType.CurrentImage:
                        cloned = RestoreFillWithCurrentImageForGroupShape(shape);
                        break;
                }
            }
            return cloned;
        }

        /// <summary>
        /// RestoreFillImageForGroupShape
        /// </summary>
        private bool RestoreFillImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            // Unlike the store and offset checks for groups, restoring needs only a snapshot, so
            // any group stored at StartDrag gets its fill back and reports true.
            if (_originalStretchSettings.ContainsKey(shape))
            {
                StretchSettings settings = _originalStretchSettings[shape];

                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(settings);
                cloned = true;
            }
            return cloned;
        }

        /// <summary>
        /// RestoreFillWithCurrentImageForGroupShape
        /// </summary>
        private bool RestoreFillWithCurrentImageForGroupShape(IShape shape)
        {
            bool cloned = false;
            // Same rule as the image case: any stored group is restored without checking
            // ShouldUpdateOnGroupLevel.
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings settings =
                    _originalFillWithCurrentImageSettings[shape];

                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(settings);
                cloned = true;
            }
            return cloned;
        }

        #endregion
    }
}
