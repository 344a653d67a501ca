/*
 * Applies glow settings to shapes, with undo. One bucket of new settings is applied through
 * ShapePropertiesHelper.UpdateShapeGlowSettings to every shape, and to each direct child of a
 * group. Undo instead looks up the old bucket for each shape or child in _dataOldMap. Both SetData
 * overloads store the caller's objects by reference.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CommandShapeGlow : Command
    {
        private List<IShape>                     _shapes;
        /// <summary>
        /// A single setting bucket shared by every shape the command changes.
        /// </summary>
        private ISettingBucket                   _dataNew;
        private ISettingBucketMap                _dataOldMap;
        private ShapeModifyController            _modifyController;

        public CommandShapeGlow(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandEffectsGlow_Name;
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        /// <summary>
        /// Single-shape form: wraps the shape in a list and its old settings in a one-entry map, so
        /// Execute and Unexecute take the same paths as they do for many shapes.
        /// </summary>
        public void SetData(IShape shape, ISettingBucket dataNew, ISettingBucket dataOld)
        {
            _shapes = new List<IShape>();
            _shapes.Add(shape);

            _dataNew = dataNew;

            _dataOldMap = new SettingBucketMap();
            _dataOldMap.Add(shape, dataOld);
        }

        public void SetData(List<IShape> shapes, ISettingBucket dataNew, ISettingBucketMap dataOldMap)
        {
            _shapes     = shapes;
            _dataNew    = dataNew;
            _dataOldMap = dataOldMap;
        }

        public override void Execute()
        {
            if (_shapes == null)
                return;

            foreach(IShape shape in _shapes)
            {
                // A group is not styled itself; each of its direct children receives the settings.
                if (shape is ShapeGroup)
                {
                    UpdateGroupShapeWithSettings(shape as ShapeGroup, _dataNew);
                }
                else
                {
                    UpdateSingleShapeWithSettings(shape, _dataNew);
                }
            }

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        public override void Unexecute()
        {
            if (_shapes == null)
                return;

            foreach (IShape shape in _shapes)
            {
                if (shape is ShapeGroup)
                {
                    UpdateGroupShapeWithSettings(shape as ShapeGroup, _dataOldMap);
                }
                else
                {
                    // A shape with no bucket in the map gets null, which
                    // UpdateSingleShapeWithSettings treats as nothing to restore.
                    ISettingBucket setting = _dataOldMap.GetSettingBucket(shape);
                    UpdateSingleShapeWithSettings(shape, setting);
                }
            }

            _modifyController.SetSelectedShapes(_shapes, false);
        }

        private void UpdateSingleShapeWithSettings(IShape shape, ISettingBucket setting)
        {
            if (shape == null || setting == null)
                return;

            ShapePropertiesHelper.UpdateShapeGlowSettings(shape, setting);
        }

        /// <summary>
        /// Update group shape
        /// </summary>
        private void UpdateGroupShapeWithSettings(ShapeGroup shape, ISettingBucket setting)
        {
            if (shape == null || setting == null)
                return;

            foreach(ChildShapeInfo item in shape)
            {
                IShape childShape = item.Shape;
                UpdateSingleShapeWithSettings(childShape, setting);
            }
        }

        /// <summary>
        /// Undo for groups: each child is restored from its own entry in the map, keyed by the
        /// child shape rather than by the group.
        /// </summary>
        private void UpdateGroupShapeWithSettings(ShapeGroup shape, ISettingBucketMap settings)
        {
            if (shape == null || settings == null)
                return;

            foreach (ChildShapeInfo item in shape)
            {
                IShape childShape = item.Shape;

                ISettingBucket setting = settings.GetSettingBucket(childShape);

                UpdateSingleShapeWithSettings(childShape, setting);
            }
        }
    }
}
