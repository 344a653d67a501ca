/*
 * Pans the image inside the fill of a set of shapes by one shared delta, as an undoable command.
 * Before Execute, the caller supplies the controller through Init, the shapes through SetData and
 * the delta through SetPanData. Execute walks the shapes with ShapeTraverse.ProcessShapes, using
 * one callback for simple shapes and one for groups; the group callback returns true, stored as
 * skipChildrenShapes, once a group has been panned as a whole. Before any fill setting is changed
 * in place, a copy of it goes into one of two dictionaries. Unexecute walks the shapes again and
 * copies those backups back, and both methods end by reselecting the shapes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CommandPanFillImage : Command
    {
        #region Fields

        /// <summary>
        /// Set by SetData and shared by Execute and Unexecute, so both walk the same collection.
        /// </summary>
        private ShapesCollection _shapes = null;
        private ShapeModifyController _modifyController = null;
        /// <summary>
        /// Pan delta from SetPanData, before any rotation projection; each shape gets its own
        /// projected copy in CalcOffsetWithRotation.
        /// </summary>
        private double _xDelta;
        private double _yDelta;

        /// <summary>
        /// Original stretch settings of shapes with an Image fill. A key here also marks a shape as
        /// already panned during the current Execute, so a shape reached twice is offset only once.
        /// </summary>
        private Dictionary<IShape, StretchSettings> _originalStretchSettings = null;
        /// <summary>
        /// Same role as the stretch backup, for shapes whose fill type is CurrentImage.
        /// </summary>
        private Dictionary<IShape, FillWithCurrentImageSettings> _originalFillWithCurrentImageSettings = null;

        #endregion

        #region Constructors

        public CommandPanFillImage(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandPanFillImage_Name;
            _originalStretchSettings = new Dictionary<IShape, StretchSettings>();
            _originalFillWithCurrentImageSettings = new Dictionary<IShape, FillWithCurrentImageSettings>();
        }

        #endregion

        #region Methods

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        public void SetPanData(double xDelta, double yDelta)
        {
            _xDelta = xDelta;
            _yDelta = yDelta;
        }

        #endregion

        #region Overrides

        public override void Execute()
        {
            // With no shapes, nothing is backed up or reselected.
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            // Backups are rebuilt on each Execute, so a redo after Unexecute records the restored
            // values; without the clear, the ContainsKey guards would skip every shape on redo.
            _originalStretchSettings.Clear();
            _originalFillWithCurrentImageSettings.Clear();

            ShapeTraverse.ProcessShapes(_shapes,
                new Action<IShape>(OffsetFillContentForSimpleShape),
                new Func<IShape, bool>(OffsetFillContentForGroupShape));

            _modifyController.SetSelectedShapes(_shapes);
        }

        public override void Unexecute()
        {
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            ShapeTraverse.ProcessShapes(_shapes,
                new Action<IShape>(RestoreSettingsForSimpleShape),
                new Func<IShape, bool>(RestoreSettingsForGroupShape));

            _modifyController.SetSelectedShapes(_shapes);
        }

        private void OffsetFillContentForSimpleShape(IShape shape)
        {
            if (shape == null)
            {
                return;
            }

            // Only Image and CurrentImage fills have content to pan; other fill types are left
            // untouched.
            switch(shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    OffsetFillImageForSimpleShape(shape);
                    break;

                case FillType.CurrentImage:
                    OffsetFillWithCurrentImageForSimpleShape(shape);
                    break;

                default:
                    break;
            }
        }

        private void OffsetFillImageForSimpleShape(IShape shape)
        {
            if (!ShapeTraverseHelper.CanPanContent(shape))
            {
                return;
            }

            // Membership means this shape was already backed up and offset in this pass.
            if (_originalStretchSettings.ContainsKey(shape))
            {
                return;
            }

            // The backup must come first because ModifyOffset mutates the live settings object.
            BackupSettingsForShape(shape);

            double xDelta, yDelta;
            CalcOffsetWithRotation(shape, out xDelta, out yDelta);

            // BodyBox.Size and FillImageSize are needed only to turn a centred image into an
            // explicit offset.
            ModifyOffset(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings,
                shape.BodyBox.Size, shape.FillImageSize, xDelta, yDelta);
        }

        private void OffsetFillWithCurrentImageForSimpleShape(IShape shape)
        {
            if (!ShapeTraverseHelper.CanPanContent(shape))
            {
                return;
            }

            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                return;
            }

            BackupSettingsForShape(shape);

            double xDelta, yDelta;
            CalcOffsetWithRotation(shape, out xDelta, out yDelta);

            ModifyOffset(shape.StyleSettings.FillSettings.FillWithCurrentImageSettings, xDelta, yDelta);
        }

        /// <summary>
        /// Returns false for anything that is not a ShapeGroup, so its children, if any, are still
        /// visited.
        /// </summary>
        private bool OffsetFillContentForGroupShape(IShape shape)
        {
            bool skipChildrenShapes = false;

            if (!(shape is ShapeGroup))
            {
                return skipChildrenShapes;
            }

            switch(shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    skipChildrenShapes = OffsetFillImageForGroupShape(shape);
                    break;

                case FillType.CurrentImage:
                    skipChildrenShapes = OffsetFillWithCurrentImageForGroupShape(shape);
                    break;

                default:
                    break;
            }

            return skipChildrenShapes;
        }

        private bool OffsetFillImageForGroupShape(IShape shape)
        {
            bool skipChildrenShapes = false;
            if (!ShapeTraverseHelper.CanPanContent(shape))
            {
                return skipChildrenShapes;
            }

            // A group is panned only when its fill is applied at group level; otherwise false lets
            // the traversal reach the children, which pan their own fills.
            if (!ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                return skipChildrenShapes;
            }

            if (_originalStretchSettings.ContainsKey(shape))
            {
                return skipChildrenShapes;
            }

            BackupSettingsForShape(shape);

            double xDelta, yDelta;
            CalcOffsetWithRotation(shape, out xDelta, out yDelta);

            ModifyOffset(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings,
                shape.BodyBox.Size, shape.FillImageSize, xDelta, yDelta);

            // After the group fill has been panned as a whole, true is returned.
            skipChildrenShapes = true;
            return skipChildrenShapes;
        }

        private bool OffsetFillWithCurrentImageForGroupShape(IShape shape)
        {
            bool skipChildrenShapes = false;
            if (!ShapeTraverseHelper.CanPanContent(shape))
            {
                return skipChildrenShapes;
            }

            if (!ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                return skipChildrenShapes;
            }

            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                return skipChildrenShapes;
            }

            BackupSettingsForShape(shape);

            double xDelta, yDelta;
            CalcOffsetWithRotation(shape, out xDelta, out yDelta);

            ModifyOffset(shape.StyleSettings.FillSettings.FillWithCurrentImageSettings, xDelta, yDelta);

            skipChildrenShapes = true;
            return skipChildrenShapes;
        }

        /// <summary>
        /// Makes the image position explicit before adding the delta. A Center-aligned image has
        /// its current offset rebuilt from the centring formula: shape width 200, image width 100
        /// and zoom 1 give (200 - 100 * 1) / 2 = 50, so xDelta 10 gives 60. Align is then forced to
        /// LeftTop and the stretch type to OriginalSize, so the explicit offset is what positions
        /// the image. A null settings object is ignored.
        /// </summary>
        private void ModifyOffset(StretchSettings settings, System.Drawing.SizeF shapeSize, System.Drawing.Size imageSize,
            double xDelta, double yDelta)
        {
            if (settings != null)
            {
                double originalOffsetX = settings.Offset.X;
                double originalOffsetY = settings.Offset.Y;
                if (settings.Align == AlignType.Center)
                {
                    // The zoom is computed from the settings as they are before Align and
                    // StretchType are overwritten.
                    double zoomFactor = UtilShape.CalcImageActualZoomFactor(settings, shapeSize, imageSize);
                    originalOffsetX = (shapeSize.Width - imageSize.Width * zoomFactor) / 2;
                    originalOffsetY = (shapeSize.Height - imageSize.Height * zoomFactor) / 2;
                }

                settings.Offset.X = originalOffsetX + xDelta;
                settings.Offset.Y = originalOffsetY + yDelta;
                settings.Align = AlignType.LeftTop;
                settings.StretchType = ImageStretchType.OriginalSize;
            }
        }

        /// <summary>
        /// ZoomFactor is a percentage, and the focus moves against the pan, scaled down by the
        /// zoom. ZoomFactor 200 gives 2.0, so xDelta 10 lowers FocusX by 5. A zero or negative zoom
        /// leaves the focus unchanged and avoids dividing by zero.
        /// </summary>
        private void ModifyOffset(FillWithCurrentImageSettings settings, double xDelta, double yDelta)
        {
            if (settings != null)
            {
                double zoomFactor = settings.ZoomFactor / 100.0;
                if (zoomFactor > 0)
                {
                    settings.FocusX -= xDelta / zoomFactor;
                    settings.FocusY -= yDelta / zoomFactor;
                }
            }
        }

        /// <summary>
        /// The raw delta is used as is for unrotated shapes; a rotated shape gets the delta
        /// projected onto its own rotated axes, so the image follows the pointer direction on
        /// screen.
        /// </summary>
        private void CalcOffsetWithRotation(IShape shape, out double offsetX, out double offsetY)
        {
            offsetX = _xDelta;
            offsetY = _yDelta;

            if (shape != null && shape.InRotation)
            {
                UtilTransform.ProjectOffsetOnRotatedObject(shape.Rotation, ref offsetX, ref offsetY);
            }
        }

        private void BackupSettingsForShape(IShape shape)
        {
            if (shape == null)
            {
                return;
            }

            // The fill type picks which dictionary receives the backup, matching the one the
            // Offset methods check.
            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    BackupStretchSettings(shape);
                    break;

                case FillType.CurrentImage:
                    BackupFillWithCurrentImageSettings(shape);
                    break;

                default:
                    break;
            }
        }

        private void BackupStretchSettings(IShape shape)
        {
            if (_originalStretchSettings.ContainsKey(shape))
            {
                return;
            }

            // A fresh instance is filled with CopyFrom so the backup keeps its values while the
            // live object is changed.
            StretchSettings settings = new StretchSettings();
            settings.CopyFrom(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings);
            _originalStretchSettings.Add(shape, settings);
        }

        private void BackupFillWithCurrentImageSettings(IShape shape)
        {
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                return;
            }

            FillWithCurrentImageSettings settings = new FillWithCurrentImageSettings();
            settings.CopyFrom(shape.StyleSettings.FillSettings.FillWithCurrentImageSettings);
            _originalFillWithCurrentImageSettings.Add(shape, settings);
        }

        /// <summary>
        /// Undo for a simple shape: the fill type picks the backup dictionary, and shapes with no
        /// backup stay as they are.
        /// </summary>
        private void RestoreSettingsForSimpleShape(IShape shape)
        {
            if (shape == null)
            {
                return;
            }

            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    RestoreStretchSettingsForSimpleShape(shape);
                    break;

                case FillType.CurrentImage:
                    RestoreFillWithCurrentImageForSimpleShape(shape);
                    break;

                default:
                    break;
            }
        }

        private void RestoreStretchSettingsForSimpleShape(IShape shape)
        {
            if (_originalStretchSettings.ContainsKey(shape))
            {
                StretchSettings settings = _originalStretchSettings[shape];
                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(settings);
            }
        }

        private void RestoreFillWithCurrentImageForSimpleShape(IShape shape)
        {
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings settings = _originalFillWithCurrentImageSettings[shape];
                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(settings);
            }
        }

        /// <summary>
        /// Unlike the Execute callback, this one does not check for ShapeGroup or CanPanContent;
        /// the dictionary lookup alone decides whether anything is restored.
        /// </summary>
        private bool RestoreSettingsForGroupShape(IShape shape)
        {
            bool shouldSkipChildrenShapes = false;

            if (shape == null)
            {
                return shouldSkipChildrenShapes;
            }

            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    shouldSkipChildrenShapes = RestoreStretchSettingsForGroupShape(shape);
                    break;

                case FillType.CurrentImage:
                    shouldSkipChildrenShapes = RestoreFillWithCurrentImageForGroupShape(shape);
                    break;

                default:
                    break;
            }

            return shouldSkipChildrenShapes;
        }

        /// <summary>
        /// Restores a group that was panned at group level, yet returns false, so the traversal
        /// still visits the children; children without backups stay unchanged.
        /// </summary>
        private bool RestoreStretchSettingsForGroupShape(IShape shape)
        {
            if (!ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                return false;
            }

            if (_originalStretchSettings.ContainsKey(shape))
            {
                RestoreStretchSettingsForSimpleShape(shape);
            }

            return false;
        }

        private bool RestoreFillWithCurrentImageForGroupShape(IShape shape)
        {
            if (!ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                return false;
            }

            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                RestoreFillWithCurrentImageForSimpleShape(shape);
            }

            return false;
        }
        #endregion
    }
}
