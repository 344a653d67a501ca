/*
 * Undoable command that applies one ShapeSpatialData to a shape on Execute and another on
 * Unexecute. Each direction transforms the shape, refreshes its resource, lets CommandHelper
 * update any modifier image and then reselects the shape; a null shape, or null data for that
 * direction, makes the step a no-op.
 */
namespace minoTec.Editor
{
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandTransformShape : Command
	{
		public CommandTransformShape(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandTransformShape_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		public void SetData(IShape shape, ShapeSpatialData newData, ShapeSpatialData oldData)
		{
			_shape = shape;
			_newData = newData;
			_oldData = oldData;
		}

		public override void Execute()
		{
			if (_shape != null && _newData != null)
			{
				ShapeHelper.TransformShape(_shape, _newData);
				_shape.UpdateResource();

				CommandHelper.CheckUpdateImageForModifier(_shape);

				// Init must have supplied the controller before this runs.
				_modifyController.SetSelectedShape(_shape);
			}
		}

		public override void Unexecute()
		{
			if (_shape != null && _oldData != null)
			{
				ShapeHelper.TransformShape(_shape, _oldData);
				_shape.UpdateResource();

				CommandHelper.CheckUpdateImageForModifier(_shape);

				_modifyController.SetSelectedShape(_shape);
			}
		}

		private IShape _shape;
		private ShapeSpatialData _oldData;
		private ShapeSpatialData _newData;
		private ShapeModifyController _modifyController;
	}
}
