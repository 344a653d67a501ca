/*
 * Pairs a file extension with a description text, and collects the extension strings used by the
 * program as constants, each in lower case with its leading dot.
 */
namespace minoTec.Interface
{
    public class FileExtDescription
    {
        public string Extension { set; get; }
        public string Description { set; get; }

        /// <summary>
        /// Leaves both properties null until they are set.
        /// </summary>
        public FileExtDescription()
        {
        }

        public FileExtDescription(string ext, string desc)
        {
            Extension = ext;
            Description = desc;
        }
    }

    public class FileExtensionNames
    {
        public const string LogExt = ".log";
        public const string JpgExt = ".jpg";
        public const string JpegExt = ".jpeg";
        public const string PngExt = ".png";
        public const string BmpExt = ".bmp";
        public const string GifExt = ".gif";
        public const string TifExt = ".tif";
        public const string TiffExt = ".tiff";
        public const string XmlExt = ".xml";

        public const string Executable = ".exe";
        public const string BatchFile = ".bat";

        /// <summary>
        /// The last three are the program's own extensions; the others cover common image, log, XML
        /// and executable types.
        /// </summary>
        public const string minoTecSettings = ".ipdsettings";
        public const string minoTecColors = ".ipdcolors";
        public const string minoTecFile = ".ipdx";
    }
}
