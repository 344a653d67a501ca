/*
 * Declares the callbacks an editor uses to pass edit requests out as events. Each method takes the
 * target shape or ShapesCollection plus that edit's parameters. Each returns void, so no result
 * comes back to the caller through these calls.
 */
using System.Collections.Generic;

using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    ///  El IShapeEditNotifier es la interfaz que debe implementar 
    ///  el control o programa que desea recibir los eventos de edición de forma adecuados.
    /// </summary>
    public interface IShapeEditNotifier
    {
        void FireEvent_AskToMoveShape(IShape shape, double xDelta, double yDelta);
        void FireEvent_AskToMoveShapeMainBody(IShape shape, double xDelta, double yDelta);
        void FireEvent_AskToDuplicateShape(IShape shape, double xDelta, double yDelta);
        void FireEvent_AskToRotateShape(IShape shape, double rotation);
        /// <summary>
        /// A single-shape resize carries one BoxResizeData, whereas FireEvent_AskToResizeShapes
        /// takes a dictionary holding one BoxResizeData per IShape.
        /// </summary>
        void FireEvent_AskToResizeShape(IShape shape, BoxResizeData data);
        void FireEvent_AskToModifyShape(IShape shape, Render.ShapeDataItem data);
        /// <summary>
        /// Vertex requests name the vertex by integer index, and adding a vertex also passes the
        /// new point's x and y.
        /// </summary>
        void FireEvent_AskToDeleteVertex(IShape shape, int indexVertex);
        void FireEvent_AskToAddVertex(IShape shape, int indexPosition, double x, double y);


        /// <summary>
        /// The collection variants mirror the single-shape ones for move, duplicate, rotate, resize
        /// and modify, but there is no collection form of main-body move or the vertex calls.
        /// </summary>
        void FireEvent_AskToMoveShapes(ShapesCollection shapes, double xDelta, double yDelta);
        void FireEvent_AskToDuplicateShapes(ShapesCollection shapes, double xDelta, double yDelta);
        void FireEvent_AskToRotateShapes(ShapesCollection shapes, double rotation);
        void FireEvent_AskToResizeShapes(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxes);
        void FireEvent_AskToModifyShapes(ShapesCollection shapes, Render.ShapeDataItem data);

        /// <summary>
        /// The fill-image zoom and pan requests act on a collection, taking a multiplier or deltas.
        /// </summary>
        void FireEvent_AskToZoomFillImage(ShapesCollection shapes, double zoomMultiplier);
        void FireEvent_AskToPanFillImage(ShapesCollection shapes, double xDelta, double yDelta);
        void FireEvent_AskToSplitShape(IShape shape, SplitShapeOperation data);
        void FireEvent_AskToFillWithCurrentImage(IShape shape, FillWithCurrentImageSettings data);
    }
   
}
