/*
 * Undoable command that turns the shadow off on a set of shapes and restores their earlier shadow
 * settings on undo. SetData and Init must run before Execute, which hands _shapes straight to
 * ShapeTraverse.ProcessShapes and then uses the controller. Undo does not go through
 * ProcessShapes; it walks the top-level list itself and, for groups, looks up each child in the
 * map.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandShapeUnsetShadow : Command
	{
		public CommandShapeUnsetShadow(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandEffectsUnsetShadow_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		public void SetData(IShape shape, ISettingBucket dataOld)
		{
			_shapes = new List<IShape>();
			_shapes.Add(shape);
			_dataOldMap = new SettingBucketMap();
			_dataOldMap.Add(shape, dataOld);
		}

		public void SetData(List<IShape> shapes, ISettingBucketMap dataOldMap)
		{
			_shapes = shapes;
			_dataOldMap = dataOldMap;
		}

		public override void Execute()
		{
			// Only UseShadow is cleared; the other shadow values stay on the shape, and undo
			// reapplies the stored old buckets.
			ShapeTraverse.ProcessShapes(_shapes, (IShape simpleShape) => UnsetShadowForSingleShape(simpleShape));

			_modifyController.SetSelectedShapes(_shapes, false);
		}

		public override void Unexecute()
		{
			if (_shapes == null)
			{
				return;
			}

			foreach (IShape shape in _shapes)
			{
				// For a group the map is searched for each direct child, not for the group itself;
				// a child that is itself a group gets its own bucket applied as a whole, without
				// going deeper.
				if (shape is ShapeGroup)
				{
					UpdateGroupShapeWithSettings(shape as ShapeGroup, _dataOldMap);
				}
				else
				{
					ISettingBucket setting = _dataOldMap.GetSettingBucket(shape);
					UpdateSingleShapeWithSettings(shape, setting);
				}
			}

			_modifyController.SetSelectedShapes(_shapes, false);
		}

		private void UpdateSingleShapeWithSettings(IShape shape, ISettingBucket setting)
		{
			if (shape != null && setting != null)
			{
				ShapePropertiesHelper.UpdateShapeShadowSettings(shape, setting);
			}
		}

		/// <summary>
		/// Applies one shared bucket to every direct child of the group; null children are skipped
		/// by UpdateSingleShapeWithSettings.
		/// </summary>
		private void UpdateGroupShapeWithSettings(ShapeGroup shape, ISettingBucket setting)
		{
			if (shape == null || setting == null)
			{
				return;
			}

			foreach (ChildShapeInfo childShapeInfo in shape)
			{
				IShape childShape = childShapeInfo.Shape;
				UpdateSingleShapeWithSettings(childShape, setting);
			}
		}

		private void UpdateGroupShapeWithSettings(ShapeGroup shape, ISettingBucketMap settings)
		{
			if (shape == null || settings == null)
			{
				return;
			}

			foreach (ChildShapeInfo childShapeInfo in shape)
			{
				IShape childShape = childShapeInfo.Shape;
				ISettingBucket setting = settings.GetSettingBucket(childShape);
				UpdateSingleShapeWithSettings(childShape, setting);
			}
		}

		private void UnsetShadowForSingleShape(IShape shape)
		{
			if (shape != null)
			{
				shape.StyleSettings.EffectSettings.ShadowSettings.UseShadow = false;
			}
		}

		private List<IShape> _shapes;
		private ISettingBucketMap _dataOldMap;
		private ShapeModifyController _modifyController;
	}
}
