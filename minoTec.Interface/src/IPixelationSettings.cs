/*
 * Pixelation settings: the cell size and whether cells are constrained within the boundary.
 */
namespace minoTec.Interface
{
    public interface IPixelationSettings
    {
        int CellSize { get; set; }
        bool ConstrainCellsInBoundary { get; set; }
    }
}
