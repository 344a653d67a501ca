/*
 * Undoable command that inserts one vertex into a point-based shape. SetData records the shape,
 * target index, coordinates and a snapshot of the current points. Execute rebuilds the list from
 * that snapshot with the new point added, and Unexecute puts the snapshot back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Document;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor
{
	class CommandAddVertex : Command
	{
		private IShape _shape;
		private int _indexVertex;
		private double _xVertex, _yVertex;
		private List<PointF> _vPoints;

		public CommandAddVertex(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandAddVertex_Name;
			// -1 keeps Execute a no-op until SetData supplies a real index.
			_indexVertex = -1;
		} // end constructor CommandAddVertex

		public override void Execute()
		{
			IPointsData iPointsData = _shape as IPointsData;
			if (iPointsData == null)
				return;

			List<PointF> vPts = UtilData.ClonePoints(_vPoints);
			if (vPts == null || _indexVertex < 0)
				return;
			
			PointF pt = new PointF((float)_xVertex, (float)_yVertex);
			// insert or add point into a new PointF array
			if (_indexVertex < vPts.Count)
			{
				// An index of 1 on three points makes the new point the second of four; an index
				// of 3 or more appends it instead.
				vPts.Insert(_indexVertex, pt);
			}
			else
			{
				vPts.Add(pt);
			}

			iPointsData.SetData(vPts);
		} // end Execute

		public override void Unexecute()
		{
			IPointsData iPointsData = _shape as IPointsData;
			if (iPointsData == null)
				return;

			List<PointF> vPts = UtilData.ClonePoints(_vPoints);
			// An empty or absent snapshot leaves the shape as it is.
			if (vPts != null && vPts.Count > 0)
			{
				iPointsData.SetData(vPts);
			}

		} // end Unexecute

		public void SetData(IShape shape, int indexVertex, double xVertex, double yVertex)
		{
			_shape = shape;
			_indexVertex = indexVertex;
			_xVertex = xVertex;
			_yVertex = yVertex;

			IPointsData iPointsData = _shape as IPointsData;
			if (iPointsData != null)
			{
				_vPoints = UtilData.ClonePoints(iPointsData.Points);
			}
		} // end SetData
	} // end class CommandAddVertex
} // end minoTec.Editor
