/*
 * Holds a block arrow's base width and head width; both start at zero and accept any value.
 */
namespace minoTec.Render
{
    public class BlockArrowData
    {
        private double _baseWidth;
        private double _headWidth;

        public double BaseWidth
        {
            get { return _baseWidth; }
            set { _baseWidth = value; }
        }
        public double HeadWidth
        {
            get { return _headWidth; }
            set { _headWidth = value; }
        }
    }
}
