using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Editor.Properties;
using minoTec.Render;

namespace minoTec.Editor {
	/// <summary> Operation, um die ausgewählten Shapes zu ggf. drehen und spiegeln. </summary>
	class CommandFlipShape : Command {
		/// <summary> Die Shape, die gedreht und gespiegelt werden. </summary>
		private List<IShape> _shapes;
		private ShapeModifyController _modifyController = null;

		/// <summary> Die Daten der Shapes vor dem Drehen etc., um Undo zu ermöglichen. </summary>
		Dictionary<IShape, ShapeFlipBackupData> _backupData = new Dictionary<IShape, ShapeFlipBackupData>();
		private FlipResult _flip;

		/// <summary> Übergibt die Shape. </summary>
		public CommandFlipShape(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandFlipShapes_Name;
			_shapes = new List<IShape>();
		}

		/// <summary> Zur Initialisierung. </summary>
		public void Init(ShapeModifyController modifyController) {
			_modifyController = modifyController;
		}

		/// <summary>
		/// Shapes that do not support flipping are skipped here and in the backup, so undo only
		/// touches the shapes that changed.
		/// </summary>
		public override void Execute() {
			if (_shapes == null)
				return;

			// Modifizieren
			foreach (IShape shape in _shapes)
				if (ShapeTypeInfo.SupportFlip(shape))
					shape.FlipShape(_flip);

			// Falls nötig, Bild aktualisieren
			CommandHelper.CheckUpdateImageForModifiers(_shapes);

			// Passing false to the selection call keeps the flipped shapes selected after the
			// change.
			if (_modifyController != null)
				_modifyController.SetSelectedShapes(_shapes, false);
		}

		/// <summary> Macht alle Änderungen rückgängig. </summary>
		public override void Unexecute() {
			if (_shapes != null) {
				// Daten rückspeichern
				RestoreShapesData();

				// Falls nötig, Bild aktualisieren
				CommandHelper.CheckUpdateImageForModifiers(_shapes);

				if (_modifyController != null)
					_modifyController.SetSelectedShapes(_shapes, false);
			}
		}

		/// <summary> Übergibt den Parameter. </summary>
		public void SetData(List<IShape> shapes, FlipResult flip) {
			// The backup is taken here, before Execute, so SetData must be called while the shapes
			// are still in their original state.
			_flip = flip;
			_shapes.Clear();
			_shapes.AddRange(shapes);

			BackupShapesData();
		}

		/// <summary> Sichert die Vorherigen Daten. </summary>
		void BackupShapesData() {
			_backupData.Clear();
			foreach (IShape shape in _shapes) {
				if (ShapeTypeInfo.SupportFlip(shape)) {
					// A shape listed twice is backed up only once, which keeps its first,
					// unflipped state.
					if (!_backupData.ContainsKey(shape)) {
						ShapeFlipBackupData data = ShapeFlipBackupDataHelper.GetDataForShape(shape);
						_backupData.Add(shape, data);
					}
				}
			}
		}

		/// <summary> Stellt die originalen Shape-Daten wieder her. </summary>
		void RestoreShapesData() {
			foreach (IShape shape in _shapes) {
				if (ShapeTypeInfo.SupportFlip(shape)) {
					// Shapes added after the backup have no entry and are left unchanged.
					if (_backupData.ContainsKey(shape)) {
						ShapeFlipBackupData data = _backupData[shape];
						ShapeFlipBackupDataHelper.UpdateShape(shape, data);
					}
				}
			}
		}
	}
}
