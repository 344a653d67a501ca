/*
 * Declares a shape editor that is bound to one shape or a ShapesCollection and given a space
 * converter and an IShapeEditNotifier. It draws the edited and dragged states and exposes a drag
 * sequence of StartDragging, DragMove, and then FinishDragging or Cancel.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Editor
{
    public interface IShapeEditor
    {
        ControlPoint CurrentControlPoint { get; set; }
        IShape Shape { get; }
        bool InNormalization { get; set; }


        void SetSpaceConverter(IImageSpaceConverter spaceConverter);
        void SetShape(IShape shape);
        void SetShapes(ShapesCollection shapes);

        void SetEditNotifier(IShapeEditNotifier notifier);


        void DrawShapeEdited(Graphics g);
        void DrawShapeDragged(Graphics g);
        void Update();


        void MoveShape(float deltaX, float deltaY);


        /// <summary>
        /// Starting a drag takes image coordinates plus a view width and height, while later drag
        /// calls take only image coordinates.
        /// </summary>
        void StartDragging(float xImage, float yImage, float wView,float hView);
        /// <summary>
        /// DragMove also receives the pressed keys and mouse button, and returns a bool.
        /// </summary>
        bool DragMove(System.Windows.Forms.Keys keysPressed, System.Windows.Forms.MouseButtons btn, float xImage, float yImage);
        void FinishDragging(float xImage, float yImage);
        void Cancel();



        ShapeControlPoint ChooseControlPoint(float xImage, float yImage);
        bool IsPointOnBodyFrame(float xImage, float yImage);


        bool IsCurrentControlPointNormalizable();
        /// <summary>
        /// The constrained position comes back through out parameters, leaving the inputs
        /// unchanged.
        /// </summary>
        void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew);

        void UpdateRotationControlPoint();
        bool HasSameShapes(ShapesCollection shapes);
    }
}
