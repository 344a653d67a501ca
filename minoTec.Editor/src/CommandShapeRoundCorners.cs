/*
 * Changes the round-corner effect settings on shapes, with undo, keeping clones of the new
 * settings and of the old-settings map that are taken when SetData runs. Execute and Unexecute
 * both run ShapeTraverse.ProcessShapes with a simple-shape callback. The callback copies
 * round-corner settings into the shape and then rebuilds its corner points.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CommandShapeRoundCorners : Command
    {
        private List<IShape>                    _shapes;
        private ISettingBucket                  _dataNew;
        private ISettingBucketMap               _dataOldMap;

        private ShapeModifyController           _modifyController;

        public CommandShapeRoundCorners(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandEffectsRoundCorners_Name;
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public void SetData(IShape shape, ISettingBucket dataNew, ISettingBucket dataOld)
        {
            _shapes = new List<IShape>();
            _shapes.Add(shape);

            // The arguments must implement ICloneable; otherwise the as cast yields null and the
            // Clone call throws.
            _dataNew = (dataNew as ICloneable).Clone() as ISettingBucket;

            _dataOldMap = new SettingBucketMap();
            _dataOldMap.Add(shape, (dataOld as ICloneable).Clone() as ISettingBucket);
        }

        public void SetData(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOldMap)
        {
            _shapes     = shapes;
            _dataNew    = (dataNew as ICloneable).Clone() as ISettingBucket;
            _dataOldMap = (dataOldMap as ICloneable).Clone() as ISettingBucketMap;
        }

        public override void Execute()
        {
            ShapeTraverse.ProcessShapes(_shapes, ChangeRoundCornersSettingsForSimpleShape);

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        public override void Unexecute()
        {
            ShapeTraverse.ProcessShapes(_shapes, RestoreRoundCornersSettingsForSimpleShape);

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        private void ChangeRoundCornersSettingsForSimpleShape(IShape shape)
        {
            if (shape == null)
                return;

            // The bucket must hold a RoundCornersSettings under the round-corners key, because the
            // direct cast throws otherwise.
            RoundCornersSettings settingNew = (RoundCornersSettings)_dataNew.GetDataSettings((int)DataSettingType.RoundCornersEffect);

            shape.StyleSettings.EffectSettings.RoundCorners.CopyFrom(settingNew);

            // Corner points are recomputed after the settings change so that the shape's geometry
            // follows the new settings.
            shape.UpdateRoundCornerPoints();
        }

        private void RestoreRoundCornersSettingsForSimpleShape(IShape shape)
        {
            if (shape == null)
                return;

            // Shapes that have no entry in the saved map are left as they are.
            ISettingBucket setting = _dataOldMap.GetSettingBucket(shape);
            if (setting != null)
            {
                RoundCornersSettings settingOld = (RoundCornersSettings)setting.GetDataSettings((int)DataSettingType.RoundCornersEffect);

                shape.StyleSettings.EffectSettings.RoundCorners.CopyFrom(settingOld);

                shape.UpdateRoundCornerPoints();
            }
        }
    }
}
