/*
 * Builds names and full paths for new images and screen captures from static settings stored by
 * Init, which must come first because the Generate methods read those settings directly. A name is
 * prefix, auto part and suffix after variable substitution, with invalid characters removed,
 * followed by the extension of the image type. New-image paths use the folder of the last saved
 * new file, if any, or else the default folder; screen-capture paths use their own folder and are
 * made unique in it. CheckNewImageDefaultFolderChange drops the remembered folder once the default
 * folder setting changes.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.IO;

namespace minoTec.Domain
{
    internal static class NewImageFileNameCreator
    {
        static private NewImageSettings s_newImageSettings;
        static private ScreenCaptureSettings s_screenCaptureSettings;
        /// <summary>
        /// Kept as a copy, not the live settings, so a later change to DefaultFolder in
        /// s_newImageSettings can be detected by comparison.
        /// </summary>
        static private NewImageSettings s_newImageSettingsOrg = new NewImageSettings(); //Original settings, to determine if default folder changed
        /// <summary>
        /// Set by UpdateCurrentNewFileFolder; empty means fall back to DefaultFolder.
        /// </summary>
        static private string s_newFileFolder = string.Empty;
        private static object s_synObj = new object();

        static public void Init(NewImageSettings newImageSettings, ScreenCaptureSettings screenCaptureSettings)
        {
            // Init stores references to the live settings objects, so later edits to them affect
            // generated names without another Init.
            lock (s_synObj)
            {
                s_newImageSettings = newImageSettings;
                s_screenCaptureSettings = screenCaptureSettings;
                s_newImageSettingsOrg.CopyFrom(newImageSettings);
            }
        }

        //Generate new file name with default folder.
        static public string GenerateNewFileName()
        {
            string fileName = ConstructImageFileName(s_newImageSettings.FileNameFormat);
            // Example: default folder A and a new file last saved in folder B gives B joined with
            // the generated name until the remembered folder is reset.
            string folder = string.IsNullOrEmpty(s_newFileFolder) ? s_newImageSettings.DefaultFolder : s_newFileFolder;
            return Path.Combine(folder, fileName);
        }

        static public string GenerateFullPathForNewFile(string fileName)
        {            
            string folder = string.IsNullOrEmpty(s_newFileFolder) ? s_newImageSettings.DefaultFolder : s_newFileFolder;
            return Path.Combine(folder, fileName);
        }

        static public string GenerateUniqueScreenCaptureFileName()
        {
            string fileName = string.Empty;
            //Auto-number settings may be changed at run time, so generate the file name to be tried.
            fileName = ConstructImageFileName(s_screenCaptureSettings.ImageFileNameFormat);

            string folder = s_screenCaptureSettings.FileFolder;
            // An empty or whitespace-only folder falls back to UtilPath.DataPath.
            if (string.IsNullOrWhiteSpace(folder))
            {
                folder = UtilPath.DataPath;
            }

            //Make sure the name is unique.
            fileName = UtilFile.ConstructUniqueFileNameInFolder(folder, fileName);
            return Path.Combine(folder, fileName);
        }

        static public string GenerateScreenCaptureImageName()
        {
            return ConstructImageImageName(s_screenCaptureSettings.ImageFileNameFormat);
        }

        #region Utility functions        
        static public string ConstructImageFileName(ImageFileNameFormat data)
        {
            if (data == null)
                return string.Empty;
            //Construct image image name.
            string imgName = ConstructImageImageName(data);

            //Construct image file extension.            
            string imgType = UtilImageFileName.GetImageFileExt(data.ImageType);

            return imgName + imgType;
        }

        static public string ConstructImageImageName(ImageFileNameFormat data)
        {
            string sRet = string.Empty;
            string autoNumber = string.Empty;
            if (data == null)
                return string.Empty;

            //Construct image image name.
            string prefix = VariableSubstituter.ProcessString(data.Prefix);
            string suffix = VariableSubstituter.ProcessString(data.Appendix);
            // Only AutoNumber and TimeStamp add a middle part; any other type gives prefix plus
            // suffix alone.
            switch (data.AutoFileNameType)
            {
                case AutoFileNameType.AutoNumber:
                    {
                        autoNumber = GetAutoNumberString(data);
                        break;
                    }
                case AutoFileNameType.TimeStamp:
                    {
                        autoNumber = UtilConverter.GetTimestampString(DateTime.Now);
                        break;
                    }
            }
            // Invalid characters are stripped from the joined name, so they can come from the
            // prefix, the suffix or substituted variables.
            return UtilFile.RemoveInvalidCharsFromFileName(prefix + autoNumber + suffix);
        }

        //New file saved.
        public static void UpdateCurrentNewFileFolder(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                // A bare file name with no directory gives an empty string, which makes later
                // paths fall back to DefaultFolder.
                s_newFileFolder = System.IO.Path.GetDirectoryName(fileName);
            }            
        }

        //Check if default folder changed.
        public static void CheckNewImageDefaultFolderChange()
        {
            // Compared case-insensitively, so changing only the letter case of the folder does not
            // reset the remembered folder.
            if (!string.Equals(s_newImageSettingsOrg.DefaultFolder, s_newImageSettings.DefaultFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                s_newImageSettingsOrg.CopyFrom(s_newImageSettings);
                s_newFileFolder = string.Empty;
            }
        }

        //Get the string of auto number.        
        private static string GetAutoNumberString(ImageFileNameFormat data)
        {
            ulong autoNumber = data.GetAutoNumber();
            // With NumberWithLeadingZeros set, AutoNumberDigits is passed to the formatter as
            // well; otherwise the number is formatted alone.
            if (data.NumberWithLeadingZeros)
                return UtilConverter.ToStringE(autoNumber, data.AutoNumberDigits);
            else
                return UtilConverter.ToStringE(autoNumber);
        }
        #endregion
    }
}
