/*
 * Pairs an alignment type with a distance value in a small mutable holder whose properties can be
 * set.
 */
using minoTec.Interface;

namespace minoTec.Document
{
    class AnchorPositionDistance
    {
        public ObjectsAlignType Align { get; set; }
        public double Distance { get; set; }

        public AnchorPositionDistance(ObjectsAlignType align, double distance)
        {
            Align = align;
            Distance = distance;
        }
    }
}
