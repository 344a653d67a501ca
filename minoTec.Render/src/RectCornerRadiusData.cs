/*
 * Holds two corner radius values, both initialized to Constants.DefaultCornerRadius and settable
 * through their properties with no range checks.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    public class RectCornerRadiusData
    {
        private double _cornerRadius1;
        private double _cornerRadius2;
        public double CornerRadius1 { get => _cornerRadius1; set => _cornerRadius1 = value; }
        public double CornerRadius2 { get => _cornerRadius2; set => _cornerRadius2 = value; }
        public RectCornerRadiusData()
        {
            _cornerRadius1 = Constants.DefaultCornerRadius;
            _cornerRadius2 = Constants.DefaultCornerRadius;
        }
    }
}
