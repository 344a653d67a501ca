/*
 * Toolbox contract: a write-only ExtendedButtonsProvider, a call to set up the extended buttons,
 * paired calls that attach and detach events per ToolStripItem, and enabling or disabling buttons
 * by ButtonCategoryType.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Native;
using minoTec.Editor;
using minoTec.Document;

namespace minoTec.Domain
{
    public interface IMainToolbox
    {
        minoTec.Interface.IExtendedButtonsProvider ExtendedButtonsProvider { set; }//may be null.

        void SetupExtendedButtons();

        void HookupEventForButton(ToolStripItem item);

        void RemoveEventForButton(ToolStripItem item);

        void EnableCategoryButton(minoTec.Interface.ButtonCategoryType type, bool bEnabled);
    }
}
