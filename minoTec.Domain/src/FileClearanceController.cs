/*
 * Holds a file path with its size, and a save dialog hook that asks before an existing file is
 * overwritten. The prompter compares the chosen name with one exempt file using
 * UtilString.EqualsByRemovingSpaces, ignoring case, and asks only when the names differ and the
 * file exists.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using System.IO;

namespace minoTec.Domain
{
    internal class FileDesc
    {
        private string _path;
        private long _size;

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public long Size
        {
            get { return _size; }
            set { _size = value; }
        }
    }

    internal class FileSaveDialogOverwritePrompter : IFileOverwritePrompter
    {
        private string _exemptionFile;

        public FileSaveDialogOverwritePrompter(string exemptionFile)
        {
            _exemptionFile = exemptionFile;
        }

        /// <summary>
        /// Meant for the dialog's OK event; setting e.Cancel stops the dialog from accepting the
        /// name. Senders other than a SaveFileDialog are ignored.
        /// </summary>
        public void OnDialogOK(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SaveFileDialog sfd = sender as SaveFileDialog;
                if (sfd == null)
                {
                    return;
                }

                string fileName = sfd.FileName;
                bool promptOverwrite = (!UtilString.EqualsByRemovingSpaces(fileName, _exemptionFile, StringComparison.InvariantCultureIgnoreCase))
                    && File.Exists(fileName);
                if (promptOverwrite)
                {
                    // Any answer other than Yes cancels, keeping the chosen file untouched.
                    if (UtilMsgBox.ShowConfirmMsg2(
                        MessageResources.GetConfirmMsg_FileOverwrite(Path.GetFileName(fileName))
                        ) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
