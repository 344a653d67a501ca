/*
 * Wraps the open and save file dialogs and reads or writes images by the type given by the file
 * extension. Saving first asks for a path through the save dialog. Non-IPDX images are written
 * here; for IPDX, nothing is written and true only means a path was chosen. Loading checks that
 * the file exists, then sends IPDX files to IPDXPersister, which also returns file info and XML
 * data, and reads other formats through UtilImage with the progress updater.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using minoTec.Utility;

using VW = minoTec.Interface;
using IMGDOC = minoTec.Document;

namespace minoTec.Domain
{
  internal class ImagePersister
  {
    private OpenFileDialog _dialogOpen;

    private SaveFileDialog _dialogSave;

    private VW.IProgressUpdater _progressUpdater;

    public ImagePersister(OpenFileDialog dialogOpen, SaveFileDialog dialogSave, VW.IProgressUpdater progressUpdater)
    {
      _dialogOpen = dialogOpen;
      _dialogSave = dialogSave;

      _progressUpdater = progressUpdater;
    }

    public bool SaveImage(Image img, ref string file)
    {
      // The caller's file is replaced by the dialog result, so on cancel it becomes empty and
      // false is returned.
      ChooseImageFileToSave(ref file);

      if (string.IsNullOrEmpty(file))
      {
        return false;
      }

      if (UtilImageType.GetImageTypeByFile(file) != VW.ImageType.Ipdx)
      {
        // The encoder follows the extension of the chosen file; for an unknown extension the
        // image chooses it.
        Bitmap bmp = img as Bitmap;
        // Image.Save is the fallback when the image is not a Bitmap or the export returns false.
        if (bmp == null || !UtilAppImage.ExportImageToFile(bmp, file))
        {
          img.Save(file);
        }
      }

      return true;
    }

    public string ChooseImageFileToSave(ref string file)
    {
      VW.ImageType imageType = UtilImageType.GetImageTypeByFile(file);

      UtilDialog.InitImageFileSaveDialog(_dialogSave, imageType);

      // If the folder exists, the dialog opens there with only the file name. Otherwise the whole
      // string goes into FileName: a bare "Image4.ipdx" has an empty directory, which does not
      // exist.
      string dir = System.IO.Path.GetDirectoryName(file);
      if (System.IO.Directory.Exists(dir))
      {
        _dialogSave.InitialDirectory = dir;
        _dialogSave.FileName = System.IO.Path.GetFileName(file);
      }
      else
      {
        _dialogSave.InitialDirectory = string.Empty;
        _dialogSave.FileName = file;
      }

      file = SpecifySaveFileName();

      return file;
    }

    public string ChooseImageFileToOpen()
    {
      UtilDialog.InitImageFileOpenDialog(_dialogOpen);

      string fileName;
      if (!SpecifyOpenFileName(out fileName))
      {
        return string.Empty;
      }

      return fileName;
    }

    public bool LoadImage(string file, out Bitmap bitmap, out Stream stream, out VW.IPDXFileInfo ipdxInfo, out XmlDocument xmlData)
    {
      // On the non-IPDX path, ipdxInfo and xmlData stay null.
      bitmap = null;
      stream = null;
      ipdxInfo = null;
      xmlData = null;

      if (!File.Exists(file))
      {
        // A missing file throws rather than returning false; false can only come from
        // ReadImageFromFile.
        throw new System.Exception(string.Format(Properties.Resources.ImagePersister_ErrFileNotExists, file));
      }

      VW.ImageType imageType = UtilImageType.GetImageTypeByFile(file);
      if (imageType == VW.ImageType.Ipdx)
      {
        IMGDOC.IPDXPersister.Load(file, out bitmap, out stream, out ipdxInfo, out xmlData);
        return true;
      }

      return UtilImage.ReadImageFromFile(file, out bitmap, out stream, _progressUpdater);
    }

    public bool LoadImage(string file, out Bitmap bitmap, out Stream stream)
    {
      bitmap = null;
      stream = null;

      if (!File.Exists(file))
      {
        throw new System.Exception(string.Format(Properties.Resources.ImagePersister_ErrFileNotExists, file));
      }

      VW.ImageType imageType = UtilImageType.GetImageTypeByFile(file);
      if (imageType == VW.ImageType.Ipdx)
      {
        // This overload cannot return IPDX data, so it rejects that type with an exception.
        throw new System.Exception(MessageResources.UnsupportedFileFormat);
      }

      return UtilImage.ReadImageFromFile(file, out bitmap, out stream, _progressUpdater);
    }

    private bool SpecifyOpenFileName(out string fileName)
    {
      bool success = false;
      fileName = string.Empty;

      // Any result other than OK leaves fileName empty and returns false.
      if (_dialogOpen.ShowDialog() == DialogResult.OK)
      {
        fileName = _dialogOpen.FileName;
        success = true;
      }

      return success;
    }

    private string SpecifySaveFileName()
    {
      string file = string.Empty;

      // Any result other than OK returns an empty string, which SaveImage treats as a cancel.
      if (_dialogSave.ShowDialog() == DialogResult.OK)
      {
        file = _dialogSave.FileName;
      }

      return file;
    }
  }
}
