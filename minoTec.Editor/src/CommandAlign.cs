/*
 * Undoable command that aligns selected shapes to an edge or the centre of the first selected
 * shape, using each shape's extents after rotation. Init supplies the modify controller and
 * alignment type, and SetData supplies the shapes. Execute computes a per-shape offset, moves the
 * shapes, refreshes modifier images and reselects them. Unexecute moves them back by the stored
 * offsets.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
	class CommandAlign : Command
	{
		protected ShapesCollection _shapes;
		protected ShapeModifyController _modifyController;
		private ObjectsAlignType _alignType = ObjectsAlignType.None;
		/// <summary>
		/// The offset applied to each moved shape, kept so Unexecute can reverse exactly the same
		/// translation.
		/// </summary>
		private Dictionary<IShape, PointF> _vShapeMovement;

		public CommandAlign(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandAlignObjects_Name;
		} // end constructor CommandAlign

		public void Init(ShapeModifyController modifyController, 
			ObjectsAlignType alignType)
		{
			_modifyController = modifyController;
			_alignType = alignType;
		} // end Init

		public override void Execute()
		{
			if (_shapes == null || _shapes.FirstSelectedShape == null)
				return;

			// Offsets are recomputed on every Execute from current positions, so a redo after an
			// undo yields the same values.
			_vShapeMovement = CalculateMovementForShapes();

			// move shapes
			foreach (IShape shape in _shapes)
			{
				if (_vShapeMovement.ContainsKey(shape))
				{
					PointF pt = _vShapeMovement[shape];
					shape.TranslateShape(pt.X, pt.Y);
				}
			}

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Execute

		public override void Unexecute()
		{
			// Without a prior Execute there are no stored offsets, and nothing is undone.
			if (_shapes == null || _vShapeMovement == null)
				return;

			foreach (IShape shape in _shapes)
			{
				if (_vShapeMovement.ContainsKey(shape))
				{
					PointF pt = _vShapeMovement[shape];
					// move back
					shape.TranslateShape(-pt.X, -pt.Y);
				}
			}

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Unexecute

		public void SetData(ShapesCollection shapes)
		{
			_shapes = shapes;
		} // end SetData

		private Dictionary<IShape, PointF> CalculateMovementForShapes()
		{
			Dictionary<IShape, PointF> vShapeMovement = 
				new Dictionary<IShape, PointF>();

			IShape orgShape = _shapes.FirstSelectedShape;
			RectangleF orgExtents = 
				ShapeHelper.GetShapeActualExtentsInRotation(orgShape);
			PointF orgCenter = UtilGraphic.CalcRectangleFCenter(orgExtents);
			bool hasNoMovement = false;

			foreach (IShape shape in _shapes)
			{
				// The reference shape is never moved and gets no entry.
				if (shape == null || shape == orgShape)
					continue;

				RectangleF extents = ShapeHelper.GetShapeActualExtentsInRotation(shape);
				PointF center = UtilGraphic.CalcRectangleFCenter(extents);

				PointF moveOffset = new PointF(0, 0);
				// hasNoMovement is true for each listed alignment type and false for any other;
				// only shapes with it true get an offset.
				hasNoMovement = true;
				switch (_alignType)
				{
					case ObjectsAlignType.LeftAlign:
						// Example: a reference left edge at 100 and this shape's left edge at 140
						// give an X offset of -40.
						moveOffset.X = orgExtents.X - extents.X;
						break;
					case ObjectsAlignType.HorizontalCenter:
						moveOffset.X = orgCenter.X - center.X;
						break;
					case ObjectsAlignType.RightAlign:
						// Example: a reference right edge at 300 and this shape's right edge at
						// 250 move it by +50.
						moveOffset.X = orgExtents.Right - extents.Right;
						break;
					case ObjectsAlignType.TopAlign:
						moveOffset.Y = orgExtents.Y - extents.Y;
						break;
					case ObjectsAlignType.VerticalCenter:
						moveOffset.Y = orgCenter.Y - center.Y;
						break;
					case ObjectsAlignType.BottomAlign:
						moveOffset.Y = orgExtents.Bottom - extents.Bottom;
						break;
					default:
						hasNoMovement = false;
						break;
				} // end switch

				if (hasNoMovement)
				{
					vShapeMovement.Add(shape, moveOffset);
				}
			} // end foreach

			return vShapeMovement;
		} // end CalculateMovementForShapes
	} // end class CommandAlign
} // end namespace minoTec.Editor
