/*
 * Locks every not-yet-locked shape on the active layer as one undoable step. Execute builds the
 * list, passes it to the lock manager and clears the selection; Unexecute unlocks that same list
 * and selects it again. Init must run before Execute, since both fields start as null.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor {
	/// <summary> Operation um alle Shapes des Aktuellen Layers zu locken. </summary>
	class CommandLockAllShapes : Command {
		private ShapeModifyController _modifyController = null;
		private LockedShapeManager _lockedShapes = null;

		private List<IShape> _vShapesLocked;

		/// <summary> Übergibt das Dokument. </summary>
		public CommandLockAllShapes(IPicDocument doc)
			: base(doc) {
			_name = Properties.Resources.CommandEditLockAll_Name;

			_vShapesLocked = new List<IShape>();
		}

		/// <summary> Zur Initialisierung. </summary>
		public void Init(ShapeModifyController modifyController, LockedShapeManager lockedShapes) {
			_modifyController = modifyController;
			_lockedShapes = lockedShapes;
		}

		public override void Execute() {
			DetermineShapesToLock();
			_lockedShapes.LockShapes(_vShapesLocked);

			_modifyController.SetSelectedShape(null);
		}
		public override void Unexecute() {
			_lockedShapes.UnlockShapes(_vShapesLocked);

			_modifyController.SetSelectedShapes(_vShapesLocked, false);
		}

		/// <summary>
		/// Already-locked shapes are skipped, so undo unlocks only the shapes this command locked
		/// and keeps earlier locks.
		/// </summary>
		private void DetermineShapesToLock() {
			_vShapesLocked.Clear();

			foreach (IShape shape in _doc.ActiveLayerShapes)
				if (!_lockedShapes.IsShapeLocked(shape))
					_vShapesLocked.Add(shape);
		}
	}
}
