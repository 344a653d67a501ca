/*
 * Supplies error texts from the project's resource strings; the two methods insert the given file
 * or folder into the resource text with string.Format.
 */
namespace minoTec.Interface
{
    public class CommonErrorMessage
    {
        public static string EmptyInputFileName
        {
            get
            {
                return Properties.Resources.CommonErrorMessage_EmptyInputFileName;
            }
        }

        public static string FailedToLoadFile(string file)
        {
            return string.Format(Properties.Resources.CommonErrorMessage_FailedToLoadFile, file);
        }

        public static string FailedToCreateFolder(string folder)
        {
            return string.Format(Properties.Resources.CommonErrorMessage_ErrorDirectory, folder);
        }
    }
}
