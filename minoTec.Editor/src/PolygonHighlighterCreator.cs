/*
 * Creates a highlighter polygon whose points are rounded to whole pixels and constrained against
 * the last placed vertex. On finishing, the closing vertex is lined up with the first vertex and
 * the vertices go to a ShapePolygonHighlighter. That highlighter is rendered into the picture box
 * while the outline preview is hidden, and an optional settings dialog decides whether the shape
 * is committed or creation is cancelled. The dialog reaches the live highlighter through the
 * IHighlighterProvider methods.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	class PolygonHighlighterCreator : PolygonCreator, IHighlighterProvider
	{
		private ShapePolygonHighlighter _shapeReal;
		private IConfigShapeProperties _configShapeProperties;
		/// <summary>
		/// Cleared while the finished highlighter is drawn into the picture box image, so the
		/// outline is not painted over it; FinishOperation sets it back afterwards.
		/// </summary>
		private bool _shouldShowShape = true;

		public PolygonHighlighterCreator(IConfigShapeProperties configShapeProperties)
		{
			_configShapeProperties = configShapeProperties;
		}

		#region Override
		public override void ReleaseResource()
		{
			if (_shape != null) { _shape.Dispose(); _shape = null; }
			if (_shapeReal != null) { _shapeReal.Dispose(); _shapeReal = null; }
		}

		/// <summary>
		/// Only the outline is made here; the highlighter is created lazily in FinishOperation, so
		/// _shapeReal stays null until a polygon is first finished.
		/// </summary>
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapePolygon();
				EditorHelper.ConfigHighlightStyleForShape(_shape);
			}
		}

		public override void DrawObject(Graphics g)
		{
			if (_shouldShowShape)
			{
				base.DrawObject(g);
			}
		}

		protected override void MoveLastPointTo(float xImage, float yImage)
		{
			int pointCount = ((ShapePolygon)_shape).PointCount;
			// Rounds half up for non-negative coordinates (3.5 becomes 4, 3.4 becomes 3), so the
			// trailing point sits on whole pixels like the points added by clicks.
			xImage = (int)(xImage + 0.5);
			yImage = (int)(yImage + 0.5);

			((ShapePolygon)_shape).MovePointTo(pointCount - 1, xImage, yImage);
		}

		protected override void AddPointToShape(PointF pt)
		{
			pt = System.Drawing.Point.Round(pt);
			((ShapePolygon)_shape).AddPoint(pt);
			((ShapePolygon)_shape).AddPoint(pt);
		}

		/// <summary>
		/// Grid-guide snapping runs first and the horizontal/vertical constraint last, so the
		/// constraint decides the final position.
		/// </summary>
		protected override void ConstrainMovement(ref float xImage, ref float yImage)
		{
			ConstrainMovementOnGridGuide(ref xImage, ref yImage);
			NormalizeMove(ref xImage, ref yImage);
		}

		protected override void NormalizeMove(ref float xImage, ref float yImage)
		{
			ShapeLine shapeLine = _shape as ShapeLine;
			if (shapeLine != null && shapeLine.PointCount > 1)
			{
				// Index PointCount - 2 is the last placed vertex, and PointCount - 1 is the moving
				// point itself. This override replaces the base rotation normalization with
				// ConstrainHorizontalVertialLine.
				PointF ptLast = shapeLine.GetPoint(shapeLine.PointCount - 2);
				UtilEdit.ConstrainHorizontalVertialLine(ptLast.X, ptLast.Y, ref xImage, ref yImage);
			}
		}

		public override void FinishOperation()
		{
			if (IsEditing)
			{
				RemoveRedundantVertices();
				// Runs after pruning, so points[1] and the end point are the surviving second and
				// last vertices.
				UpdateLastPoint();

				// Default highlight settings are applied only when the highlighter is created. The
				// object is then kept until ReleaseResource, so later polygons reuse it.
				if (_shapeReal == null)
				{
					_shapeReal = new ShapePolygonHighlighter();
					EditorHelper.ConfigDefaultHighlightSettings(_shapeReal.HighlightSettings);
				}
				_shapeReal.SetData(((ShapePolygon)_shape).Points);

				UpdateBackgroundImage();

				// The dialog is asked only after the highlighter is rendered, so it works against
				// the visible effect. Declining cancels creation and clears the picture box
				// modifier.
				bool toContinue = AskForShapeSettings();

				if (toContinue)
				{
					FinishCreatingGraphic(_shapeReal);
				}
				else
				{
					this.Cancel();
					_picBox.UpdateImageWithModifier(null);
				}
				_shouldShowShape = true;
			}
		}
		#endregion

		private bool AskForShapeSettings()
		{
			// The dialog edits a copy, so the settings change only when ConfigHighlighter returns
			// true. With the popup turned off, the current settings are accepted as they are.
			bool isOK = false;
			if (SystemEnv.GetInstance().EditSettings.HighlightSettings.PopupHighlightSettings)
			{
				HighlightSettings highlightSettings = new HighlightSettings();
				highlightSettings.CopyFrom(_shapeReal.HighlightSettings);
				if (_configShapeProperties.ConfigHighlighter(highlightSettings, this))
				{
					_shapeReal.HighlightSettings.CopyFrom(highlightSettings);
					isOK = true;
				}
			}
			else
			{
				isOK = true;
			}
			return isOK;
		}

		private void UpdateBackgroundImage()
		{
			_shouldShowShape = false;
			_picBox.UpdateImageWithModifier(_shapeReal);
		}

		private void UpdateLastPoint()
		{
			ShapePolygon shape = (ShapePolygon)_shape;
			List<PointF> points = shape.Points;

			// Needs at least three points. The end point is changed only when it differs from the
			// first point in both X and Y; if either matches, the closing edge already runs along
			// one axis.
			if (points != null && (points.Count > 2))
			{
				PointF pt0 = points[0];
				PointF pt1 = points[1];
				PointF ptEnd = points[points.Count - 1];
				if ((ptEnd.X != pt0.X) && (ptEnd.Y != pt0.Y))
				{
					PointF ptLast = DetermineLastPoint(pt0, pt1, ptEnd);

					shape.SetPoint(points.Count - 1, ptLast);
				}
			}
		}

		/// <summary>
		/// A vertical first edge (equal X) gets a horizontal closing edge when the end Y lies
		/// within the first edge's Y range, else a vertical one. For example, pt0 (0,0), pt1 (0,10)
		/// and end (5,3) give (5,0), while end (5,15) gives (0,15). A horizontal first edge is
		/// handled the mirrored way on X.
		/// </summary>
		private PointF DetermineLastPoint(PointF pt0, PointF pt1, PointF ptLast)
		{
			float x;
			float y;

			if (pt0.X == pt1.X)
			{
				if (UtilValueRange.IsInRange(ptLast.Y, pt0.Y, pt1.Y))
				{
					x = ptLast.X;
					y = pt0.Y;
				}
				else
				{
					x = pt0.X;
					y = ptLast.Y;
				}
			}
			else
			{
				if (UtilValueRange.IsInRange(ptLast.X, pt0.X, pt1.X))
				{
					x = pt0.X;
					y = ptLast.Y;
				}
				else
				{
					x = ptLast.X;
					y = pt0.Y;
				}
			}

			return new PointF(x, y);
		}

		#region IHighlighterProvider Members
		/// <summary>
		/// Reads from _shapeReal, so it works only once FinishOperation has created the
		/// highlighter; a null color skips the color copy.
		/// </summary>
		public void GetHighlightSettings(SimpleColor highlightColor, out bool invertColors)
		{
			if (highlightColor != null)	{ highlightColor.CopyFrom(_shapeReal.HighlightSettings.HighlightColor);	}
			invertColors = _shapeReal.HighlightSettings.InvertColors;
		}

		public void UpdateHighlightSettings(SimpleColor highlightColor, bool invertColors)
		{
			// Writes straight into the highlighter's settings and re-renders it in the picture
			// box, not into the copy that AskForShapeSettings holds.
			_shapeReal.HighlightSettings.HighlightColor.CopyFrom(highlightColor);
			_shapeReal.HighlightSettings.InvertColors = invertColors;
			_picBox.UpdateImageWithModifier(_shapeReal);
		}
		#endregion
	}
}
