using System.Collections.Generic;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor {

	/// <summary> Operation um ausgewählte Shapes zu gruppieren. </summary>
	class CommandGroupShapes : Command {
		/// <summary> Die gruppierten Shapes. </summary>
		protected ShapesCollection _shapes;

		// Die erstellte Shape
		private ShapeGroup _shapeGroup;

		/// <summary> Die ModifyShapesTool. </summary>
		protected ShapeModifyController _modifyController;


		/// <summary> Übergibt die Shape. </summary>
		public CommandGroupShapes(IPicDocument doc)
			: base(doc) {
			_name = Properties.Resources.CommandGroup_Name;
		}

		/// <summary> Übergibt die Tools. </summary>
		public void Init(ShapeModifyController modifyController) {
			_modifyController = modifyController;
		}

		public override void Execute() {
			if (_shapes == null)
				return;

			// Die SHapes Sortiert nach Layer und Index
			List<ShapeIndex> shapes = _shapes.GetShapesInStoreOrder();
			if (shapes == null || shapes.Count <= 0)
				return;

			// Shapes in einfache Liste
			List<IShape> listShapes = new List<IShape>();
			foreach (ShapeIndex shape in shapes)
				AppendShapeToList(listShapes, shape.Shape);

			// Group erstellen
			_shapeGroup = UtilShape.CreateGroupShape(listShapes);

			// Index merken
			int index = shapes[0].Index;

			// Shapes entfernen
			foreach (ShapeIndex shape in shapes)
				_doc.DeleteShape(shape.Shape);

			// Neues Shape hinzufügen
			_doc.AddShape(_shapeGroup);
			_doc.SetShapeIndex(_shapeGroup, index);

			// Auswählen
			_modifyController.SetSelectedShape(_shapeGroup);
		}

		/// <summary>
		/// Undo relies on _shapes still holding the original shapes with their stored indexes.
		/// </summary>
		public override void Unexecute() {
			if (_shapeGroup == null || _shapes == null)
				return;

			// Das gruppierte Shape entfernen
			_doc.DeleteShape(_shapeGroup);

			// Alle Shapes sortiert nach Layer und Index
			List<ShapeIndex> shapes = _shapes.GetShapesInStoreOrder();
			if (shapes == null || shapes.Count <= 0)
				return;

			// Alles wieder herstellen	
			foreach (ShapeIndex shape in shapes) {
				_doc.AddShape(shape.Shape);
				_doc.SetShapeIndex(shape.Shape, shape.Index);
			}

			// Selektion wieder herstellen
			_modifyController.SetSelectedShapes(_shapes);
		}

		/// <summary> Übergibt den Parameter. </summary>
		public void SetData(ShapesCollection shapes) {
			_shapes = shapes;
		}

		void AppendShapeToList(List<IShape> shapes, IShape shape) {
			if (shape == null)
				return;

			if (shape is ShapeGroup) {
				// Die eingelebenden shapes
				foreach (ChildShapeInfo child in shape as ShapeGroup)
					shapes.Add(child.Shape);
			} else
				shapes.Add(shape);
		}
	}
}
