/*
 * Undoable command that replaces one shape with the pieces, up to two ShapeJaggedRectangle shapes,
 * produced by SplitShapeHelper. Execute removes the original and inserts the pieces where it
 * stood; Unexecute deletes the pieces, puts the original back at its recorded index and disposes
 * the pieces. The original is only removed from the document here, never disposed, so undo can
 * return it.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandSplitShape : Command
	{
		public CommandSplitShape(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandSplitShape_Name;
		}

		public void Init(ShapeModifyController modifyController)
		{
			_modifyController = modifyController;
		}

		public void SetData(IShape shape, SplitShapeOperation operationData)
		{
			_originalShape = shape;
			_operationData = operationData;
		}

		public override void Execute()
		{
			// Disposes pieces left from an earlier run so that each Execute splits the original
			// afresh.
			CleanUpNewShapes();

			SplitShapeHelper.SplitShape(_originalShape, _operationData, out _newShape1, out _newShape2);
			// If the split yields no piece, the document is left untouched and _originalShapeIndex
			// keeps its old value.
			if (_newShape1 != null || _newShape2 != null)
			{
				_originalShapeIndex = _doc.GetShapeIndex(_originalShape);
				_doc.DeleteShape(_originalShape);

				AddShapes(_newShape1, _newShape2);
			}
		}

		public override void Unexecute()
		{
			if (_originalShape != null && (_newShape1 != null || _newShape2 != null))
			{
				_doc.DeleteShape(_newShape1);
				_doc.DeleteShape(_newShape2);
				_doc.AddShapeAt(_originalShape, _originalShapeIndex);
				_modifyController.SetSelectedShape(_originalShape);

				CleanUpNewShapes();
			}
		}

		private void CleanUpNewShapes()
		{
			if (_newShape1 != null)
			{
				_newShape1.Dispose();
				_newShape1 = null;
			}

			if (_newShape2 != null)
			{
				_newShape2.Dispose();
				_newShape2 = null;
			}
		}

		private void AddShapes(IShape shape1, IShape shape2)
		{
			List<IShape> shapesToAdd = new List<IShape>();
			if (shape1 != null)
			{
				shapesToAdd.Add(shape1);
			}
			if (shape2 != null)
			{
				shapesToAdd.Add(shape2);
			}

			int count = shapesToAdd.Count;
			// Pieces take consecutive slots from the original's index: an original at index 4 puts
			// the first piece at 4 and the second at 5.
			int orgShapeIndex = _originalShapeIndex;
			for (int i = 0; i < count; i++)
			{
				_doc.AddShapeAt(shapesToAdd[i], orgShapeIndex);
				orgShapeIndex++;
			}

			_modifyController.SetSelectedShapes(shapesToAdd, false);
		}

		private int _originalShapeIndex = -1;

		private ShapeModifyController _modifyController;
		private SplitShapeOperation _operationData;
		private IShape _originalShape;
		private ShapeJaggedRectangle _newShape1;
		private ShapeJaggedRectangle _newShape2;
	}
}
