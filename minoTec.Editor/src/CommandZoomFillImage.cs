/*
 * Scales the fill image of a set of shapes by a multiplier as an undoable command, and puts the
 * old fill settings back on undo. Execute walks the shapes through ShapeTraverse.ProcessShapes,
 * which is given one handler for simple shapes and one for groups. Before a shape's fill is
 * changed, a copy of its current settings goes into one of two dictionaries keyed by shape, and
 * Unexecute copies those values back. An Image fill gets a new percent zoom, plus a new offset
 * when it is aligned top-left. A CurrentImage fill has its ZoomFactor multiplied. Both Execute and
 * Unexecute reselect the shapes through the controller given to Init, so Init and SetData come
 * before Execute, while SetZoomFactor is optional.
 */
using System.Collections.Generic;
using minoTec.Document;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
    internal class CommandZoomFillImage : Command
    {
        private ShapesCollection _shapes = null;
        private ShapeModifyController _modifyController = null;
        /// <summary>
        /// Each dictionary holds the settings a shape had before the zoom. It also works as a
        /// guard: a shape already present is not zoomed again during the same Execute, even if the
        /// traversal reaches it twice.
        /// </summary>
        private Dictionary<IShape, StretchSettings> _originalStretchSettings = null;
        private Dictionary<IShape, FillWithCurrentImageSettings> _originalFillWithCurrentImageSettings = null;
        /// <summary>
        /// The default of 1.0 keeps the zoom the same. A value of zero or less still records a
        /// backup for each shape, but it leaves every zoom unchanged.
        /// </summary>
        private double _zoomMultiplier = 1.0;

        public CommandZoomFillImage(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandZoomFillImage_Name;
            _originalStretchSettings = new Dictionary<IShape, StretchSettings>();
            _originalFillWithCurrentImageSettings = new Dictionary<IShape, FillWithCurrentImageSettings>();
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }
        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }
        public void SetZoomFactor(double zoomMultiplier)
        {
            _zoomMultiplier = zoomMultiplier;
        }
        public override void Execute()
        {
            if (_shapes != null && _shapes.Count > 0)
            {
                // Backups from an earlier Execute are dropped, so a redo after an undo records the
                // settings the shapes have at that moment.
                _originalStretchSettings.Clear();
                _originalFillWithCurrentImageSettings.Clear();

                // The group handler returns true only when it changed the group's own fill.
                ShapeTraverse.ProcessShapes(_shapes, ZoomFillImageForSimpleShape, ZoomFillImageForGroupShape);
                
                _modifyController.SetSelectedShapes(_shapes);
            }
        }
        public override void Unexecute()
        {
            if ( _shapes != null && _shapes.Count > 0 )
            {
                // The dictionaries are kept after restoring, so calling this a second time writes
                // the same original values again.
                ShapeTraverse.ProcessShapes(_shapes, RestoreSettingsForSimpleShape, RestoreSettingsForGroupShape);

                _modifyController.SetSelectedShapes(_shapes);
            }
        }

        /// <summary>
        /// Shapes that are null, or that fail CanZoomInContent, are left as they are.
        /// </summary>
        private void ZoomFillImageForSimpleShape(IShape shape)
        {
            //zoom fill image for simple shape, and do not process group
            if (shape == null || ! ShapeTraverseHelper.CanZoomInContent(shape))
                return;

            switch (shape.StyleSettings.FillSettings.FillType)
            {
                case FillType.Image:
                    {
                        // The ContainsKey check means each shape is zoomed at most once per
                        // Execute.
                        if (! _originalStretchSettings.ContainsKey(shape))
                        {
                            BackupSettingsForShape(shape);
                            ChangeZoomFactor(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings, shape.BodyBox.Size, shape.FillImageSize, _zoomMultiplier);
                        }
                    }
                    break;
                case FillType.CurrentImage:
                    {
                        if (! _originalFillWithCurrentImageSettings.ContainsKey(shape))
                        {
                            BackupSettingsForShape(shape);
                            // The backup is taken first, so undo still works when the multiplier
                            // is zero or less and nothing is scaled.
                            if (_zoomMultiplier > 0)
                            {
                                // For example, a ZoomFactor of 100 with a multiplier of 1.25
                                // becomes 125.
                                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.ZoomFactor *= _zoomMultiplier;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Acts only on a ShapeGroup that passes CanZoomInContent and ShouldUpdateOnGroupLevel. It
        /// returns false for other fill types and for a group that was already backed up.
        /// </summary>
        private bool ZoomFillImageForGroupShape(IShape shape)
        {
            bool continueAtGroupLevel = false;
            if ((shape is ShapeGroup) && ShapeTraverseHelper.CanZoomInContent(shape) && ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape))
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    case FillType.Image:
                        {
                            if (!_originalStretchSettings.ContainsKey(shape))
                            {
                                BackupSettingsForShape(shape);
                                ChangeZoomFactor(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings, shape.BodyBox.Size, shape.FillImageSize, _zoomMultiplier);
                                continueAtGroupLevel = true;
                            }
                        }
                        break;
                    case FillType.CurrentImage:
                        {
                            if (!_originalFillWithCurrentImageSettings.ContainsKey(shape))
                            {
                                BackupSettingsForShape(shape);
                                if (_zoomMultiplier > 0)
                                {
                                    shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.ZoomFactor *= _zoomMultiplier;
                                }
                                continueAtGroupLevel = true;
                            }
                        }
                        break;
                }
            }

            return continueAtGroupLevel;
        }

        /// <summary>
        /// Picks the backup by the shape's fill type at restore time. A shape with no entry in the
        /// matching dictionary is left as it is.
        /// </summary>
        private void RestoreSettingsForSimpleShape(IShape shape)
        {
            //only restore simple shape settings
            if (shape != null)
            {
                switch (shape.StyleSettings.FillSettings.FillType)
                {
                    case FillType.Image:
                        RestoreStrechSettings(shape);
                        break;
                    case FillType.CurrentImage:
                        RestoreFillWithCurrentImageSettings(shape);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Looks only in the stretch backup. It returns true when it found a backup and copied it
        /// back onto the group.
        /// </summary>
        private bool RestoreSettingsForGroupShape(IShape shape)
        {
            //only restore group shape settings
            bool continueAtGroupLevel = false;
            if ((shape != null) && ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape) && _originalStretchSettings.ContainsKey(shape))
            {
                StretchSettings originalStretchSetting = _originalStretchSettings[shape];
                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(originalStretchSetting);
                continueAtGroupLevel = true;
            }

            return continueAtGroupLevel;
        }
        /// <summary>
        /// The new zoom factor is the zoom the image was drawn at (a fitted or original-size image
        /// included) times the multiplier, and ZoomByPercent makes it take effect. For a top-left
        /// aligned image the offset is recomputed first, from the settings as they were, so the
        /// point under the shape center stays put.
        /// </summary>
        private void ChangeZoomFactor(StretchSettings settings, System.Drawing.SizeF shapeBoxSize, System.Drawing.Size imageSize, double zoomMultiplier)
        {
            if (settings == null || zoomMultiplier <= 0)
                return;

            if (settings.Align == AlignType.LeftTop)
            {
                double offsetX, offsetY;
                CalcImageNewOffset(settings, shapeBoxSize, imageSize, zoomMultiplier, out offsetX, out offsetY);
                settings.Offset.X = offsetX;
                settings.Offset.Y = offsetY;
            }
            // CalcImageActualZoomFactor gives a scale where 1 means full size, so it is turned
            // into percent. For example, an image drawn at 0.5 with a multiplier of 2 gets a
            // ZoomFactor of 0.5 × 100 × 2 = 100.
            settings.ZoomFactor = UtilShape.CalcImageActualZoomFactor(settings, shapeBoxSize, imageSize) * 100.0 * zoomMultiplier;
            settings.StretchType = ImageStretchType.ZoomByPercent;
        }
        /// <summary>
        /// Maps the shape center back into image coordinates using the old zoom and offset, then
        /// forward again with the new zoom. Example: a 200×100 box has its center at (100,50). With
        /// offset (0,0), actual zoom 1 and multiplier 2, that center is image point (100,50), and
        /// the new offset is (100 − 200, 50 − 100) = (−100, −50).
        /// </summary>
        private void CalcImageNewOffset(StretchSettings settings, System.Drawing.SizeF shapeBoxSize, System.Drawing.Size imageSize, double zoomMultiplier, out double offsetX, out double offsetY)
        {
            double actualZoomFactor = UtilShape.CalcImageActualZoomFactor(settings, shapeBoxSize, imageSize);
            double originOffsetX = settings.Offset.X;
            double originOffsetY = settings.Offset.Y;

            ImageStretchType stretchType = settings.StretchType;
            if (stretchType == ImageStretchType.FitToFill)
            {
                //when stretch type is fit, when zoom in, we need to change the original offset to 0,0
                //so that, we can get a expected new offset
                originOffsetX = 0;
                originOffsetY = 0;
            }

            double newZoomFactor = actualZoomFactor * zoomMultiplier;
            //calc new Offset.
            double shapeCenterX = shapeBoxSize.Width / 2.0;
            double shapeCenterY = shapeBoxSize.Height / 2.0;
            double shapeCenterInImageCoordX = (shapeCenterX - originOffsetX) / actualZoomFactor;
            double shapeCenterInImageCoordY = (shapeCenterY - originOffsetY) / actualZoomFactor;

            offsetX = shapeCenterX - shapeCenterInImageCoordX * newZoomFactor;
            offsetY = shapeCenterY - shapeCenterInImageCoordY * newZoomFactor;
        }
        private void RestoreStrechSettings(IShape shape)
        {
            if (_originalStretchSettings.ContainsKey(shape))
            {
                StretchSettings originalStretchSetting = _originalStretchSettings[shape];
                shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.CopyFrom(originalStretchSetting);
            }
        }
        private void RestoreFillWithCurrentImageSettings(IShape shape)
        {
            if (_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings originalSetting = _originalFillWithCurrentImageSettings[shape];
                shape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(originalSetting);
            }
        }

        /// <summary>
        /// Fill types other than Image and CurrentImage store nothing, so there is nothing to
        /// restore for them.
        /// </summary>
        private void BackupSettingsForShape(IShape shape)
        {
            if (shape == null)
                return;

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
            if (!_originalStretchSettings.ContainsKey(shape))
            {
                // A separate copy is stored, so the later zoom on the live settings does not
                // change the backup.
                StretchSettings settings = new StretchSettings();
                settings.CopyFrom(shape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings);
                _originalStretchSettings.Add(shape, settings);
            }
        }
        private void BackupFillWithCurrentImageSettings(IShape shape)
        {
            if (!_originalFillWithCurrentImageSettings.ContainsKey(shape))
            {
                FillWithCurrentImageSettings setting = new FillWithCurrentImageSettings();
                setting.CopyFrom(shape.StyleSettings.FillSettings.FillWithCurrentImageSettings);
                _originalFillWithCurrentImageSettings.Add(shape, setting);
            }
        }
    }
}
