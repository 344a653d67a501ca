/*
 * Writes the current picture and its edit data to new files in the system temp folder and returns
 * the chosen paths to the caller. Each call builds a GUID-named .png path there. The data path is
 * derived from that path by UtilAppImage.ConstructDataFileName, so the image and data files share
 * one stem. The edit data must first be pushed from the EditController into the image document,
 * and only then does DocumentControl write the document; both save methods keep this order.
 */
using System;
using System.IO;
using minoTec.Utility;

using minoTec.Editor;
using minoTec.Document;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class AppTempDataPersister
    {
        private AppEnvironment _appEnv;

        private IPicBox _picBox;

        private ImagePersister _imgPersister;

        private EditController _editController;

        private DocumentControl _docControl;

        public AppTempDataPersister(AppEnvironment appEnv, IPicBox picBox, ImagePersister imgPersister, EditController editController, DocumentControl docControl)
        {
            _appEnv = appEnv;
            _picBox = picBox;
            _imgPersister = imgPersister;
            _editController = editController;
            _docControl = docControl;
        }

        /// <summary>
        /// Only the data file is written here. The .png name is built only to derive the data name,
        /// and no image file is created at that path.
        /// </summary>
        public void SaveDataToTempFile(out string dataFile)
        {
            ConstructNewDataFileName(out dataFile);
            _editController.SaveEditDataToImageDocument();
            _docControl.SaveToDataFile(dataFile);
        }

        public void SaveImageAndDataToTempFiles(out string imageFile, out string dataFile)
        {
            ConstructNewImageAndDataName(out imageFile, out dataFile);
            _picBox.GetImage().Save(imageFile);
            _editController.SaveEditDataToImageDocument();
            _docControl.SaveToDataFile(dataFile);
        }

        private void ConstructNewDataFileName(out string dataFile)
        {
            string imageFile = "";
            ConstructNewImageName(out imageFile);
            dataFile = UtilAppImage.ConstructDataFileName(imageFile);
        }

        private void ConstructNewImageName(out string imageFile)
        {
            // A new GUID on every call keeps repeated saves from overwriting each other's temp
            // files.
            Guid guid = Guid.NewGuid();
            string strFileName = string.Format("{0}.png", guid);
            string folder = Path.GetTempPath();
            imageFile = Path.Combine(folder, strFileName);
        }

        private void ConstructNewImageAndDataName(out string imageFile, out string dataFile)
        {
            ConstructNewImageName(out imageFile);
            dataFile = UtilAppImage.ConstructDataFileName(imageFile);
        }
    }
}
