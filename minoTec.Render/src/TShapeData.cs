/*
 * Holds a thickness and a position value, both set by the constructor and changeable later.
 */
namespace minoTec.Render
{
    public class TShapeData
    {
        public double Thickness { get; set; }
        public double TPosition { get; set; }

        public TShapeData(double thickness, double tPosition)
        {
            Thickness = thickness;
            TPosition = tPosition;
        }
    }
}
