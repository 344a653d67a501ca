/*
 * Saves the current picture document under a new file name, choosing the route from the project's
 * state and the image types of the current and new files. The user picks the target first;
 * cancelling returns false before anything is written. Edit data is pushed into the document
 * before any save. IPDX targets go through IPDXPersister, while normal image targets are copied or
 * exported from the picture box's original image and then have the document saved for the new
 * path.
 */
using System.IO;
using System.Drawing;

using minoTec.Document;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class SaveAsController
    {
        public bool SaveCurrentDocumentAs(DocumentControl docController, EditController editController,
            out string newFile, out ImageType imgType)
        {
            bool bResult = false;
            newFile = string.Empty;
            imgType = ImageType.Unknown;
            string strFile = ChooseImageFileToSave();
            if (string.IsNullOrWhiteSpace(strFile))
            {
                return false;
            }

            #region Get Related Objects
            SystemEnv env = SystemEnv.GetInstance();
            IPicDocument doc = env.CurrentPicDoc;
            IImageProjectManager prjManager = env.ImageProjectManager;
            #endregion
            // Holds both paths; NewImageType, CurrentImageType and IsSameFile are read from it
            // below.
            CurrentAndNewFiles files = new CurrentAndNewFiles();
            {
                files.CurrentFile = prjManager.FilePath;
                files.NewFile = strFile;
            }
            // Must run before saving, so pending edits are included in what gets written.
            editController.SaveEditDataToImageDocument();

            using (new AutoWaitCursor())
            {
                // A project never saved has no current file to copy from, so the image comes from
                // a blank document or from the picture box.
                if (prjManager.IsNewFile) // New file
                {
                    if (files.NewImageType == ImageType.Ipdx)
                    {
                        // A blank image writes only the document with the existing IPDX info.
                        // Otherwise the picture box image is packed with the background color, and
                        // the project's IPDX info is updated from the result so later saves
                        // describe the new package.
                        if (prjManager.IsBlankImage)
                        {
                            IPDXPersister.Save(files.NewFile, doc as Document.Document, prjManager.IPDXFileInfo);
                        }
                        else
                        {
                            Image image = env.PicBox.GetImage();
                            IPDXFileInfo newFileInfo = IPDXPersister.SaveNewImage(files.NewFile, doc as Document.Document,
                                image, prjManager.IPDXFileInfo.ImageBackgroundColor);

                            prjManager.IPDXFileInfo.CopyFrom(newFileInfo);
                        }
                    }
                    else
                    {
                        SaveImageAndData(docController, files.NewFile);
                    }
                }
                else if (files.IsSameFile)
                {
                    // Saving to the same path: an IPDX needs only its data XML refreshed, while a
                    // normal image has its document saved for the current path.
                    if (files.NewImageType == ImageType.Ipdx)
                    {
                        IPDXPersister.UpdateDataXml(files.NewFile, (Document.Document)doc);
                    }
                    else // update the image
                    {
                        docController.SaveDocument(files.CurrentFile);
                    }
                }
                else if (files.CurrentImageType == ImageType.Ipdx) // IPDX -> NEW IMAGE
                {
                    // IPDX to IPDX copies the whole package, then rewrites its data XML with the
                    // current document.
                    if (files.NewImageType == ImageType.Ipdx)
                    {
                        SaveIPDX2IPDX(files, (Document.Document)doc);
                    }
                    else
                    {
                        SaveIPDX2Image(files, (Document.Document)doc, docController);
                    }
                }
                else if (files.NewImageType == ImageType.Ipdx) // NORMAL IMAGE -> IPDX
                {
                    IPDXPersister.Save(files.NewFile, files.CurrentFile,
                        (Document.Document)doc, true);
                }
                else // NORMAL IMAGE -> NORMAL IMAGE
                {
                    bResult = SaveNormalImageFileAs(docController, files);
                }
                bResult = true;
            }
            // The out values are filled only once a target file was chosen.
            newFile = files.NewFile;
            imgType = files.NewImageType;
            return bResult;
        }

        public string ChooseImageFileToSave()
        {
            #region Get Related Objects
            SystemEnv env = SystemEnv.GetInstance();
            string file = env.ImageProjectManager.FilePath;
            FileSaveDialogOverwritePrompter prompter = new FileSaveDialogOverwritePrompter(file);
            #endregion
            return env.FileService.ChooseSaveAsImageFile(file, prompter, true);
        }

        bool SaveNormalImageFileAs(DocumentControl docController, CurrentAndNewFiles files)
        {
            bool bResult = false;
            SystemEnv env = SystemEnv.GetInstance();
            // Same type, e.g. .jpg to .jpg: the source bytes are copied unchanged. A different
            // type exports the picture box's original image to the new path instead.
            if (files.CurrentImageType == files.NewImageType) // do not convert
            {
                File.Copy(files.CurrentFile, files.NewFile, true);
                docController.SaveDocument(files.NewFile);
                return true;
            }

            UtilAppImage.ExportImageToFile(env.PicBox.GetOriginalImage(),
                files.NewFile);
            docController.SaveDocument(files.NewFile);
            return true;
        }

        void SaveIPDX2IPDX(CurrentAndNewFiles files, Document.Document doc)
        {
            File.Copy(files.CurrentFile, files.NewFile, true);
            IPDXPersister.UpdateDataXml(files.NewFile, doc);
        }

        void SaveIPDX2Image(CurrentAndNewFiles files, Document.Document doc,
            DocumentControl docController)
        {
            OriginalFileInfo imgFileInfo = SystemEnv.GetInstance().ImageProjectManager.IPDXFileInfo.ImageFileInfo;
            // If the packed image already has the target's type, its bytes are copied out of the
            // package unchanged, e.g. a package holding a PNG saved as .png; otherwise the image
            // is exported again.
            if (UtilImageType.GetImageTypeByFile(imgFileInfo.OriginalImageFileName) == files.NewImageType)
            {
                // FileMode.Create truncates any existing target before the copy.
                using (FileStream outStream = new FileStream(files.NewFile, FileMode.Create))
                {
                    PackagingHelper.CopyBinaryDataToStream(files.CurrentFile, "Image",
                        imgFileInfo.InternalImageFileName, outStream);
                }
                docController.SaveDocument(files.NewFile);
            }
            else
            {
                SaveImageAndData(docController, files.NewFile);
            }
        }

        /// <summary>
        /// Shared route for non-IPDX targets: write the original image first, then save the
        /// document for that path.
        /// </summary>
        void SaveImageAndData(DocumentControl docController, string file)
        {
            UtilAppImage.ExportImageToFile(SystemEnv.GetInstance().PicBox.GetOriginalImage(),
                file);
            docController.SaveDocument(file);
        }
    }
}
