/*
 * Exports the image to the clipboard, a file, or a JPEG stream. The file overload with out
 * parameters reports the resulting width and height, and quality defaults to 95.
 */
using System.Drawing;
using System.IO;

namespace minoTec.Interface
{
    public interface IImageExporter
    {
        bool ExportImageToClipboard();
        bool ExportImageToClipboard(Rectangle r, bool intersectWithCanvas = false);
        bool ExportImageToFile(string file, int width, int height, int quality);
        bool ExportImageToFile(string file, out int width, out int height, int quality = 95);
        bool ExportJpegImageToStream(int width, int height, Stream output, int quality = 95);
    }
}
