/*
 * Image fill modes Stretch and Tile, fixed at the values 0 and 1.
 */
namespace minoTec.Interface
{
    public enum ImageFillType
    {
        Stretch=0, Tile=1
    };
}
