/*
 * Locks a given set of shapes as one undoable step, following the same path as locking the whole
 * layer but over the collection passed to SetData. Init and SetData must both run before Execute.
 * The collection is held by reference, so changes made to it before Execute change what gets
 * locked.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor {
	/// <summary> Operation um Shapes zu locken. </summary>
	class CommandLockShapes : Command {
		private ShapeModifyController _modifyController = null;
		private LockedShapeManager _lockedShapes = null;

		private ShapesCollection _shapes;
		private List<IShape> _vShapesLocked;

		/// <summary> Übergibt das Dokument. </summary>
		public CommandLockShapes(IPicDocument doc)
			: base(doc) {
			_name = Properties.Resources.CommandEditLock_Name;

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

		/// <summary> Übergibt die Shapes. </summary>
		public void SetData(ShapesCollection shapes) {
			_shapes = shapes;
		}

		/// <summary>
		/// Shapes that are already locked are left out, so Unexecute unlocks and reselects only
		/// shapes this command changed; clearing first keeps a repeated Execute from adding
		/// duplicates.
		/// </summary>
		private void DetermineShapesToLock() {
			_vShapesLocked.Clear();

			foreach (IShape shape in _shapes)
				if (!_lockedShapes.IsShapeLocked(shape))
					_vShapesLocked.Add(shape);
		}
	}
}
