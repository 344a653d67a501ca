/*
 * Lists eight compass directions, numbered 0 to 7 clockwise from North.
 */
namespace minoTec.Editor
{
    enum SizeDirection
    {
        North = 0,
        NorthEast,
        East,
        SouthEast,
        South,
        SouthWest,
        West,
        NorthWest
    }
}
