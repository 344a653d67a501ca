/*
 * Exposes user-facing message strings from the project's resources. Plain texts are static
 * properties. Parameterised texts are methods that insert a folder, file or field name into the
 * resource format string with string.Format. Every access reads from Resources again, so nothing
 * is cached here.
 */
using minoTec.Utility.Properties;


namespace minoTec.Utility
{
    public class MessageResources
    {
        public static string ChooseOutputFolder
        {
            get
            {
                return Resources.MessageResources_ChooseOutputFolder;
            }
        }
        public static string NoImageOnClipboard
        {
            get
            {
                return Resources.MessageResources_ErrNoImageOnClipboard;
            }
        }
        public static string UnsupportedFileFormat
        {
            get
            {
                return Resources.MessageResources_FileFormatNotSupported;
            }
        }
        public static string Description_ChooseFolder
        {
            get
            {
                return Resources.MessageResources_InfoChooseFolder;
            }
        }

        public static string GetErrorText_InvalidNumber(string field)
        {
            // The field name replaces the placeholders in the resource text. If the text has no
            // placeholder, string.Format returns it unchanged.
            return string.Format(Resources.MessageResources_InvalidNumber, field);
        }

        public static string GetErrorText_InvalidPositiveNumber(string field)
        {
            return string.Format(Resources.MessageResources_InvalidPositiveNumber, field);
        }

        public static string GetErrorText_FailedToCreateFolder(string folder)
        {
            return string.Format(Resources.MessageResources_FailedToCreateFolder, folder);
        }

        public static string GetInfoText_WritingFile(string file)
        {
            return string.Format(Resources.MessageResources_WritingFile, file);
        }

        public static string GetErrMsg_ImageFileNotSupported(string file)
        {
            return string.Format(Resources.MessageResources_ErrImageFileNotSupported, file);
        }

        public static string GetConfirmMsg_FileOverwrite(string file)
        {
            return string.Format(Resources.MessageResources_ConfirmFileOverwrite, file);
        }
    }
}
