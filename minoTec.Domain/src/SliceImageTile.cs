/*
 * Holds one tile's pixel rectangle in the source image and the file it is written to.
 */
using System.Drawing;

namespace minoTec.Domain
{
    internal class SliceImageTile
    {
        public Size Size { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public string OutputFile { get; set; }
    }
}
