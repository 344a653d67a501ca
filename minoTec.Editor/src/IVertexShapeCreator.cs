/*
 * Declares building a shape from vertices added at view coordinates, then finished or cancelled.
 */
namespace minoTec.Editor
{
    public interface IVertexShapeCreator
    {
        bool CanFinish { get; }
        void CancelOperation();
        void FinishOperation();
        void AddVertexAt(double xView, double yView);
    }
}
