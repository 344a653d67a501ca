/*
 * Declares three groups of contracts. The first picks files and folders through open, save and
 * folder choosers that return paths. The second holds the current image with its size and CRC. The
 * third tracks the image project file with its path, size and export folder. Save-as takes an
 * optional IFileOverwritePrompter, whose OnDialogOK receives a CancelEventArgs, so a prompter can
 * cancel the dialog's OK.
 */
using System.Windows.Forms;
using System.Drawing;

namespace minoTec.Interface
{
    #region file service
    public interface IFileOverwritePrompter
    {
        void OnDialogOK(object sender, System.ComponentModel.CancelEventArgs e);
    }

    public interface IFileService
    {
        string CurrentSaveFolder { get; set; }

        string ChooseOpenTextFile();
        string ChooseOpenImageFile(bool allowIPDXFile = false);
        /// <summary>
        /// Returns a bool, and hands back both the chosen path and the file bytes through out
        /// parameters.
        /// </summary>
        bool ChooseOpenImage(out string file, out byte[] data, bool allowIPDXFile = false);
        string ChooseOpenPngFile();
        /// <summary>
        /// Overload of ChooseOpenPngFile that returns the path and the file bytes through out
        /// parameters instead of a return value.
        /// </summary>
        void ChooseOpenPngFile(out string strFile, out byte[] data);
        string ChooseSaveImageFile(bool allowIPDXFile = false); // used only when there is no current image
        string ChooseSaveImageFile(string strImageFileName, bool allowIPDXFile = false);
        string ChooseSaveAsImageFile(string currentImagefile,
            IFileOverwritePrompter customOverwritePrompter = null,
            bool allowIPDXFile = false);

        string ChooseSaveAppSettingsFile(string initialFile);
        string ChooseOpenAppSettingsFile();

        string ChooseSaveColorsFile(string initialFile);
        string ChooseOpenColorsFile();

        string ChooseFolder(string text, string defaultFolder);
    }
    #endregion

    #region image storage
    public interface IImageStorage
    {
        Image Image { get; set; }
        Size ImageSize { get; }
        uint ImageCRC { get; set; }

        void SetImage(Image img, System.IO.Stream stream);
        void Clear();
    }
    #endregion

    #region Image projet managment
    public interface IImageProjectManager
    {
        string FilePath { get; }
        long FileSize { get; }
        string ImageName { get; }
        bool HasProject { get; }
        bool IsNewFile { get; }
        bool IsBlankImage { get; set; }
        bool IsIPDXFile { get; }        // is an lorsaRix image project document (*.ipdx) file
        IPDXFileInfo IPDXFileInfo { get; }

        string ActualExportImageFolder { get; set; }

        /// <summary>
        /// Only file is required; the three flags default to false and ipdxFileInfo defaults to
        /// null.
        /// </summary>
        void SetImageFile(string file, bool newInMemory = false, 
            bool updateNewFileFolder = false, IPDXFileInfo ipdxFileInfo = null);
        void Clear();
        string GetFullPathForImageExport(string strFile);
    }
    #endregion
}
