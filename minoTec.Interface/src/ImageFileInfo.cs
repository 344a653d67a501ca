/*
 * Plain holder for an image's name, file name, width and height.
 */
namespace minoTec.Interface
{
    public class ImageFileInfo
    {
        public string ImageName { get; set; }
        public string FileName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
