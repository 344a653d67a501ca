/*
 * Undoable command that dissolves a ShapeGroup into its children in the document and rebuilds the
 * group on undo. Execute records the group's index, deletes the group and inserts each child at
 * consecutive indices from there; Unexecute deletes the children the group lists, re-adds the
 * group and moves it back to that index. SetData and Init must run first, and a null group makes
 * both directions no-ops.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandUngroupShapes : Command
	{
		public CommandUngroupShapes(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandUngroup_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		public override void Execute()
		{
			if (_shape == null)
			{
				return;
			}

			_shapeIndex = _doc.GetShapeIndex(_shape);
			ShapesCollection collection = GetShapeCollectionFromGroup(_shape);

			_doc.DeleteShape(_shape);

			// A group at index 2 with three children puts them at 2, 3 and 4, keeping their order
			// where the group stood.
			int currentIndex = _shapeIndex;
			foreach (IShape childShape in collection)
			{
				_doc.AddShape(childShape);
				_doc.SetShapeIndex(childShape, currentIndex);
				currentIndex++;
			}

			_modifyController.SetSelectedShapes(collection);
		}

		public override void Unexecute()
		{
			if (_shape != null)
			{
				int count = _shape.Count;
				for (int i = 0; i < count; i++)
				{
					IShape item = _shape.GetShape(i);
					_doc.DeleteShape(item);
				}

				_doc.AddShape(_shape);
				_doc.SetShapeIndex(_shape, _shapeIndex);

				_modifyController.SetSelectedShape(_shape);
			}
		}

		public void SetData(ShapeGroup shape)
		{
			_shape = shape;
		}

		private ShapesCollection GetShapeCollectionFromGroup(ShapeGroup shapeGroup)
		{
			ShapesCollection collection = new ShapesCollection();

			List<IShape> shapeList = new List<IShape>();
			Dictionary<int, int> shapeTabOrderMap = new Dictionary<int, int>();

			int tabOrder = 0;
			int baseShapeIndex = _doc.GetShapeIndex(shapeGroup);

			int count = shapeGroup.Count;
			for (int i = 0; i < count; i++)
			{
				IShape shape = shapeGroup.GetShape(i);

				shapeList.Add(shape);
				// Maps each child's position in the group to its target document index, which is
				// the group's index plus that position.
				shapeTabOrderMap.Add(tabOrder, tabOrder + baseShapeIndex);

				tabOrder++;
			}

			collection.SetData(shapeList, shapeTabOrderMap);

			return collection;
		}

		private int _shapeIndex;
		protected ShapeGroup _shape;
		protected ShapeModifyController _modifyController;
	}
}
