/*
 * Extends shape access and property listening with editing. It creates image and text shapes at x
 * and y, fills or sets text on the current shape, and transforms the selection. Transforms have a
 * preview call and a cancel call next to TransformSelectedShape, whose createNewCopy flag chooses
 * whether to keep a copy. Splitting by a jagged-line setting can be interactive, updated through
 * UpdateSplitInfo and cancelled. It can also run in one step, vertically or horizontally, with a
 * bool result.
 */
using System;

namespace minoTec.Interface
{
    public interface IEditController : IShapeProvider, IPropertyEventListener
    {
        bool IsDirty { get; set; }
        bool HasLockedShapes { get; }
        bool HasShapesOutsideCanvas { get; }

        bool IsCreatingVertexShape { get; }
        bool AllowContextMenu { get; }
        bool CanFinishCreatingVertexShape { get; }

        event CurrentEditObjectChangedEventHandler CurrentEditObjectChanged;
        event EventHandler ContentChanged;      // triggered when any change happens on the controller (shape added, shape deleted, currentedit...)

        void CreateImageShape(string name, byte[] data, float x, float y);
        void FillCurrentShapeWithImage(string name, byte[] data);
        void CreateTextShape(string strText, float x, float y);
        void SetTextForCurrentShape(string strText);
        void TransformSelectedShapeInPreview(ShapeSpatialData data);
        void CancelTranformSelectedShapeInPreview();
        void TransformSelectedShape(ShapeSpatialData data, bool createNewCopy);

        bool ConfigImageLengthScale();
        bool ShowMeasurementForCurrentShape();
        bool FillWithCurrentImage();
        bool UnsetShadowForSelectedShapes();

        void InteractiveSplitCurrentShape(LineOrientation splitDirection, IDataSettings jaggedLine);
        bool VerticalSplitCurrentShape(IDataSettings jaggedLine);
        bool HorizontalSplitCurrentShape(IDataSettings jaggedLine);

        void UpdateSplitInfo(LineOrientation splitDirection, SplitResult splitResult, IDataSettings jaggedLine);
        void CancelSplitCurrentShape();
    }
}
