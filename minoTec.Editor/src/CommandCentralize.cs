/*
 * Undoable command that moves a set of shapes together so that the rotated extents of the whole
 * set are centred on the canvas, either horizontally or vertically. Execute works out one X or Y
 * delta, translates every non-null shape by it, refreshes modifier images and reselects the
 * shapes. Unexecute applies the negated delta.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
	class CommandCentralize : Command
	{
		protected ShapesCollection _shapes;
		private CentralizeOption _option;
		protected ShapeModifyController _modifyController;
		protected IPicBox _picBox;
		/// <summary>
		/// Holds the delta from the last DetermineMovement, which Unexecute reuses negated.
		/// </summary>
		private float _xDelta, _yDelta;

		public CommandCentralize(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandCentralize_Name;
		} // end constructor CommandCentralize

		public void Init(IPicBox picBox, ShapeModifyController modifyController, 
			CentralizeOption option)
		{
			_picBox = picBox;
			_modifyController = modifyController;
			_option = option;
		} // end Init

		public override void Execute()
		{
			if (_shapes == null || _shapes.Count <= 0)
				return;

			DetermineMovement();

			foreach (IShape shape in _shapes)
			{
				if (shape == null)
					continue;

				shape.TranslateShape(_xDelta, _yDelta);
			}

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Execute

		public override void Unexecute()
		{
			if (_shapes == null || _shapes.Count <= 0)
				return;

			foreach (IShape shape in _shapes)
			{
				if (shape == null)
					continue;

				// move shape to the opposite direction
				shape.TranslateShape(-_xDelta, -_yDelta);
			}

			CommandHelper.CheckUpdateImageForModifiers(_shapes);
			_modifyController.SetSelectedShapes(_shapes);
		} // end Unexecute

		public void SetData(ShapesCollection shapes)
		{
			_shapes = shapes;
		} // end SetData

		private void DetermineMovement()
		{
			// Reset first, so an option other than Horizontal or Vertical moves nothing.
			_xDelta = 0;
			_yDelta = 0;

			if (_shapes != null && _shapes.Count > 0)
			{
				RectangleF extents = ShapeHelper.GetShapeExtentsInRotation(_shapes);
				// A rectangle with the size of the extents, placed by CreateRectangleFAtCenter
				// within the canvas box; only its corner is used below.
				RectangleF lpRectDest = UtilGraphic.CreateRectangleFAtCenter(_picBox.CanvasBox, 
					extents.Width, extents.Height);

				switch (_option)
				{
					case CentralizeOption.Horizontal:
						// Example: if the target starts at X=300 and the extents at X=50, every
						// shape moves 250 to the right.
						_xDelta = lpRectDest.X - extents.X;
						break;
					case CentralizeOption.Vertical:
						_yDelta = lpRectDest.Y - extents.Y;
						break;
				} // end switch
			} // end if
		} // end DetermineMovement
	} // end class CommandCentralize
} // end namespace minoTec.Editor
