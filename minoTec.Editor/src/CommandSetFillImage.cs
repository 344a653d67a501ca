/*
 * Gives the chosen shapes an embedded image fill, with undo. Execute walks the shapes with
 * ShapeTraverse, calling SetFillImageForGroupShape for groups and SetFillImageForSimpleShape for
 * single shapes. Before each fill is applied, the shape's previous fill settings are saved in
 * _shapeData. Unexecute walks the shapes the same way, writes those saved settings back and then
 * clears them. Init and SetData must both be called before Execute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CommandSetFillImage : Command
    {
        private List<IShape>                         _shapes;
        private ShapeModifyController                _modifyController;
        /// <summary>
        /// Fill settings each shape had before Execute. The map also records which shapes are
        /// already filled, so no shape is backed up or filled twice in one run.
        /// </summary>
        private Dictionary<IShape, FillSettings>     _shapeData;

        private byte[]                               _imageData;
        private string                               _imageName;

        public CommandSetFillImage(IPicDocument doc) : base(doc)
        {
            _name       = Properties.Resources.CommandSetFillImage_Name;
            _shapeData  = new Dictionary<IShape, FillSettings>();
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public void SetData(List<IShape> shapes, string imageName, byte[] imageData)
        {
            _shapes     = shapes;
            _imageName  = imageName;
            _imageData  = imageData;
        }

        public override void Execute()
        {
            // With no shapes or no image bytes there is nothing to apply, and _shapeData keeps its
            // previous contents.
            if (_shapes == null || _shapes.Count <= 0 || _imageData == null)
                return;

            // Starting with an empty backup lets a redo record the fills as they are now.
            _shapeData.Clear();

            ShapeTraverse.ProcessShapes(_shapes, SetFillImageForSimpleShape, SetFillImageForGroupShape);

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        public override void Unexecute()
        {
            if (_shapes == null || _shapes.Count <= 0)
                return;

            ShapeTraverse.ProcessShapes(_shapes, RestoreSettingsForSimpleShape, RestoreSettingsForGroupShape);

            // Cleared after restoring so the next Execute starts with an empty backup.
            _shapeData.Clear();

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        private void SetFillImageForSimpleShape(IShape shape)
        {
            // Shape types that do not support image fill are left unchanged and get no backup
            // entry.
            if (     shape == null
                 || !ShapeTypeInfo.SupportFillImage(shape.Type)
                 ||  _shapeData.ContainsKey(shape))
                return;

            FillSettings fillSetting = new FillSettings();
            fillSetting.FillType = FillType.Image;

            fillSetting.EmbeddedImage.FileName  = _imageName;
            fillSetting.EmbeddedImage.ImageData = _imageData;

            // The backup must be taken before the update; otherwise it would capture the new image
            // fill and undo would restore nothing.
            BackupSettingsForShape(shape);

            ShapeSettingsUpdater.UpdateShapeWithFillSettings(shape, fillSetting);
        }

        /// <summary>
        /// Fills a group as one unit only when it is a group, every child supports image fill, the
        /// group is updated at group level and it has not been filled yet. The return value reports
        /// whether it did this.
        /// </summary>
        private bool SetFillImageForGroupShape(IShape shape)
        {
            bool handled = false;
            if (     shape is ShapeGroup                            // Shape is group
                 && ShapeTraverseHelper.SupportFillImage(shape)     // All child shapes support fill image
                 && ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape)
                 && !_shapeData.ContainsKey(shape))                         // Already processed?
            {
                FillSettings fillSetting = new FillSettings();
                fillSetting.FillType = FillType.Image;

                fillSetting.EmbeddedImage.FileName  = _imageName;
                fillSetting.EmbeddedImage.ImageData = _imageData;

                BackupSettingsForShape(shape);

                ShapeSettingsUpdater.UpdateShapeWithFillSettings(shape, fillSetting);
                handled = true;
            }

            return handled;
        }

        private void RestoreSettingsForSimpleShape(IShape shape)
        {
            if (    shape != null
                 && _shapeData.ContainsKey(shape))
            {
                ShapeSettingsUpdater.UpdateShapeWithFillSettings(shape, _shapeData[shape]);
            }
        }

        /// <summary>
        /// Restores only group-level shapes that have a backup, and returns true in that case.
        /// </summary>
        private bool RestoreSettingsForGroupShape(IShape shape)
        {
            bool handled = false;
            if (    shape != null
                 && ShapeSettingsHelper.ShouldUpdateOnGroupLevel(shape)
                 && _shapeData.ContainsKey(shape))
            {
                ShapeSettingsUpdater.UpdateShapeWithFillSettings(shape, _shapeData[shape]);
                handled = true;
            }

            return handled;
        }

        private void BackupSettingsForShape(IShape shape)
        {
            if (shape == null)
                return;

            FillSettings fillSetting = new FillSettings();
            fillSetting.CopyFrom(shape.StyleSettings.FillSettings);

            _shapeData.Add(shape, fillSetting);
        }
    }
}
