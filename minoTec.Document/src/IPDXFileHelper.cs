/*
 * Copies the image embedded in an IPDX package back out to a folder the user picks.
 * ExtractImageFile first checks that the project is an existing IPDX file holding an image.
 * SpecifyDestination then asks for a folder and confirms any overwrite, and ExtractImageFileTo
 * reads the image part from the package's Image folder and restores the original file timestamps.
 * False is returned, with an empty destination, when the project does not qualify or the user
 * cancels.
 */
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Windows.Forms;
using minoTec.Document.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Document {
    /// <summary>
    /// IPDXFileHelper
    /// 图像工程文件工具帮助类。
    /// </summary>
    public class IPDXFileHelper {
        /// <summary>
        /// ExtractImageFile
        /// 抽出内部图像。
        /// </summary>
        /// <param name="project">IImageProjectManager</param>
        /// <param name="destinationFile">返回目标文件名</param>
        /// <returns></returns>
        public static bool ExtractImageFile(IImageProjectManager project,
            out string destinationFile) {
            destinationFile = string.Empty;

            // Any of these conditions leaves nothing to extract, so destinationFile stays empty
            // and false is returned without showing a dialog.
            if (project == null || project.IsNewFile || !project.IsIPDXFile ||
                !project.IPDXFileInfo.HasImageFile) {
                return false;
            }

            destinationFile = SpecifyDestination(project);

            if (string.IsNullOrEmpty(destinationFile)) {
                return false;
            }

            // The wait cursor covers only the package read and file write, not the time the folder
            // dialog is open.
            using (new AutoWaitCursor()) {
                ExtractImageFileTo(project, destinationFile);
            }

            return true;
        }

        /// <summary>
        /// SpecifyDestination
        /// 指定内部图像文件的目标文件名。
        /// </summary>
        /// <param name="project">IImageProjectManager</param>
        /// <returns></returns>
        private static string SpecifyDestination(IImageProjectManager project) {
            string destinationFile = string.Empty;
            string defaultFolder = Path.GetDirectoryName(project.FilePath);

            // Loops until the user picks a folder where the file is absent or agrees to overwrite
            // it; refusing the overwrite reopens the chooser, starting at the folder just tried.
            while (true) {
                string folder = GetFolder(defaultFolder);

                // An empty or whitespace result is taken as a cancel and ends the whole
                // extraction.
                if (string.IsNullOrWhiteSpace(folder)) {
                    return string.Empty;
                }

                // Only the file name part of the stored original name is kept, so the extracted
                // file takes that name in the chosen folder.
                string imgFileName = Path.GetFileName(
                    project.IPDXFileInfo.ImageFileInfo.OriginalImageFileName);
                destinationFile = Path.Combine(folder, imgFileName);

                if (!File.Exists(destinationFile)) {
                    break;
                }

                if (UtilMsgBox.ShowConfirmMsg2(
                    MessageResources.GetConfirmMsg_FileOverwrite(
                        destinationFile)) == DialogResult.Yes) {
                    break;
                }

                defaultFolder = folder;
            }

            return destinationFile;
        }

        /// <summary>
        /// GetFolder
        /// 获取文件夹。
        /// </summary>
        /// <param name="defaultFolder">默认目录。</param>
        /// <returns></returns>
        private static string GetFolder(string defaultFolder = "") {
            SystemEnv env = SystemEnv.GetInstance();
            string title = MessageResources.Description_ChooseFolder;
            return env.FileService.ChooseFolder(title, defaultFolder);
        }

        /// <summary>
        /// ExtractImageFileTo
        /// 抽出内部文件。
        /// </summary>
        /// <param name="project">IImageProjectManager</param>
        /// <param name="destinationFile">目标文件名</param>
        private static void ExtractImageFileTo(IImageProjectManager project,
            string destinationFile) {
            OriginalFileInfo imgFileInfo = project.IPDXFileInfo.ImageFileInfo;

            using (Package package = Package.Open(project.FilePath,
                FileMode.Open, FileAccess.Read)) {
                using (Stream stream =
                    PackagingHelper.LoadBinaryDataFromPackage(package, "Image",
                        imgFileInfo.InternalImageFileName)) {
                    UtilFile.WriteStreamToFile(destinationFile, stream);

                    // Timestamps are set after the stream is written, since writing the file would
                    // otherwise leave the current time as its write time.
                    File.SetCreationTimeUtc(destinationFile, imgFileInfo.CreationTimeUTC);
                    File.SetLastAccessTimeUtc(destinationFile, imgFileInfo.LastAccessTimeUTC);
                    File.SetLastWriteTimeUtc(destinationFile, imgFileInfo.LastWriteTimeUTC);
                }
            }
        }
    }
}
