#define EnableDoubleControlPoints

using minoTec.Render;
using System.Windows.Forms;
using minoTec.Interface;
using System.Drawing;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape creator for bezier curve object.
	/// </summary>
    internal class BezierCurveCreator : ShapeCreator
    {
		#region State
		
		private CreateBezierProgress _progress;

		#endregion 

		#region Constructors
		
		public BezierCurveCreator()
		{
			_progress = CreateBezierProgress.Idle;
		}

		#endregion
		
		#region Mouse Events Handlers
		
		/// <summary>
		/// The cross cursor is set on every move, even when no shape is being created.
		/// </summary>
		public override void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor cross = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
			SetCursor(cross);

			// Do nothing if this instance is not editing a shape.
			if (!IsEditing)
				return;

			TrackMouseMovement(e.X, e.Y);

			float xImage;
			float yImage;
			FromViewToImage(e.X, e.Y, out xImage, out yImage);
			switch (_progress)
			{
				// The first stage moves the end point with the mouse. The second stage moves the
				// curve's control point.
				case CreateBezierProgress.EndPoint:
					UpdateLastVertex(e.X, e.Y);
					break;
				case CreateBezierProgress.ConrolPoint:
					UpdateControlPoint(e.X, e.Y);
					break;
			}
			Refresh();
		}
		
		public override void OnMouseDown(object sender, 
											System.Windows.Forms.MouseEventArgs e)
		{
			// Do nothing if clicking button is not left one.
			if (e.Button != MouseButtons.Left)
				return;

			int x = e.X;
			int y = e.Y;
			
			// Creation takes three left clicks. The first places the start point, the second fixes
			// the end point, and the third fixes the control point and finishes the shape.
			if (!IsEditing)
			{
				StartEdit(x, y);
				_progress = CreateBezierProgress.EndPoint;
			}
			else if (_progress == CreateBezierProgress.EndPoint)
			{
				UpdateLastVertex(x, y);
				_progress = CreateBezierProgress.ConrolPoint;
			}
			else 
			{
				// Done editing.
				FinishCreatingGraphic( _shape, null);
				_progress = CreateBezierProgress.Idle;
			}
		}

		public override void OnMouseUp(object sender, 
											System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		#endregion

		#region Protected Methods
		
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeBezierCurve();
				SetDefaultSettingsForShape();
			}
		}
		
		#endregion

		#region Private methods.

		private void StartEdit(int xView, int yView)
		{
			IsEditing = true;
			CheckShapeObject();
			// Two vertices are added at the same point. The second one becomes the end point that
			// follows the mouse.
			AddDualVertices(xView, yView);
		}
		
		private void AddDualVertices(float xView, float yView)
		{
			CheckShapeObject();
			PointF ptImage;
			FromViewToImage(xView, yView, out ptImage);
			AddPointToShape(ptImage);
			AddPointToShape(ptImage);
		}
		
		private void UpdateLastVertex(float xView, float yView)
		{
			PointF ptImage;
			FromViewToImage(xView, yView, out ptImage);
			MoveLastPointTo(ptImage.X, ptImage.Y);
		}
		
		private void UpdateControlPoint(float xView, float yView)
		{
			ShapeBezierCurve objShape = _shape as ShapeBezierCurve;
			PointF pt;
			FromViewToImage(xView, yView, out pt);
			objShape.SetBezierControlPoint(pt);
		}
		
		/// <summary>
		/// Set one of the vertex in shape to a specific coordinate.
		/// </summary>
		/// <param name="xImage">X-coordinate in image space.</param>
		/// <param name="yImage">Y-coordinate in image space.</param>
		protected virtual void MoveLastPointTo(float xImage, float yImage)
		{
			// Assumes there is at least one vertex. AddDualVertices guarantees that once editing
			// has started.
			int pointCount = (_shape as ShapeBezierCurve).PointCount;
			(_shape as ShapeBezierCurve).MovePointTo(pointCount - 1, xImage, yImage);
		}

		/// <summary>
		/// Add a vertex to shape.
		/// </summary>
		/// <param name="pt">The new point added to shape.</param>
		protected virtual void AddPointToShape(PointF pt)
		{
			(_shape as ShapeBezierCurve).AddPoint(pt);
		}
		
		#endregion
	}
}
