/*
 * Undoable command that writes shadow settings onto one or more shapes and puts the earlier
 * settings back on undo. SetData fixes the targets, one new bucket shared by all of them, and a
 * map from each shape to its own previous bucket; the single-shape overload builds that one-entry
 * list and map itself. Execute and Unexecute both walk the list through
 * ShapeTraverse.ProcessShapes and then reselect the shapes, so Init must supply the controller
 * before either runs.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandShapeShadow : Command
	{
		public CommandShapeShadow(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandEffectsShadow_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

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
			_shapes = shapes;
			_dataNew = dataNew;
			_dataOldMap = dataOldMap;
		}

		public override void Execute()
		{
			if (_shapes != null)
			{
				ShapeTraverse.ProcessShapes(_shapes, (IShape shape) => UpdateSingleShapeWithSettings(shape, _dataNew));

				_modifyController.SetSelectedShapes(_shapes, false);
			}
		}

		public override void Unexecute()
		{
			if (_shapes != null)
			{
				ShapeTraverse.ProcessShapes(_shapes, (IShape shape) => RestoreSingleShapeWithSettings(shape));

				_modifyController.SetSelectedShapes(_shapes, false);
			}
		}

		private void RestoreSingleShapeWithSettings(IShape shape)
		{
			if (shape != null)
			{
				// A shape with no entry in the old-settings map is left as it is, so undo restores
				// only the shapes the caller recorded.
				ISettingBucket settingOld = _dataOldMap.GetSettingBucket(shape);
				if (settingOld != null)
				{
					ShapePropertiesHelper.UpdateShapeShadowSettings(shape, settingOld);
				}
			}
		}

		private void UpdateSingleShapeWithSettings(IShape shape, ISettingBucket setting)
		{
			if (shape != null && setting != null)
			{
				ShapePropertiesHelper.UpdateShapeShadowSettings(shape, setting);
			}
		}

		private List<IShape> _shapes;
		private ISettingBucket _dataNew;
		private ISettingBucketMap _dataOldMap;
		private ShapeModifyController _modifyController;
	}
}
