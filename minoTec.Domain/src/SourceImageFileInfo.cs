/*
 * Records one source image by subfolder, file name and image type.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class SourceImageFileInfo
    {
        public string SubFolder { get; set; }
        public string FileName { get; set; }
        public ImageType ImageType { get; set; }
    }
}
