/*
 * Event data for deleting one vertex: SetData stores the shape and its store order, and
 * VertexIndex holds the vertex.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    public class DeleteVertexEventArgs : ShapeEventArgs
    {
        private int _indexVertex;

        public int VertexIndex
        {
            get { return _indexVertex; }
            set { _indexVertex = value; }
        }

        public DeleteVertexEventArgs(IShape shape, int shapeStoreOrder, int indexVertex)
        {
            SetData(shape, shapeStoreOrder);
            _indexVertex = indexVertex;
        }
    }
}
