/*
 * Value type with three public byte components, so each is limited to 0 through 255 by its type
 * and is copied on assignment.
 */
namespace minoTec.Interface
{
    public struct HSVColor
    {
        public HSVColor(byte H, byte S, byte V)
        {
            this.Hue = H;
            this.Saturation = S;
            this.Value = V;
        }

        public byte Hue;
        public byte Saturation;
        public byte Value;

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", Hue, Saturation, Value);
        }

    }
}
