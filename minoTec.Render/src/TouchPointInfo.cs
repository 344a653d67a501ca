/*
 * Carries four values that describe a touch point: a line index, a vertex index, a position, and a
 * TouchPointConnectType. CopyFrom overwrites all four from another instance.
 */
namespace minoTec.Render
{
    internal class TouchPointInfo
    {
        public int LineIndex;
        public int VertexIndex;

        public double Position;

        /// <summary>
        /// タッチポイントの接続方法を示す詳細情報を取得または設定する
        /// </summary>
        public TouchPointConnectType ConnectType;

        public TouchPointInfo(int lineIndex, int vertexIndex, double position, TouchPointConnectType connectType)
        {
            LineIndex = lineIndex;
            VertexIndex = vertexIndex;
            Position = position;
            ConnectType = connectType;
        }

        public TouchPointInfo()
        {
        }

        public void CopyFrom(TouchPointInfo data)
        {
            // data must not be null, because the first field access would throw a
            // NullReferenceException.
            LineIndex = data.LineIndex;
            VertexIndex = data.VertexIndex;
            Position = data.Position;
            ConnectType = data.ConnectType;
        }
    }
}
