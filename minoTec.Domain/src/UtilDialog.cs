using System;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// Sets up the shared file dialogs (filters, default type and extension) and picks folders.
    /// An image filter lists first all the given types together, then each type, then all files.
    /// </summary>
    internal static class UtilDialog
    {
        #region private members

        /// <summary>
        /// The image types the program opens when no list is given.
        /// </summary>
        private static readonly ImageType[] s_openImageTypes = new ImageType[]
        {
            ImageType.Bmp, ImageType.Jpeg, ImageType.Png, ImageType.Gif, ImageType.Tiff, ImageType.Ipdx
        };

        #endregion

        #region image dialogs

        public static void InitImageFileOpenDialog(OpenFileDialog dlg)
        {
            InitImageFileOpenDialog(dlg, s_openImageTypes);
        }

        public static void InitImageFileOpenDialog(OpenFileDialog dlg, ImageType[] types)
        {
            dlg.Filter = ConstructImageFilter(types, true);
            dlg.FilterIndex = 1;
        }

        /// <summary>
        /// A save dialog for one image type.
        /// </summary>
        public static void InitImageFileSaveDialog(SaveFileDialog dlg, ImageType imageType)
        {
            InitImageFileSaveDialog(dlg, new ImageType[] { imageType }, imageType);
        }

        /// <summary>
        /// A save dialog offering each type; the default type is preselected when it is listed,
        /// else the first one.
        /// </summary>
        public static void InitImageFileSaveDialog(SaveFileDialog dlg, ImageType[] types, ImageType defaultType = ImageType.Unknown)
        {
            dlg.Filter = ConstructImageFilter(types, false);
            SetDefaultFileType(dlg, types, defaultType);
        }

        /// <summary>
        /// Preselects the type's filter entry and extension; a type not listed selects the first.
        /// </summary>
        public static void SetDefaultFileType(SaveFileDialog dlg, ImageType[] types, ImageType type)
        {
            int index = types == null ? -1 : Array.IndexOf(types, type);
            if (index < 0)
            {
                index = 0;
            }

            dlg.FilterIndex = index + 1;
            if (types != null && types.Length > 0)
            {
                dlg.DefaultExt = UtilAppImage.GetImageFileExt(types[index]).TrimStart('.');
            }
            dlg.AddExtension = true;
        }

        #endregion

        #region other dialogs

        public static void InitTextFileOpenDialog(OpenFileDialog dlg)
        {
            dlg.Filter = Resources.UtilDialog_TextFiles + "|" + Resources.UtilDialog_AllFiles;
            dlg.FilterIndex = 1;
            dlg.DefaultExt = "txt";
        }

        /// <summary>
        /// An open dialog for the given file types ("desc (*.ext)|*.ext" each, then all files),
        /// the first being the default.
        /// </summary>
        public static void InitFileOpenDialog(OpenFileDialog dlg, List<FileExtDescription> fileTypes, bool addExtension)
        {
            List<string> entries = new List<string>();
            foreach (FileExtDescription type in fileTypes ?? new List<FileExtDescription>())
            {
                entries.Add(string.Format("{0} (*{1})|*{1}", type.Description, type.Extension));
            }
            entries.Add(Resources.UtilDialog_AllFiles);

            string defaultExtension = (fileTypes != null && fileTypes.Count > 0) ? fileTypes[0].Extension : string.Empty;
            InitFileOpenDialog(dlg, defaultExtension, string.Join("|", entries), addExtension);
        }

        public static void InitFileOpenDialog(OpenFileDialog dlg, string defaultExtension, string filter, bool addExtension)
        {
            InitFileDialog(dlg, defaultExtension, filter, addExtension);
        }

        public static void InitFileSaveDialog(SaveFileDialog dlg, string defaultExtension, string filter, bool addExtension)
        {
            InitFileDialog(dlg, defaultExtension, filter, addExtension);
        }

        /// <summary>
        /// The chosen folder; on Cancel the starting folder comes back unchanged.
        /// </summary>
        public static string ChooseFolder(IWin32Window owner, FolderBrowserDialog dlg, string folder)
        {
            dlg.SelectedPath = folder ?? string.Empty;
            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                return dlg.SelectedPath;
            }
            return folder;
        }

        #endregion

        #region private methods

        private static void InitFileDialog(FileDialog dlg, string defaultExtension, string filter, bool addExtension)
        {
            dlg.Filter = filter;
            dlg.FilterIndex = 1;
            dlg.DefaultExt = (defaultExtension ?? string.Empty).TrimStart('.');
            dlg.AddExtension = addExtension;
        }

        private static string GetImageTypeDescription(ImageType type)
        {
            switch (type)
            {
                case ImageType.Bmp: return Resources.UtilDialog_BMPFile;
                case ImageType.Jpeg: return FileTypeDesc.JPEG;
                case ImageType.Png: return FileTypeDesc.PNG;
                case ImageType.Ipdx: return Resources.UtilDialog_IPDXFile;
                default: return type.ToString();
            }
        }

        /// <summary>
        /// "desc (*.ext)|*.ext" per type; for opening, all of them first and all files last.
        /// </summary>
        private static string ConstructImageFilter(ImageType[] types, bool forOpen)
        {
            List<string> entries = new List<string>();
            List<string> patterns = new List<string>();

            foreach (ImageType type in types ?? new ImageType[0])
            {
                string ext = UtilAppImage.GetImageFileExt(type);
                if (string.IsNullOrEmpty(ext))
                {
                    continue;
                }

                string pattern = "*" + ext;
                // TIFF and JPEG files come with two extensions.
                if (type == ImageType.Tiff)
                {
                    pattern += ";*.tiff";
                }
                else if (type == ImageType.Jpeg)
                {
                    pattern += ";*.jpeg";
                }

                patterns.Add(pattern);
                entries.Add(string.Format("{0} ({1})|{1}", GetImageTypeDescription(type), pattern));
            }

            if (forOpen)
            {
                if (patterns.Count > 1)
                {
                    entries.Insert(0, string.Format(Resources.UtilDialog_AllFilesFormat, string.Join(";", patterns)));
                }
                entries.Add(Resources.UtilDialog_AllFiles);
            }

            return string.Join("|", entries);
        }

        #endregion
    }
}
