/*
 * Removes one vertex from a shape that exposes its points through IPointsData. SetData records the
 * vertex index and a cloned snapshot of the points. Execute writes a copy of the snapshot without
 * that vertex, and Unexecute writes a full copy back. Shapes that are not IPointsData pass through
 * unchanged, and the command neither uses a controller nor changes the selection.
 */
using System.Collections.Generic;
using System.Drawing;

using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CommandDeleteVertex : Command
    {
        private IShape          _shape;
        private int             _indexVertex;
        private List<PointF>    _vPoints;

        public CommandDeleteVertex(IPicDocument doc)
            : base(doc)
        {
            _name           = Resources.CommandDeleteVertex_Name;
            // -1 marks the vertex as unset, and Execute's index check rejects it until SetData
            // supplies a real index.
            _indexVertex   = -1;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            IPointsData pointsData  = _shape as IPointsData;
            if (pointsData != null)
            {
                // The snapshot is cloned again on every call, so removing a point never changes it
                // and repeated redo or undo start from the same points.
                List<PointF> newPoints = UtilData.ClonePoints(_vPoints);
                // For example, with 4 points, index 3 removes the last point, while index 4 or -1
                // leaves the shape as it was.
                if (newPoints != null && _indexVertex >= 0 && newPoints.Count > _indexVertex)
                {
                    newPoints.RemoveAt(_indexVertex);
                    pointsData.SetData(newPoints);
                }
            }
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            IPointsData pointsData  = _shape as IPointsData;
            if (pointsData != null)
            {
                List<PointF> newPoints = UtilData.ClonePoints(_vPoints);
                // An empty or missing snapshot is not written back.
                if (newPoints != null && newPoints.Count > 0)
                {
                    pointsData.SetData(newPoints);
                }
            }
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(IShape shape, int indexVertex)
        {
            _shape      = shape;
            _indexVertex = indexVertex;

            IPointsData pointsData  = _shape as IPointsData;
            if (pointsData != null)
            {
                // Undo restores the points as they were when SetData ran, not as they are when
                // Execute runs.
                _vPoints = UtilData.ClonePoints(pointsData.Points);
            }
        }
    }
}
