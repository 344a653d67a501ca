/*
 * Starts external programs. It can open a folder through Process.Start, open Explorer with a file
 * selected, or run an executable directly with an argument string. None of these methods waits for
 * the started process.
 */
using System.Diagnostics;
using System.IO;

namespace minoTec.Utility
{
    public class UtilProcess
    {
        public static void OpenFileExplorer(string folder)
        {
            Process.Start(folder);
        }

        public static void OpenFileExplorer(string folder, string file)
        {
            // The "/select," switch makes Explorer open the file's folder with the file
            // highlighted. Quoting the path keeps any spaces in it intact.
            const string additionalArgument = "/select, \"{0}\"";
            // When the file does not exist, the folder is opened instead, with nothing selected.
            if (File.Exists(file))
            {
                string notifyparam = string.Format(additionalArgument, file);
                Process.Start("explorer.exe", notifyparam);
            }
            else
            {
                Process.Start(folder);
            }
        }

        public static void ExecuteApp(string file, string parametersString)
        {
            using (Process proc = new Process())
            {
                proc.StartInfo.FileName = file;
                proc.StartInfo.Arguments = parametersString;
                // With shell execution off, file must name an executable, not a document or
                // folder. Disposing the Process afterwards only releases the handle; the child
                // keeps running.
                proc.StartInfo.UseShellExecute = false;

                proc.Start();
            }

        }

    }
}
