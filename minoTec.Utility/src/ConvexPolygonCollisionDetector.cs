using System;
using System.Collections.Generic;
using System.Drawing;
namespace minoTec.Utility
{
	/// <summary>
	/// This class discovers whether or not two convex polygons are overlapping.
	/// </summary>
	public class ConvexPolygonCollisionDetector
	{
		#region Public Methods

		/// <summary>
		/// Check whether the 2 polygons collide. If there is an axis where they are not overlapping, 
		/// they are provenly not colliding.
		/// </summary>
		/// <param name="polyA">The polygon A.</param>
		/// <param name="polyB">The polygon B to deside whether intersecting with the polygon A.</param>
		/// <returns>True if the 2 polygons collide, false otherwise.</returns>
		public static bool CheckPolygonIntersection( List<PointF> polyA, List<PointF> polyB )
		{
			// Check the collisions on A-edges.
			int nAPtCount = polyA?.Count ?? 0;
			int nBPtCount = polyB?.Count ?? 0;
			// Fewer than three points cannot enclose an area, so null or degenerate input is
			// reported as not colliding.
			if ( nAPtCount < 3 || nBPtCount < 3 ) return false;
			List<Vector2D> vAxesA = GetAxisForPolygon( polyA );
			List<Vector2D> vAxesB = GetAxisForPolygon( polyB );
			// Separating axis test: for convex shapes, one edge normal on which the projections do
			// not overlap proves the shapes are apart.
			foreach ( Vector2D axis in vAxesA )
			{
				AxisProjection aaProj = ProjectPolygonOnAxis( polyA, axis );
				AxisProjection abProj = ProjectPolygonOnAxis( polyB, axis );
				if ( !aaProj.CheckOverlap( abProj ) )
				{
					// If there's actually a axis where they don't intersect, they don't collide at all.
					return false;
				}
			}

			// Check the collisions on B-edges.
			foreach ( Vector2D axis in vAxesB )
			{
				AxisProjection aaProj = ProjectPolygonOnAxis( polyA, axis );
				AxisProjection abProj = ProjectPolygonOnAxis( polyB, axis );
				if ( !aaProj.CheckOverlap( abProj ) )
				{
					// If there's actually a axis where they don't intersect, they don't collide at all.
					return false;
				}
			}

			// No edge normal of either polygon separates them, so for convex polygons they
			// overlap.
			return true;
		}

		#endregion

		#region Private Methods

		/// <summary>Produces the edge normals from the polygon.</summary>
		/// <param name="pts">The input polygon.</param>
		/// <returns>The Axial vector.</returns>
		private static List<Vector2D> GetAxisForPolygon( List<PointF> pts )
		{
			List<Vector2D> vAxis = new List<Vector2D>();
			// CheckPolygonIntersection only calls this with at least three points, so the null
			// result is not reached from there.
			if ( pts == null || pts.Count <= 1 ) return null;
			int nCount = pts.Count;
			Vector2D ptA = default( Vector2D );
			Vector2D ptB = default( Vector2D );
			Vector2D axis = default( Vector2D );
			for ( int i = 0; i < nCount; i++ )
			{
				// For an AB-edge produce its axial.
				PointF ptCurrent = pts[i];
				// The modulo wraps the last point back to the first, so the closing edge also
				// yields an axis; with 4 points, i = 3 pairs with index 0.
				PointF ptNext = pts[( i + 1 ) % nCount];
				// A repeated consecutive point gives a zero-length edge with no direction, so it
				// contributes no axis.
				if ( ptCurrent == ptNext )
					continue;
				ptA.X = ptCurrent.X;
				ptA.Y = ptCurrent.Y;
				ptB.X = ptNext.X;
				ptB.Y = ptNext.Y;
				Vector2D vSource = UtilVector2D.SubtractVectors( ptA, ptB );
				// Rotating the edge vector (x, y) to (-y, x) gives its perpendicular; an edge (3,
				// 1) gives axis (-1, 3).
				axis.X = -vSource.Y;
				axis.Y = vSource.X;
				vAxis.Add( axis );
			}

			return vAxis;
		}

		/// <summary>Projects the 2D polygon on the N-axis.</summary>
		/// <param name="pts">The points of the polygon.</param>
		/// <param name="axis">The current axial</param>
		/// <returns>AxisProjection object.</returns>
		private static AxisProjection ProjectPolygonOnAxis( List<PointF> pts, Vector2D axis )
		{
			AxisProjection proj = new AxisProjection();
			double min = 0;
			double max = 0;
			// The first point seeds both min and max, so negative projections need no sentinel
			// value.
			bool start = true;
			Vector2D vTmp = default( Vector2D );

			foreach ( PointF pt in pts )
			{
				vTmp.X = pt.X;
				vTmp.Y = pt.Y;
				// The axis is not normalized, so projections are scaled by its length; this is
				// harmless because both polygons are projected on the same axis.
				double projection = UtilVector2D.DotProduct( axis, vTmp );
				if ( start )
				{
					min = projection;
					max = projection;
					start = false;
				}
				else
				{
					if ( projection < min ) min = projection;
					if ( projection > max ) max = projection;
				}
			}

			proj.From = min;
			proj.To = max;
			return proj;
		}

		#endregion
	}
}
