/*
 * Opens a help file with Help.ShowHelp, using one static form as parent.
 */
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Domain
{
    class AppHelp
    {
        private static Form _frmDummy = new Form(); 
        public static void ShowChm(string helpFile)
        {
            Help.ShowHelp(_frmDummy, helpFile);
        }
    }
}
