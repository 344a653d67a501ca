/*
 * Undoable command that unlocks every shape held by the LockedShapeManager and selects them, then
 * relocks that same set and clears the selection on undo.
 */
namespace minoTec.Editor
{
	using System.Collections.Generic;
	using minoTec.Interface;
	using minoTec.Render;

	internal class CommandUnlockShapes : Command
	{
		public CommandUnlockShapes(IPicDocument doc)
			: base(doc)
		{
			_name = Properties.Resources.CommandEditUnlock_Name;
			_vShapesLocked = new List<IShape>();
		}

		public void Init(ShapeModifyController modifyController, LockedShapeManager lockedShapes)
		{
			_modifyController = modifyController;
			_lockedShapes = lockedShapes;
		}

		public override void Execute()
		{
			// The snapshot must be taken before UnlockAll, because Unexecute relocks only the
			// shapes recorded here; it is rebuilt on every Execute.
			GetLockedShapes();

			_lockedShapes.UnlockAll();
			_modifyController.SetSelectedShapes(_vShapesLocked, false);
		}

		public override void Unexecute()
		{
			_lockedShapes.LockShapes(_vShapesLocked);
			_modifyController.Unselect();
		}

		private void GetLockedShapes()
		{
			_vShapesLocked.Clear();

			foreach (IShape shape in _lockedShapes)
			{
				_vShapesLocked.Add(shape);
			}
		}

		private ShapeModifyController _modifyController;
		private LockedShapeManager _lockedShapes;
		private List<IShape> _vShapesLocked;
	}
}
