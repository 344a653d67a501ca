/*
 * Carries the data for adding a vertex to a shape. The shape and its store order go to the base
 * class through SetData, and the vertex index and its X and Y position are kept in settable
 * properties.
 */
using System.Drawing; //PointF 
using System.Collections.Generic; // List

using minoTec.Interface; //IShape

namespace minoTec.Editor
{
    /// <summary>
    /// This is used for AddVertex control point. 
    /// </summary>
    public class AddVertexEventArgs : ShapeEventArgs
    {
        private int _indexVertex;
        public int VertexIndex { get { return _indexVertex; } set { _indexVertex = value; } }
        private double _x;
        public double X { get { return _x; } set { _x = value; } }
        private double _y;
        public double Y { get { return _y; } set { _y = value; } }

        public AddVertexEventArgs(IShape shape,
            int shapeStoreOrder,
            int indexVertex,
            double x, double y)
        {
            // SetData is called first, so the shape part of the arguments is filled before the
            // vertex fields are set.
            this.SetData(shape, shapeStoreOrder);
            this._indexVertex = indexVertex;
            this._x = x;
            this._y = y;
        }
    }
}
