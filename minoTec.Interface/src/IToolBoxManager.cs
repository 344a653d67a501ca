/*
 * Contract for a toolbox of action buttons that holds the current ImageActionType, raises
 * SelectedButtonChanged, takes extended buttons from a provider, and exchanges default actions as
 * ButtonCategoryAction lists; SetStatus passes in whether an image is open and which shape is
 * selected.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Interface
{
    public interface IToolBoxManager
    {
        ImageActionType CurrentAction { get; set; }
        bool Enabled { get; }
        IExtendedButtonsProvider ExtendedButtonsManager { set; }
        Color ToolboxBackColor { get; set; }
        event SelectedButtonChangedEventHandler SelectedButtonChanged;
        void PushDefaultButton();
        void UpdateButtons();
        void InitButtons();

        List<ButtonCategoryAction> GetDefaultActions();
        void UpdateWithDefaultActions(List<ButtonCategoryAction> vActions);
        void UpdateExtendedButtons();
        void SetStatus(bool hasImage, IShape selectedShape);
    }
}
