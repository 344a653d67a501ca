using minoTec.Utility;

namespace minoTec.Render;

/// <summary>
///     build an shape data item
/// </summary>
public class ShapeDataItem
{
    /// <summary>
    /// The data type depends on PropertyType, for example RectCornerRadiusData for CornerRadius;
    /// callers must cast to match it.
    /// </summary>
    private object _data;

    /// <summary>
    ///     [info]Property of the type of the ShapeData
    /// </summary>
    private ShapePropertyType _type;

    /// <summary>
    ///     create shape data info
    /// </summary>
    /// <param name="type">data type</param>
    /// <param name="data">data</param>
    public ShapeDataItem(ShapePropertyType type, object data)
    {
        _type = type;
        _data = data;
    }

    public ShapePropertyType PropertyType
    {
        get => _type;
        set => _type = value;
    }

    public object Data
    {
        get => _data;
        set => _data = value;
    }
}
