/*
 * Holds the fixed file names, executable names and name prefixes as string constants, grouped by
 * use: data files, software update files, help, temporary names and prefixes. Because they are
 * const, each value is compiled into every caller that reads it, so changing one means rebuilding
 * those callers as well.
 */
namespace minoTec.Interface
{
    public class FileNames
    {
        // Data files
        public const string AppSettings = "AppSettings.xml";
        public const string AppBriefInfo = "AppBriefInfo.xml";
        public const string CustomToolItems = "CustomDrawItems.xml";
        public const string MarkerStyles = "MarkerStyles.xml";
        public const string LineStyles = "LineStyles.xml";
        public const string FillStyles = "FillStyles.xml";
        public const string LineArrowHeads = "LineArrowHeads.xml";
        public const string ColorPalettes = "ColorPalettes.xml";
        public const string Watermarks = "Watermarks.xml";

        // Software Update Files
        public const string SoftwareUpdatesXml = "SoftwareUpdates.xml";
        public const string minoTecSetup = "minoTecSetup.msi";
        public const string minoTecZip = "minoTec.zip";

        // Help file
        public const string AppHelpFile = "";

        // Temporary Filenames
        public const string WatermarkSample = "WatermarkSample";
        public const string OutlookSignature = "OutlookSignature.xml";
        public const string FileExplorer = "explorer.exe";

        // Filename Prefixes
        public const string AppSettingsPrefix = "Settings-";
        public const string DefaultImageFilePrefix = "Image-";

        /// <summary>
        /// CustomColors has no extension, like WatermarkSample, unlike the data file names at the
        /// top.
        /// </summary>
        public const string CustomColors = "CustomColors";
    }
}
