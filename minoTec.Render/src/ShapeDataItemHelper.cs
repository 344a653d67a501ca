/*
 * Builds ShapeDataItem objects that pair a property type with a new data object: corner radii
 * under CornerRadius, or an arc height under StadiumData.
 */
namespace minoTec.Render;

/// <summary>
///     helper class of ShapeDataItem
/// </summary>
public class ShapeDataItemHelper
{
    public static ShapeDataItem CreateRectangleCornerData(double cornerRadius)
    {
        var rcrData = new RectCornerRadiusData();
        rcrData.CornerRadius1 = cornerRadius;
        // The single-radius overload sets the second radius to zero, the same as calling the
        // two-radius overload with 0.
        rcrData.CornerRadius2 = 0;
        return new ShapeDataItem(ShapePropertyType.CornerRadius, rcrData);
    }

    public static ShapeDataItem CreateRectangleCornerData(double cornerRadius1, double cornerRadius2)
    {
        var rcrData = new RectCornerRadiusData();
        rcrData.CornerRadius1 = cornerRadius1;
        rcrData.CornerRadius2 = cornerRadius2;
        return new ShapeDataItem(ShapePropertyType.CornerRadius, rcrData);
    }

    public static ShapeDataItem CreateArcHeightData(double arcHeight)
    {
        var stadiumData = new StadiumData();
        // Only ArcHeight is set here.
        stadiumData.ArcHeight = arcHeight;
        return new ShapeDataItem(ShapePropertyType.StadiumData, stadiumData);
    }
}
