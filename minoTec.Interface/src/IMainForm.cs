using System;
using System.Windows.Forms;

namespace minoTec.Interface
{
    // this interface seperate the main form with other controllers or handlers
    public interface IMainForm
    {
        void ShowException(Exception ex);
        void ShowErrorMessage(String msg);
        /// <summary>
        /// ToolTipIcon selects the balloon icon. ShowInfoBalloon takes only the message text.
        /// </summary>
        void ShowNotifyBalloon(String msg, ToolTipIcon iconType);
        void ShowInfoBalloon(String msg);
        void ApplyLayoutToMainWindow();
        void OnLoadingCompleted();
    }
}
