/*
 * Writes images meant for an external application into the temporary export folder under unique
 * PNG names. Before each export it deletes files there that are more than two days old. One
 * overload saves a bitmap; the other goes through an ExportImageController at quality 95. Both
 * return the file path, or an empty string on failure.
 */
using System;

using minoTec.Utility;

namespace minoTec.Domain
{
    internal static class ExternalAppImageExporter
    {
        // sent to external app, wanted to use the most popular format, hence choose PNG

        static TimeSpan _outdatedTimeSpan;

        static ExternalAppImageExporter()
        {
            _outdatedTimeSpan = TimeSpan.FromDays(2);
        }

        // return the exported file
        public static string ExportImageToFile(System.Drawing.Bitmap bmp)
        {
            // Cleanup runs on every call, even when bmp is null.
            RemoveOutdatedFiles();
            string exportFile = ConstructExportImageFile();
            if (bmp == null || !UtilAppImage.ExportImageToFile(bmp, exportFile)) 
            {
                exportFile = string.Empty;
            }
            return exportFile;
        }

        // return the exported file
        public static string ExportImageToFile(ExportImageController exporter, out int width, out int height)
        {
            // Width and height stay 0 when there is no exporter.
            width = height = 0;
            RemoveOutdatedFiles();

            string exportFile = ConstructExportImageFile();
            const int c_quality = 95;
            if (exporter == null || !exporter.ExportImageToFile(exportFile, out width, out height, c_quality))
            {
                exportFile = string.Empty;
            }
            return exportFile;
        }

        static string ConstructExportImageFile()
        {
            string exportFolder = UtilPath.TempExportImagePath;
            // A new GUID per file keeps exports from overwriting one another, e.g.
            // "Image-<guid>.png".
            string fileName = $"Image-{Guid.NewGuid().ToString()}.png";
            return System.IO.Path.Combine(exportFolder, fileName);
        }

        static void RemoveOutdatedFiles()
        {
            string exportFolder = UtilPath.TempExportImagePath;
            // Files created before now minus two days count as outdated.
            DateTime creationTimeMax = (DateTime.UtcNow - _outdatedTimeSpan);
            UtilPath.RemoveOutdatedFiles(exportFolder, creationTimeMax, true);
        }

    }
}
