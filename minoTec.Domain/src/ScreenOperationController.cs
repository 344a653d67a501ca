/*
 * Runs each on-screen tool in a full-screen modal dialog whose background is a capture of the
 * desktop. Every public method builds one operator and passes it to DoActionsOnScreen. That method
 * shows the operator's intro message, optionally minimizes all open forms and waits, captures the
 * screen, shows the dialog, and puts the forms back in a finally block. MinimizeWindows saves form
 * states in _frmStates, and RestoreWindowsState reads them, so the two must run in that order
 * within a single call.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

using minoTec.Controls;
using minoTec.Editor;

namespace minoTec.Domain
{
    internal class ScreenOperationController
    {
        /// <summary>
        /// Each open form's WindowState from before minimizing; it is cleared at every minimize, so
        /// only the latest run's forms are restored.
        /// </summary>
        private Dictionary<Form, FormWindowState> _frmStates;

        private ScreenCaptureSettings _screenCaptureSettings;
        private ScreenOperationSettings _screenOperationSettings;
        private System.Windows.Forms.IWin32Window _frmOwner;
        private KnowAboutMsgBoxController _knowAboutMsgBoxController;

        //Constructor
        public ScreenOperationController(IWin32Window frmOwner, ScreenCaptureSettings screenCaptureSettings, ScreenOperationSettings screenOperationSettings, KnowAboutMsgBoxController knowAboutMsgBoxController)
        {
            _frmStates = new Dictionary<Form, FormWindowState>();

            _screenCaptureSettings = screenCaptureSettings;
            _screenOperationSettings = screenOperationSettings;
            _frmOwner = frmOwner;
            _knowAboutMsgBoxController = knowAboutMsgBoxController;
        }

        public bool PickColorOnScreen()
        {
            ScreenColorPicker screenColorPicker = new ScreenColorPicker(_knowAboutMsgBoxController, _screenOperationSettings);
            return DoActionsOnScreen(screenColorPicker);
        }

        /// <summary>
        /// Ignores the dialog result and returns whatever colors the operator collected, whether
        /// the dialog closed with OK or not.
        /// </summary>
        public List<Color> SimplePickColorOnScreen()
        {
            SimpleScreenColorPicker screenColorPicker = new SimpleScreenColorPicker(_knowAboutMsgBoxController, _screenOperationSettings);
            DoActionsOnScreen(screenColorPicker);
            return screenColorPicker.SelectedColors;
        }

        public List<Color> PickSingleColor()
        {
            // The false argument leaves the application's windows as they are; the full-screen
            // dialog is shown over them instead.
            SingleColorPicker dialog = new SingleColorPicker(_knowAboutMsgBoxController, _screenOperationSettings);
            DoActionsOnScreen(dialog, false);
            return dialog.SelectedColors;
        }

        public bool MeasureScreenDistance()
        {
            ScreenDistanceMeasurer screenDistanceMeasurer = new ScreenDistanceMeasurer(_knowAboutMsgBoxController, _screenOperationSettings);
            return DoActionsOnScreen(screenDistanceMeasurer);
        }

        public bool MeasureScreenAngle()
        {
            ScreenProtractor screenProtractor = new ScreenProtractor(_knowAboutMsgBoxController, _screenOperationSettings);
            return DoActionsOnScreen(screenProtractor);
        }

        public bool MagnifyScreen()
        {
            ScreenMagnifier screenMagnifier = new ScreenMagnifier(_knowAboutMsgBoxController, _screenOperationSettings);
            return DoActionsOnScreen(screenMagnifier);
        }
                
        /// <summary>
        /// Returns true only when the dialog closes with DialogResult.OK, a value held in isCancel.
        /// </summary>
        private bool DoActionsOnScreen(ScreenOperator screenOperator, bool minimizeWindows = true)
        {
            bool isCancel = false;

            // The intro message appears before any window is minimized, so it shows over the
            // application.
            screenOperator.ShowKnowAboutDialogIfNecessary();

            try
            {
                if (minimizeWindows)
                {
                    MinimizeWindows();

                    // The pause gives minimized windows time to leave the screen before the
                    // capture, so they are less likely to appear in the background image.
                    Thread.Sleep(_screenCaptureSettings.DialogMinimizedTime);
                }

                // The using block disposes the dialog once ShowDialog returns.
                using (FormScreenOperation dialog = new FormScreenOperation(screenOperator))
                {
                    //在取色对话框底图使用当前桌面截图
                    Bitmap bmpCapture = UtilScreen.CaptureEntireScreen(false);
                    dialog.SetScreenImage(bmpCapture);

                    UtilForm.SetFullScreenForForm(dialog);

                    if (dialog.ShowDialog(_frmOwner) == DialogResult.OK)
                    {
                        isCancel = true;
                    }
                }
            }
            finally
            {
                // Runs even if the capture or the dialog throws, so forms are not left minimized.
                if (minimizeWindows)
                {
                    RestoreWindowsState();
                }
            }

            return isCancel;
        }

        #region Hide all forms
        //Minimized all window
        private void MinimizeWindows()
        {
            FormCollection forms = Application.OpenForms;

            // Clearing first drops states from an earlier run, so Add cannot meet a key that is
            // already present.
            _frmStates.Clear();

            if (forms == null)
            {
                return;
            }

            foreach (Form frm in forms)
            {
                _frmStates.Add(frm, frm.WindowState);
                frm.WindowState = FormWindowState.Minimized;
            }
        }

        //Restore Windows State
        private void RestoreWindowsState()
        {
            // Forms opened during the run are not in the map and stay as they are; the map is kept
            // until the next MinimizeWindows.
            foreach (var state in _frmStates)
            {
                Form frm = state.Key;
                FormWindowState frmState = state.Value;

                frm.WindowState = frmState;
            }
        }
        #endregion
    }
}
