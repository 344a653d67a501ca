/*
 * Builds a polyline from mouse and keyboard input. The first click starts editing with two
 * coincident points, mouse moves drag the last point, and each later click adds two more. A
 * double-click, Space or a right click (when the setting allows) finishes once enough vertices
 * remain after redundant ones are pruned. Subclasses change the shape type, the minimum vertex
 * count, and how points are added and moved.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Render;
using minoTec.Utility;

using Cursor = System.Windows.Forms.Cursor;

namespace minoTec.Editor
{
	internal class PolylineCreator : ShapeCreator, IVertexShapeCreator
	{
		/// <summary>
		/// The minimum number of vertices, counted after pruning, that CanFinish requires;
		/// PolygonCreator raises it to 3.
		/// </summary>
		protected int _minRequiredVertices = 2;

		#region Property
		public virtual bool CanFinish
		{
			get
			{
				ShapeLine shape = _shape as ShapeLine;
				if (!IsEditing || shape == null)
				{
					return false;
				}

				List<PointF> points = shape.GetData();
				if (points == null || points.Count <= 0)
				{
					return false;
				}
				// Pruning runs on a copy, so the check counts what FinishOperation would keep
				// without altering the shape still being drawn.
				List<PointF> listCopy = new List<PointF>();
				UtilCollections.CopyArray(points, listCopy);
				ShapeLine.RemoveRedundantVertices(listCopy);

				// pointCount >= 2, polyline
				// pointCount >= 3, polygon
				if (listCopy.Count < _minRequiredVertices)
				{
					return false;
				}

				return true;
			}
		}
		#endregion

		#region Override
		public override void OnMouseMove(object sender, MouseEventArgs e)
		{
			// The cross cursor is set on every move, whether or not a shape is being edited.
			Cursor cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
			base.SetCursor(cursor);

			if (IsEditing)
			{
				TrackMouseMovement(e.X, e.Y);

				float xImage;
				float yImage;
				// View coordinates are converted to image coordinates and constrained before the
				// trailing point follows them.
				FromViewToImage(e.X, e.Y, out xImage, out yImage);
				ConstrainMovement(ref xImage, ref yImage);

				this.MoveLastPointTo(xImage, yImage);
				Refresh();
			}
		}

		public override void OnMouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown(sender, e);

			switch (e.Button)
			{
				case MouseButtons.Left:
					// Only single clicks add a vertex. The second press of a double-click has
					// Clicks 2 and adds nothing, leaving OnMouseDoubleClick to finish.
					if (e.Clicks == 1)
					{
						AddVertexAt(e.X, e.Y);
					}
					break;
				case MouseButtons.Right:
					// A right press adds the final vertex only while editing; the matching release
					// in OnMouseUp then finishes if CanFinish holds.
					if (_editSettings.RightClickFinshCreation && IsEditing)
					{
						AddVertexAt(e.X, e.Y);
					}
					break;
				default:
					break;
			}
		}

		public override void OnMouseUp(object sender, MouseEventArgs e)
		{
			base.OnMouseUp(sender, e);

			switch (e.Button)
			{
				case MouseButtons.Right:
					if (_editSettings.RightClickFinshCreation && CanFinish)
					{
						FinishOperation();
					}
					break;
				default:
					break;
			}
		}

		public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (CanFinish)
			{
				FinishOperation();
			}
		}

		public override void OnKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Space:
					if (CanFinish)
					{
						FinishOperation();
					}
					break;
				default:
					break;
			}
		}

		protected override void NormalizeMove(ref float xImage, ref float yImage)
		{
			ShapeLine shapeLine = _shape as ShapeLine;
			if (shapeLine != null && shapeLine.PointCount > 1)
			{
				// PointCount - 2 is the last placed vertex, because the last point is the one
				// following the mouse. Rotation is therefore normalized around the vertex that the
				// trailing segment is attached to.
				PointF ptLast = shapeLine.GetPoint(shapeLine.PointCount - 2);
				RotationNormalizer normalizer = RotationNormalizer.GetInstance();
				normalizer.NormalizeRotation(ptLast.X, ptLast.Y, ref xImage, ref yImage);
			}
		}

		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeLine();
				SetDefaultSettingsForShape();
			}
		}
		#endregion

		#region Public - Operation of Creating
		public void CancelOperation()
		{
			if (IsEditing)
			{
				this.Cancel();
			}
		}

		public virtual void FinishOperation()
		{
			// Pruning runs before FinishCreatingGraphic, so the committed shape lacks the
			// redundant points left by adding each click twice.
			if (IsEditing)
			{
				this.RemoveRedundantVertices();
				FinishCreatingGraphic(_shape);
			}
		}

		/// <summary>
		/// The first call starts editing and later calls add vertices; both paths convert and
		/// constrain the view coordinates first.
		/// </summary>
		public void AddVertexAt(double xView, double yView)
		{
			float xImage;
			float yImage;
			FromViewToImage((float)xView, (float)yView, out xImage, out yImage);
			ConstrainMovement(ref xImage, ref yImage);

			if (IsEditing)
			{
				this.AddDualVertices(xImage, yImage);
			}
			else
			{
				this.StartEdit(xImage, yImage);
			}
		}
		#endregion

		#region Protected - operations of creation
		protected void StartEdit(float xImage, float yImage)
		{
			// IsEditing is set before any points are added, and the shape is created on demand.
			IsEditing = true;
			this.CheckShapeObject();
			// Two point share the same coordinate.
			AddDualVertices(xImage, yImage);
		}

		private void AddDualVertices(float xImage, float yImage)
		{
			PointF pt = new PointF(xImage, yImage);
			// Repeated here so a shape exists before points are added, whichever path calls this
			// method.
			this.CheckShapeObject();
			this.AddPointToShape(pt);
		}

		protected virtual void MoveLastPointTo(float xImage, float yImage)
		{
			int pointCount = ((ShapeLine)_shape).PointCount;

			// Guarded so that an empty line is left alone.
			if (pointCount >= 1)
			{
				((ShapeLine)_shape).MovePointTo(pointCount - 1, xImage, yImage);
			}
		}

		/// <summary>
		/// The first copy is the fixed vertex; the second is the trailing point that
		/// MoveLastPointTo moves until the next click.
		/// </summary>
		protected virtual void AddPointToShape(PointF pt)
		{
			((ShapeLine)_shape).AddPoint(pt);
			((ShapeLine)_shape).AddPoint(pt);
		}

		protected virtual void RemoveRedundantVertices()
		{
			((ShapeLine)_shape).RemoveRedundantVertices();
		}
		#endregion
	}
}
