/*
 * Exposes the current shape, the selected shapes, optionally in z-order, and an angular dimension
 * provider, and also listens to property events.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IShapeProvider : IPropertyEventListener
    {
        IShape CurrentShape { get; }
        List<IShape> SelectedShapes { get; }
        List<IShape> GetSelectedShapesInZOrder();
        IAngularDimensionProvider AngularDimensionProvider { get; }
    }
}
