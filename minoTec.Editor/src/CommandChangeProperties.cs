/*
 * Applies one bucket of new settings to one or more shapes and puts back each shape's own old
 * settings on undo. SetData stores the shape list, a clone of the new bucket and the old settings
 * keyed by shape. Init must supply the modify controller before Execute or Unexecute runs, because
 * both methods use it to create a Graphics for the text auto-size checks and to reselect the
 * shapes. Both passes hand simple shapes and groups to separate callbacks through
 * ShapeTraverse.ProcessShapes. Scale bars get extra handling: their text is regenerated when the
 * unit changes and put back from the old bucket on undo.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Command for change properties of a shape
    /// </summary>
    internal class CommandChangeProperties : Command
    {
        /// <summary>
        /// The one-shape SetData overloads wrap the shape in a new list. The list overload keeps
        /// the caller's list reference.
        /// </summary>
        private List<IShape>            _shapes;
        /// <summary>
        /// Holds the result of Clone on the caller's bucket, not the caller's bucket itself, and it
        /// is applied unchanged to every shape.
        /// </summary>
        private ISettingBucket          _dataNew;
        /// <summary>
        /// Old settings are kept per shape, so undo can give each shape a different bucket. The
        /// scale bar branch allows for a shape that has no entry and so returns null.
        /// </summary>
        private ISettingBucketMap       _dataOldMap;
        private ShapeModifyController   _modifyController;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CommandChangeProperties(IPicDocument doc)
            : base(doc)
        {
            _name = Resources.CommandChangeProperties_Name;
        }
        #endregion

        #region Members
        /// <summary>
        /// initialize this command
        /// </summary>
        /// <param name="modifyController"></param>
        public void Init(ShapeModifyController modifyController)
        {
            // Execute and Unexecute both use this controller without a null check, so Init must
            // run before either of them.
            _modifyController = modifyController;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            // If SetData was never called, there is nothing to apply.
            if (_shapes == null)
                return;

            // The Graphics is passed to the auto-size checks and is disposed when the using block
            // ends, before images are refreshed and the selection is set.
            using (Graphics g = _modifyController.CreateGraphicsFromControl())
            {
                // Simple shapes get the full update, including the scale bar and auto-size work.
                // Groups go to ChangePropertyForGroupShape, which only acts on group-level
                // buckets.
                ShapeTraverse.ProcessShapes(_shapes, shape => { ChangePropertyForSimpleShape(g, shape); }, ChangePropertyForGroupShape);

                // A second auto-size pass runs over the whole list once every shape holds its new
                // settings.
                UtilShape.CheckShapesAutoSizeForText(g, _shapes);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes, false);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shapes == null)
                return;

            using (Graphics g = _modifyController.CreateGraphicsFromControl())
            {
                // Undo uses the same traversal with the restore callbacks, but it has no list-wide
                // auto-size pass; only the per-shape check runs.
                ShapeTraverse.ProcessShapes(_shapes, shape => { RestorePropertyForSimpleShape(g, shape); }, RestorePropertyForGroupShape);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        /// <summary>
        /// Set data before "Execute"
        /// </summary>
        public void SetData(IShape shape, ISettingBucket dataNew, ISettingBucket dataOld)
        {
            // Single shape with a single old bucket: the clone is filed in a new map under that
            // shape, so later lookups by shape find it.
            _shapes = new List<IShape>();
            _shapes.Add(shape);

            _dataNew = dataNew.Clone() as ISettingBucket;
            _dataOldMap = new SettingBucketMap();
            _dataOldMap.Add(shape, dataOld.Clone() as ISettingBucket);
        }

        /// <summary>
        /// Set data with shape set specified
        /// </summary>
        public void SetData(IShape shape, ISettingBucket dataNew, ISettingBucketMap dataOldMap)
        {
            _shapes = new List<IShape>();
            _shapes.Add(shape);

            _dataNew = dataNew.Clone() as ISettingBucket;
            // The whole old-settings map is cloned. The new bucket is still applied to the one
            // shape.
            _dataOldMap = dataOldMap.Clone() as ISettingBucketMap;
        }

        /// <summary>
        /// Set data with shape set specified
        /// </summary>
        public void SetData(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOldMap)
        {
            // The list is kept by reference, so if the caller later changes this list, the set of
            // shapes the command touches changes too.
            _shapes = shapes;

            _dataNew = dataNew.Clone() as ISettingBucket;
            _dataOldMap = dataOldMap.Clone() as ISettingBucketMap;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// change shape properties
        /// </summary>
        private void ChangePropertyForSimpleShape(Graphics g, IShape shape)
        {
            if (shape == null)
                return;

            // Settings are applied first. The unit comparison below only reads the old and new
            // buckets, not the shape.
            ShapePropertiesHelper.UpdateShapeWithSettings(shape, _dataNew);

            if (shape is ShapeScaleBar)
            {
                ScaleBarSettings settingsnew = _dataNew.GetDataSettings((int)DataSettingType.ScaleBar) as ScaleBarSettings;
                ScaleBarSettings settingsold = null;
                ISettingBucket bucketold = _dataOldMap.GetSettingBucket(shape);
                if (bucketold != null)
                {
                    settingsold = bucketold.GetDataSettings((int)DataSettingType.ScaleBar) as ScaleBarSettings;
                }

                // If either bucket has no ScaleBar settings, the text is left as
                // UpdateShapeWithSettings made it.
                if (settingsnew != null && settingsold != null)
                {
                    // For example, an old bucket in one unit and a new bucket in a different unit
                    // regenerate the bar's text; an unchanged unit keeps the current text.
                    if (!UnitHelper.SameUnit(settingsnew.UnitID, settingsold.UnitID))
                    {
                        ((ShapeScaleBar)shape).AutoUpdateText();
                    }
                }
            }

            // The size check runs last, after any text regeneration.
            UtilShape.CheckSimpleShapeAutoSizeForText(g, shape);
        }

        /// <summary>
        /// change group shape properties
        /// </summary>
        private bool ChangePropertyForGroupShape(IShape shape)
        {
            // The method returns false without touching the shape unless the shape is a ShapeGroup
            // and the bucket is marked group-level. It returns true only after that update.
            if ((shape as ShapeGroup == null) || _dataNew.IsGroupLevel == false)
                return false;

            ShapePropertiesHelper.UpdateShapeWithSettings(shape, _dataNew);

            return true;
        }

        /// <summary>
        /// restore shape properties
        /// </summary>
        private void RestorePropertyForSimpleShape(Graphics g, IShape shape)
        {
            if (shape == null)
                return;

            ISettingBucket bucketold = _dataOldMap.GetSettingBucket(shape);
            ShapePropertiesHelper.UpdateShapeWithSettings(shape, bucketold);

            // Auto-size runs here before the scale bar text is put back below.
            UtilShape.CheckSimpleShapeAutoSizeForText(g, shape);

            // if the shape is scaleBar, and we have changed unit, need restore the text
            if (shape is ShapeScaleBar && bucketold != null)
            {
                // Undoes AutoUpdateText by copying the text saved in the old bucket's Text
                // settings.
                BlockText blockText = bucketold.GetDataSettings((int)DataSettingType.Text) as BlockText;
                if (blockText != null)
                {
                    shape.BlockText.Text = blockText.Text;
                }
            }
        }

        /// <summary>
        /// restore group shape properties
        /// </summary>
        private bool RestorePropertyForGroupShape(IShape shape)
        {
            // Any shape that is not a ShapeGroup is left for the simple-shape path.
            if (shape as ShapeGroup == null)
                return false;

            ISettingBucket bucketold = _dataOldMap.GetSettingBucket(shape);
            ShapePropertiesHelper.UpdateShapeWithSettings(shape, bucketold);

            // This returns false even after restoring the group, whereas
            // ChangePropertyForGroupShape returns true after applying.
            return false;
        }
        #endregion
    }
}
