/*
 * Runs delayed screen captures. The user edits the delay settings in a dialog, and each capture
 * call waits through a countdown before it runs a capture delegate supplied by the caller. The
 * three capture methods differ only in the delegate they call and what it returns. Each of them
 * keeps a DialogMinimizer alive from before the countdown until the delegate returns.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {
    internal class DelayedScreenCaptureController {
        private IWin32Window _owner;
        private AppSettings _appSettings;
        public DelayedScreenCaptureController(IWin32Window owner,AppSettings appSettings) {
            _owner = owner;
            _appSettings = appSettings;
        }

        /// <summary>
        /// The dialog edits the shared settings' DelayedCapture in place, but only on OK; Cancel
        /// leaves them unchanged and returns false. The dialog is disposed either way.
        /// </summary>
        public bool GetDelayedCaptureInput() {
            bool rtn = false;
            ScreenCaptureSettings cs = _appSettings.ScreenCaptureSettings;
            using (FormDelayedScreenCapture dlg = new FormDelayedScreenCapture()) {
                dlg.SetData(cs.DelayedCapture);
                if (dlg.ShowDialog(_owner) == DialogResult.OK) {
                    dlg.GetData(cs.DelayedCapture);
                    rtn = true;
                }
            }
            return rtn;
        }
        public Bitmap CaptureScreenToBitmap(ScreenCaptureSettings settings,
                ScreenCaptureOperation captureOperation,
                ScreenCaptureToBitmapDelegate screenCaptureDelegate) {
            // The using scope ends after the delegate returns or throws, so the minimizer is
            // disposed in both cases. The countdown lasts DelayedCapture.DelayedSeconds.
            using (new DialogMinimizer(settings.DialogMinimizedTime, false)) {
                FormCountDown.ShowCountDown(_owner, settings.DelayedCapture.DelayedSeconds);
                return screenCaptureDelegate(captureOperation);
            }
        }
        public Bitmap CaptureScreenFixedRegionToBitmap(ScreenCaptureSettings settings,
                ScreenCaptureOperation captureOperation,
                Size sz,
                FixedSizeScreenCaptureToBitmapDelegate screenCaptureDelegate) {
            // Same sequence, with the fixed size passed on to the delegate.
            using (new DialogMinimizer(settings.DialogMinimizedTime, false)) {
                FormCountDown.ShowCountDown(_owner, settings.DelayedCapture.DelayedSeconds);
                return screenCaptureDelegate(captureOperation, sz);
            }
        }
        public bool CaptureScreen(ScreenCaptureSettings settings, ScreenCaptureOperation captureOperation,
            ScreenCaptureOperationDelegate screenCaptureDelegate) {
            using (new DialogMinimizer(settings.DialogMinimizedTime, false)) {
                FormCountDown.ShowCountDown(_owner, settings.DelayedCapture.DelayedSeconds);
                return screenCaptureDelegate(captureOperation);
            }
        }
    }
}
