/*
 * Runs the screen captures the user asks for and sends each image to the configured destination.
 * Each public capture method gives ProcessScreenCapture a parameterless function that returns a
 * Bitmap. ProcessScreenCapture checks the destination's precondition, runs the function, applies
 * colour inversion and the watermark, then sends the image to the clipboard, a new image window, a
 * file, an external app or an Office document. The capture functions show full-screen selection
 * dialogs over a snapshot of the screen while dialogs are minimized. On success they record the
 * capture type and rectangle in the ScreenCaptureOperation held by AppSettings, and
 * RepeatLastCapture reads that record back to capture the same area again without dialogs. Delayed
 * variants pass the same internal capture functions to DelayedScreenCaptureController as
 * callbacks.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Native;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// This class defines how to perform screen capture 
    /// </summary>
    class ScreenCaptureController
    {
        /// <summary>
        /// Shared settings object. The capture paths read and write its ScreenCaptureSettings and
        /// ScreenCaptureOperation, and its SyncObject guards the write-back of the magnifier flag.
        /// </summary>
        private AppSettings _appSettings;
        /// <summary>
        /// Handed to WatermarkInfoGroup.SetEnabledWatermarks whenever the ApplyWatermark setting is
        /// on.
        /// </summary>
        private IWatermarkCollection _watermarks;
        /// <summary>
        /// Parent of every dialog shown here and the window restored after delayed captures; it is
        /// also cast to IMainForm for the Outlook destination.
        /// </summary>
        private IWin32Window _owner;

        /// <summary>
        /// Used for the save prompt that guards the new image window destination, and to load the
        /// captured bitmap into that window.
        /// </summary>
        private IDomainController _domainController;

        private WatermarkDrawer _watermarkDrawer;

        private ExternalAppController _externalAppController;
        /// <summary>
        /// Built from the owner window and queried again each time the window-selection dialog
        /// opens.
        /// </summary>
        private WindowsFinderForScreenCapture _windowsFinder;
        private KnowAboutMsgBoxController _knowAboutMsgBoxController;

        /// <summary>
        /// Holds the wait logic; it receives capture functions from this class as callbacks, so
        /// immediate and delayed captures share the same capture code.
        /// </summary>
        private DelayedScreenCaptureController _delayedCaptureController;

        /// <summary>
        /// Stores the collaborators it receives; the watermark drawer, windows finder and delayed
        /// controller are created here and used for the controller's whole lifetime.
        /// </summary>
        public ScreenCaptureController(IWin32Window owner, IDomainController domainController, ExternalAppController externalAppController,
            AppSettings appSettings, IWatermarkCollection watermarks, KnowAboutMsgBoxController knowAboutMsgBoxController)
        {
            _owner = owner;

            _domainController = domainController;

            _externalAppController = externalAppController;
            _appSettings = appSettings;
            _watermarks = watermarks;
            _knowAboutMsgBoxController = knowAboutMsgBoxController;

            _watermarkDrawer = new WatermarkDrawer();

            _windowsFinder = new WindowsFinderForScreenCapture(owner);

            this._delayedCaptureController = new DelayedScreenCaptureController(owner, appSettings);
        }

        /// <summary>
        /// Shows the size dialog prefilled with the current fixed size. If the user cancels, sz
        /// keeps its default 0x0, which the caller treats as a cancel. Each dimension is then
        /// clamped to the virtual screen, the bounding box of all monitors, so a width of 5000 on a
        /// 3840-wide desktop becomes 3840.
        /// </summary>
        private Size GetInputForRegionSize(int defaultWidth, int defaultHeight)
        {   
            Size sz = new Size();
            using (FormCaptureRegionSize dlg = new FormCaptureRegionSize())
            {
                Size defaultSz = new Size(defaultWidth, defaultHeight);
                dlg.SetData(defaultSz);
                if (DialogResult.OK == dlg.ShowDialog(this._owner))
                {
                    dlg.GetData(ref sz);
                }
            }

            if (sz.Width >= SystemInformation.VirtualScreen.Width)
            {
                sz.Width = SystemInformation.VirtualScreen.Width;
            }

            if (sz.Height >= SystemInformation.VirtualScreen.Height)
            {
                sz.Height = SystemInformation.VirtualScreen.Height;   
            }

            return sz;
        }

        /// <summary>
        /// Prompt text comes from resources; a false result stops the capture before any screen
        /// grab. Only the NewImageWindow destination uses this check.
        /// </summary>
        private bool CheckSaveBeforeScreenCapture()
        {
            string infoText = Properties.Resources.DomainController_ConfirmSaveBeforeScreenCapture;
            return _domainController.CheckSave(infoText);
        }

        /// <summary>
        /// Generates a unique screen-capture file name, passes its directory to
        /// UtilPath.CheckDirectory before the export, and passes the JPEG quality from the file
        /// name format settings.
        /// </summary>
        private bool SaveScreenCaptureToFile(Bitmap bmp)
        {
            string fileName = NewImageFileNameCreator.GenerateUniqueScreenCaptureFileName();
            UtilPath.CheckDirectory(Path.GetDirectoryName(fileName));

            return UtilAppImage.ExportImageToFile(bmp, fileName,
                _appSettings.ScreenCaptureSettings.ImageFileNameFormat.JPEGQuality);
        }

        /// <summary>
        /// Signature of every capture function passed to ProcessScreenCapture; a null result means
        /// the capture produced no image.
        /// </summary>
        private delegate Bitmap ScreenCaptureDelegate();

        /// <summary>
        /// process screen capture work until its done
        /// </summary>
        /// <param name="delegateScreenCapture">delegate</param>
        /// <returns>true: screen capture processing is success</returns>
        private bool ProcessScreenCapture(ScreenCaptureDelegate delegateScreenCapture)
        {
            Bitmap bmpCaptured = null;
            bool hasSentToNewImageWindow = false;
            bool success = false;

            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            // The message box is looked up by this string key, and ShowMsgBoxIfNecessary decides
            // whether it is actually shown.
            this._knowAboutMsgBoxController.ShowMsgBoxIfNecessary("MsgBox_ScreenCaptureGlobalHotkeys");

            // Runs before the capture delegate, so a declined save prompt or invalid external app
            // settings stop the operation before any dialog appears or the screen is grabbed.
            if (!CheckBeforeCapture(settings))
            {
                return false;
            }

            // The delegate returns null when the user cancels a dialog or enters an empty size;
            // then nothing is sent to the destination and the capture reports failure.
            bmpCaptured = delegateScreenCapture();
            if (bmpCaptured == null)
            {
                return false;
            }
            using (new AutoWaitCursor())
            {
                // Effects are applied in place before routing, so every destination receives the
                // inverted or watermarked image.
                ApplyEffectToImage(bmpCaptured);
                OfficeExportManager officeManager = OfficeExportManager.GetInstance();

                // A destination without a case here leaves success false, but the bitmap is still
                // disposed below.
                switch (settings.DestinationType)
                {
                    case ScreenCaptureDestination.Clipboard:
                        UtilClipBoard.CopyBitmapToClipboard(bmpCaptured);
                        success = true;
                        break;
                    case ScreenCaptureDestination.NewImageWindow:
                        // Restores the owner window from minimized so the loaded capture is
                        // visible to the user.
                        UtilForm.RestoreWindowFromMinimized(this._owner);

                        success = _domainController.LoadScreenCaptureBitmap(bmpCaptured);
                        // Ownership of the bitmap passes to the domain controller here; this flag
                        // keeps it from being disposed below.
                        hasSentToNewImageWindow = true;
                        break;
                    case ScreenCaptureDestination.File:
                        success = SaveScreenCaptureToFile(bmpCaptured);
                        break;
                    case ScreenCaptureDestination.ExternalApp:
                        success = _externalAppController.SendImageToExternalApp(bmpCaptured, false);
                        break;
                    case ScreenCaptureDestination.Word:
                        // Each Office destination generates a fresh capture name, which is passed
                        // along with the bitmap to the Office export call.
                        string screenCaptureName = NewImageFileNameCreator.GenerateScreenCaptureImageName();
                        success = officeManager.SendImageToNewDocument(bmpCaptured, screenCaptureName,
                            this._appSettings.OfficeSettings.WordSettings);
                        break;
                    case ScreenCaptureDestination.Excel:
                        screenCaptureName = NewImageFileNameCreator.GenerateScreenCaptureImageName();
                        success = officeManager.SendImageToNewWorkbook(bmpCaptured, screenCaptureName,
                            this._appSettings.OfficeSettings.ExcelSettings);
                        break;
                    case ScreenCaptureDestination.PowerPoint:
                        screenCaptureName = NewImageFileNameCreator.GenerateScreenCaptureImageName();
                        success = officeManager.SendImageToNewPresentation(bmpCaptured, screenCaptureName,
                            _appSettings.OfficeSettings.PowerPointSettings);
                        break;
                    case ScreenCaptureDestination.Outlook:
                        screenCaptureName = NewImageFileNameCreator.GenerateScreenCaptureImageName();
                        // The as-cast yields null if the owner does not implement IMainForm.
                        success = officeManager.SendImageToNewEmail(bmpCaptured, screenCaptureName,
                            _appSettings.OfficeSettings.OutlookSettings, this._owner as IMainForm);
                        break;
                }

                // For every other destination the image has already been handed off by a call that
                // returned, so the bitmap is disposed here.
                if (!hasSentToNewImageWindow)
                {
                    bmpCaptured?.Dispose();
                }
                return success;
            }
        }

        /// <summary>
        /// Only NewImageWindow (save prompt) and ExternalApp (file settings check) have a
        /// precondition; clipboard, file and Office destinations always pass.
        /// </summary>
        private bool CheckBeforeCapture(ScreenCaptureSettings settings)
        {
            bool valid = false;

            switch (settings.DestinationType)
            {
                case ScreenCaptureDestination.NewImageWindow:
                    valid = CheckSaveBeforeScreenCapture();
                    break;
                case ScreenCaptureDestination.ExternalApp: 
                    {
                        valid = this._externalAppController.VerifyExternalAppFileSettings();
                    }
                    break;
                default:
                    valid = true;
                    break;
            }

            return valid;
        }

        /// <summary>
        /// Null is tolerated because the clipboard paths call this before their own null check.
        /// Inversion runs before the watermark, so the watermark is drawn with its own colours
        /// rather than inverted ones.
        /// </summary>
        private void ApplyEffectToImage(Bitmap bmp)
        {
            if (bmp == null) return;

            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            if (settings.InvertColors)
            {
                UtilImageProcessing.InvertColor(bmp);
            }

            if (settings.ApplyWatermark)
            {
                DrawWatermarkOnBitmap(bmp);
            }
        }

        /// <summary>
        /// The converter's canvas is set to the bitmap's full size at the origin. Watermark texts
        /// have their variables filled in with a generated capture name and the bitmap's width and
        /// height, then are drawn onto the bitmap through a Graphics created for it.
        /// </summary>
        private void DrawWatermarkOnBitmap(Bitmap bmp)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                ImageSpaceConverter imageSpaceConverter = new ImageSpaceConverter(bmp.Width, bmp.Height);
                imageSpaceConverter.UpdateCanvas(0, 0, bmp.Width, bmp.Height);

                using (WatermarkInfoGroup watermarkInfoGroup = new WatermarkInfoGroup())
                {
                    watermarkInfoGroup.SetEnabledWatermarks(_watermarks);
                    string name = NewImageFileNameCreator.GenerateScreenCaptureImageName();
                    WatermarkVariableSubstituter.SubstituteTextVariables(watermarkInfoGroup, name, bmp.Width, bmp.Height, g);

                    this._watermarkDrawer.DrawWatermark(watermarkInfoGroup, g, imageSpaceConverter);
                }
            }
        }

        /// <summary>
        /// capture screen region with UI
        /// </summary>
        /// <returns></returns>
        public bool CaptureScreenRegion()
        {
            // Region capture: the user drags any rectangle, and the result goes through the shared
            // destination pipeline.
            return ProcessScreenCapture(CaptureScreenRegionToBitmap);
        }

        /// <summary>
        /// Don't modify any code in the execution thread
        /// </summary>
        /// <returns></returns>
        private Bitmap CaptureScreenRegionToBitmap()
        {
            ScreenCaptureOperation operation = this._appSettings.ScreenCaptureOperation;

            Rectangle captureRegion;
            Bitmap bmp = CaptureScreenRegionToBitmap(out captureRegion);
            if (bmp != null)
            {
                // Recorded as Region only when an image was obtained, so a cancelled capture
                // leaves the previous repeat target intact.
                operation.SetData(ScreenCaptureType.Region, captureRegion);
            }
            return bmp;
        }

        /// <summary>
        /// Runs the variable-region dialog inside a DialogMinimizer that uses the configured
        /// minimize time; the using block ensures the minimizer is disposed when the capture
        /// returns.
        /// </summary>
        private Bitmap CaptureScreenRegionToBitmap(out Rectangle captureRegion)
        {
            Bitmap bmp = null;
            captureRegion = new Rectangle();

            using (new DialogMinimizer(this._appSettings.ScreenCaptureSettings.DialogMinimizedTime, false))
            {
                return CaptureScreenRegionToBitmapNoMinimize(out captureRegion);
            }
        }

        /// <summary>
        /// Don't modify any code in the execution thread
        /// </summary>
        /// <param name="captureRegion"></param>
        /// <returns></returns>
        private Bitmap CaptureScreenRegionToBitmapNoMinimize(out Rectangle captureRegion)
        {
            Bitmap bmp = null;
            captureRegion = new Rectangle();

            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            // Variable mode lets the user select a rectangle of any size over the screen snapshot.
            using (FormScreenCaptureRegion dlg = new FormScreenCaptureRegion(this._appSettings.ScreenOperationSettings,
                ScreenCaptureMode.Variable))
            {
                dlg.HasMagnifier = true;
                dlg.MagnifierVisible = settings.ShowPixelMagnifier;

                // The snapshot is taken before the dialog appears, so the dialog shows a frozen
                // screen and the captured image is taken from that dialog.
                Bitmap screenImage = UtilScreen.CaptureEntireScreen(settings.CaptureCursor);
                dlg.SetScreenImage(screenImage);
                UtilForm.SetFullScreenForForm(dlg);

                if (DialogResult.OK == dlg.ShowDialog(this._owner))
                {
                    bmp = dlg.GetCapturedImage();
                    captureRegion = dlg.GetCaptureRegion();
                }

                // The magnifier state the user chose in the dialog is written back even after a
                // cancel, under the settings lock. Returning inside the lock and using blocks
                // still releases the lock and disposes the dialog.
                lock (this._appSettings.SyncObject)
                {
                    settings.ShowPixelMagnifier = dlg.MagnifierVisible;
                    return bmp;
                }
            }
        }

        /// <summary>
        /// The delayed controller runs the region dialog through the callback after its wait. The
        /// owner window is restored afterwards whether or not an image was obtained.
        /// </summary>
        private Bitmap DelayedCaptureRegionToBitmap(ScreenCaptureOperation captureOperation)
        {
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            Bitmap bmp = this._delayedCaptureController.CaptureScreenToBitmap(
                    settings, captureOperation, this.CaptureScreenRegionToBitmapNoMinimize);
            UtilForm.RestoreWindow(this._owner);
            return bmp;
        }

        /// <summary>
        /// Callback form for delayed region capture; it records RegionDelayed so a repeat waits for
        /// the countdown again before capturing.
        /// </summary>
        private Bitmap CaptureScreenRegionToBitmapNoMinimize(ScreenCaptureOperation captureOperation)
        {
            Rectangle captureRegion;

            Bitmap bmp = CaptureScreenRegionToBitmapNoMinimize(out captureRegion);
            if (bmp != null)
            {
                captureOperation.SetData(ScreenCaptureType.RegionDelayed, captureRegion);
            }
            return bmp;
        }
        /// <summary>
        /// Capture screen fixed region with UI
        /// </summary>
        /// <returns></returns>
        public bool CaptureScreenFixedRegion()
        {
            return ProcessScreenCapture(CaptureScreenFixedRegionToBitmap);
        }

        private Bitmap CaptureScreenFixedRegionToBitmap()
        {
            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;
            return CaptureScreenFixedRegionToBitmap(captureOperation, null);
        }

        /// <summary>
        /// The size is asked for before any delay, so the user enters it before the countdown
        /// starts. With no delayed controller the fixed-region dialog runs immediately. The entered
        /// size is saved to settings before the dialog opens, so it is remembered even if the
        /// region dialog is cancelled.
        /// </summary>
        private Bitmap CaptureScreenFixedRegionToBitmap(ScreenCaptureOperation captureOperation, DelayedScreenCaptureController delayedController= null)
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            ScreenOperationSettings screenSettings = this._appSettings.ScreenOperationSettings;

            Size sz = GetInputForRegionSize(settings.FixedRegion.Width, settings.FixedRegion.Height);
            // A 0x0 size comes from a cancelled size dialog; a zero or negative dimension aborts
            // the capture with null.
            if (sz.Width <= 0 || sz.Height <= 0)
            {
                return null;
            }

            settings.SetFixedRegionSize(sz);

            if (null == delayedController)
            {
                return InternalCaptureFixedRegionToBitmap(captureOperation, sz);
            }

            return delayedController.CaptureScreenFixedRegionToBitmap(this._appSettings.ScreenCaptureSettings, captureOperation,
                    sz, this.InternalCaptureFixedRegionToBitmap);
        }

        /// <summary>
        /// Fixed mode gives the selection dialog a rectangle of size sz for the user to place.
        /// </summary>
        private Bitmap InternalCaptureFixedRegionToBitmap(ScreenCaptureOperation captureOperation, Size sz)
        {
            Bitmap bmp = null;
            Rectangle captureRegion = new Rectangle();

            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;
            ScreenOperationSettings screenSettings = this._appSettings.ScreenOperationSettings;

            // The two using blocks are stacked, so the dialog is disposed before the minimizer.
            using (new DialogMinimizer(settings.DialogMinimizedTime, true))
            using (FormScreenCaptureRegion dlg = new FormScreenCaptureRegion(screenSettings,
                ScreenCaptureMode.Fixed))
            {
                Bitmap screenImage = UtilScreen.CaptureEntireScreen(settings.CaptureCursor);
                dlg.SetScreenImage(screenImage);
                UtilForm.SetFullScreenForForm(dlg);

                dlg.SetFixedSize(sz);

                if (DialogResult.OK == dlg.ShowDialog(_owner))
                {
                    bmp = dlg.GetCapturedImage();
                    captureRegion = dlg.GetCaptureRegion();

                    // The size of the region the dialog returned is stored again, so the settings
                    // match what was actually captured.
                    settings.SetFixedRegionSize(captureRegion.Size);
                }
            }
            if (bmp != null)
            {
                // RepeatLastCapture handles FixedRegion the same way as Region and captures the
                // stored rectangle again.
                captureOperation.SetData(ScreenCaptureType.FixedRegion, captureRegion);
            }
            return bmp;
        }

        /// <summary>
        /// capture screen window
        /// </summary>
        /// <returns></returns>
        public bool CaptureScreenWindow()
        {
            return ProcessScreenCapture(CaptureScreenWindowToBitmap);
        }

        private Bitmap CaptureScreenWindowToBitmap()
        {
            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;
            return CaptureScreenWindowToBitmap(captureOperation, null);
        }

        /// <summary>
        /// With no delay controller the window capture runs at once; otherwise the controller calls
        /// InternalCaptureWindowToBitmap after its wait.
        /// </summary>
        private Bitmap CaptureScreenWindowToBitmap(ScreenCaptureOperation captureOperation,  DelayedScreenCaptureController delayController = null)
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            if (null == delayController)
            {
                return InternalCaptureWindowToBitmap(captureOperation);
            }

            return delayController.CaptureScreenToBitmap(
                settings, captureOperation, this.InternalCaptureWindowToBitmap);
        }

        /// <summary>
        /// The window capture is recorded as Region, so a repeat captures the same screen rectangle
        /// without selecting a window again.
        /// </summary>
        private Bitmap InternalCaptureWindowToBitmap(ScreenCaptureOperation captureOperation)
        {
                    Bitmap bmp = null;
                    Rectangle captureRegion = new Rectangle();

            using (new DialogMinimizer(this._appSettings.ScreenCaptureSettings.DialogMinimizedTime, false))
            {
                bmp = CaptureScreenWindowToBitmapNoMinimize(out captureRegion);
            }
                    if (bmp != null)
                    {
                        captureOperation.SetData(ScreenCaptureType.Region, captureRegion);
                    }
                    return bmp;
        }
        private Bitmap CaptureScreenWindowToBitmapNoMinimize(out Rectangle captureRegion)
        {
            Bitmap bmp = null;
            captureRegion = new Rectangle();

            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;
            using (FormScreenCaptureRegion dlg = new FormScreenCaptureRegion(_appSettings.ScreenOperationSettings,
                ScreenCaptureMode.Window))
            {
                // The windows are looked up again on every call, so the dialog offers the windows
                // present at that moment.
                AllWindows allWindows = this._windowsFinder.FindWindows();
                dlg.SetWindows(allWindows);

                dlg.HasMagnifier = true;
                // The magnifier always starts hidden here, yet the dialog's final magnifier state
                // is still written back to ShowPixelMagnifier below.
                dlg.MagnifierVisible = false;

                // The cursor is never included in the snapshot for window capture, whatever
                // CaptureCursor says.
                Bitmap screenImage = UtilScreen.CaptureEntireScreen(false);
                dlg.SetScreenImage(screenImage);
                UtilForm.SetFullScreenForForm(dlg);

                if (DialogResult.OK == dlg.ShowDialog(this._owner))
                {
                    bmp = dlg.GetCapturedImage();
                    captureRegion = dlg.GetCaptureRegion();
                }

                lock (this._appSettings.SyncObject)
                {
                    settings.ShowPixelMagnifier = dlg.MagnifierVisible;
                    return bmp;
                }
            }
        }

        public bool CaptureEntireScreen()
        {
            return ProcessScreenCapture(CaptureEntireScreenToBitmap);
        }

        /// <summary>
        /// The recorded rectangle starts at the origin and takes the bitmap's size; a null bitmap
        /// gives an empty 0x0 rectangle.
        /// </summary>
        private Bitmap CaptureEntireScreenBitmap(out Rectangle captureRegion)
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            using (new DialogMinimizer(settings.DialogMinimizedTime, false))
            {
                bmp = UtilScreen.CaptureEntireScreen(settings.CaptureCursor);
                int w = bmp?.Width ?? 0;
                int h = bmp?.Height ?? 0;
                captureRegion = new Rectangle(0, 0, w, h);
                return bmp;
            }
        }
        /// <summary>
        /// With several screens the user first picks which screens to capture; with a single screen
        /// the capture happens straight away.
        /// </summary>
        private Bitmap CaptureEntireScreenToBitmap()
        {
            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;
            
            Bitmap bmp = null;

            if (UtilScreen.IsMultiScreen)
            {
                return CaptureMultipleScreenToBitmap(captureOperation, null);
            }

            return InternalCaptureSingleScreenBitmap(captureOperation);
        }

        private Bitmap CaptureSingleScreenToBitmap(ScreenCaptureOperation captureOperation, 
            DelayedScreenCaptureController delayedController = null)
        {
            Bitmap bmp = null;

            if (null == delayedController)
            {
                bmp = InternalCaptureSingleScreenBitmap(captureOperation);
            }
            else
            {
                bmp = delayedController.CaptureScreenToBitmap(
                        this._appSettings.ScreenCaptureSettings,
                        captureOperation,
                        this.InternalCaptureSingleScreenBitmap);
            }
            return bmp;
        }

        /// <summary>
        /// The screen-selection dialog is loaded from the operation, and on OK the chosen screens
        /// are written back into it. A cancel returns null and leaves the operation unchanged. Any
        /// delay is applied only after the choice has been made.
        /// </summary>
        private Bitmap CaptureMultipleScreenToBitmap(ScreenCaptureOperation captureOperation, 
            DelayedScreenCaptureController delayedController=null)
        {
            Bitmap bmp = null;
            using (FormSelectScreen selScreensDlg = new FormSelectScreen())
            {
                selScreensDlg.SetData(captureOperation);

                if (DialogResult.OK == selScreensDlg.ShowDialog(this._owner))
                {
                    selScreensDlg.GetData(captureOperation);

                    bmp = delayedController != null ?
                        delayedController.CaptureScreenToBitmap(
                            this._appSettings.ScreenCaptureSettings,
                            captureOperation,
                            this.InternalCaptureMultipleScreenToBitmap)
                            :
                        InternalCaptureMultipleScreenToBitmap(captureOperation);
                }
            }
            return bmp;
        }

        /// <summary>
        /// Records EntireScreen with the full-screen rectangle when a bitmap was obtained.
        /// </summary>
        private Bitmap InternalCaptureSingleScreenBitmap(ScreenCaptureOperation captureOperation)
        {
            Rectangle captureRegion;

            Bitmap bmp = CaptureEntireScreenBitmap(out captureRegion);
            if (bmp != null)
            {
                captureOperation.SetData(ScreenCaptureType.EntireScreen, captureRegion);
            }
            return bmp;
        }
        /// <summary>
        /// Captures the screens stored in the operation with false as the second argument to
        /// CaptureScreens, and does not call SetData.
        /// </summary>
        private Bitmap InternalCaptureMultipleScreenToBitmap(ScreenCaptureOperation captureOperation)
        {
            Bitmap bmp = null;
            using (new DialogMinimizer(this._appSettings.ScreenCaptureSettings.DialogMinimizedTime, true))
            {
                return UtilScreen.CaptureScreens(
                    captureOperation.Screens,
                    false);
            }
        }

        /// <summary>
        /// Runs outside ProcessScreenCapture: no destination check, no message box and no routing;
        /// the image always goes to the clipboard.
        /// </summary>
        public bool CaptureScreenRegionToClipboard()
        {
            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;
            return CaptureScreenRegionToClipboard(captureOperation, null);
        }
        private bool CaptureScreenRegionToClipboard(ScreenCaptureOperation captureOperation, 
            DelayedScreenCaptureController delayController = null)
        {
            bool success = false;

            // A null controller captures immediately; otherwise the controller runs
            // InternalCaptureRegionToClipboard as a callback after its wait.
            if (null == delayController)
            {
                success = InternalCaptureRegionToClipboard(captureOperation);
            }
            else
            {
                delayController.CaptureScreen(this._appSettings.ScreenCaptureSettings,
                     captureOperation, this.InternalCaptureRegionToClipboard);
            }
            return success;
        }

        private Bitmap CaptureScreenInRegionToBitmap(Rectangle captureRegion)
        {
            Bitmap bmp = null;
            using (new DialogMinimizer(this._appSettings.ScreenCaptureSettings.DialogMinimizedTime, false))
            {
                return CaptureScreenInRegionToBitmapNoMinimize(captureRegion);
            }
        }

        /// <summary>
        /// Used when repeating; it captures the rectangle stored by the last successful capture.
        /// </summary>
        private Bitmap CaptureScreenInCurrentRegionToBitmap()
        {
            Rectangle captureRegion = this._appSettings.ScreenCaptureOperation.Region;
            return CaptureScreenInRegionToBitmap(captureRegion);
        }

        /// <summary>
        /// Effects are applied before the null check, which ApplyEffectToImage allows. The bitmap
        /// is disposed by the using block after it is copied. RegionToClipboard is recorded so a
        /// repeat sends the image to the clipboard again.
        /// </summary>
        private bool InternalCaptureRegionToClipboard(ScreenCaptureOperation captureOperation)
        {
            bool success = false;
            
            Rectangle captureRegion;
            using (Bitmap bmp = CaptureScreenRegionToBitmap(out captureRegion))
            {
                ApplyEffectToImage(bmp);

                if (bmp != null)
                {
                    UtilClipBoard.CopyBitmapToClipboard(bmp);
                    captureOperation.SetData(ScreenCaptureType.RegionToClipboard, captureRegion);

                    success = true;
                }
            }
            return success;
        }


        public bool DelayedCapture()
        {
            return ProcessScreenCapture(this.DelayedCaptureToBitmap);
        }

        /// <summary>
        /// GetDelayedCaptureInput collects the delay options, and a false result cancels with null.
        /// The capture kind comes from settings.DelayedCapture.CaptureType, and any kind without
        /// its own case falls through to a delayed region capture.
        /// </summary>
        private Bitmap DelayedCaptureToBitmap()
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;
            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;

            if (!this._delayedCaptureController.GetDelayedCaptureInput())
            {
                return null;
            }

            switch (settings.DelayedCapture.CaptureType)
            {
                case ScreenCaptureType.EntireScreen:
                    bmp = this.DelayedCaptureEntireScreenToBitmap(captureOperation);
                    break;
                case ScreenCaptureType.FixedRegion:
                    bmp = this.CaptureScreenFixedRegionToBitmap(
                        captureOperation,
                        this._delayedCaptureController);
                    break;
                case ScreenCaptureType.Window:
                    bmp = this.CaptureScreenWindowToBitmap(captureOperation, 
                        this._delayedCaptureController);
                    break;
                case ScreenCaptureType.RegionToClipboard:
                    // This path puts the image on the clipboard itself and leaves bmp null, so
                    // ProcessScreenCapture sends nothing further.
                    this.CaptureScreenRegionToClipboard(captureOperation, this._delayedCaptureController);
                    break;
                default:
                    bmp = this.DelayedCaptureRegionToBitmap(captureOperation); 
                    break;
            }
            // A capture that took a region is repeated as a delayed capture of it. A cancelled
            // capture keeps the previous repeat target, and several screens, which store no
            // region, keep EntireScreen with the chosen screens.
            if (bmp != null && (settings.DelayedCapture.CaptureType != ScreenCaptureType.EntireScreen || !UtilScreen.IsMultiScreen))
            {
                // For example, a delayed window capture first records Region, and this line
                // changes the type to RegionDelayed. A later repeat then shows the countdown and
                // captures the same rectangle.
                captureOperation.CaptureType = ScreenCaptureType.RegionDelayed;
            }
            return bmp;
        }
        private Bitmap DelayedCaptureEntireScreenToBitmap(ScreenCaptureOperation captureOperation)
        {
            Bitmap bmp = null;

            if (UtilScreen.IsMultiScreen)
            {
                return this.CaptureMultipleScreenToBitmap(captureOperation,
                    this._delayedCaptureController);
            }

            return this.CaptureSingleScreenToBitmap(captureOperation, 
                this._delayedCaptureController);
        }


        /// <summary>
        /// Dispatches on the last recorded capture type; any other type returns false without
        /// capturing.
        /// </summary>
        public bool RepeatLastCapture()
        {
            bool success = false;

            switch (this._appSettings.ScreenCaptureOperation.CaptureType)
            {
                case ScreenCaptureType.RegionToClipboard:
                    // The clipboard repeat does not go through ProcessScreenCapture, matching how
                    // the original clipboard capture ran.
                    success = this.CaptureScreenToClipboardInCurrentRegion();
                    break;
                case ScreenCaptureType.EntireScreen:
                    success = this.CaptureEntireScreenWithoutInfoUpdate();
                    break;
                case ScreenCaptureType.Region:
                case ScreenCaptureType.FixedRegion:
                    success = this.CaptureScreenInCurrentRegion();
                    break;
                case ScreenCaptureType.RegionDelayed:
                    success = this.DelayCaptureScreenInCurrentRegion();
                    break;
            }
            return success;
        }
        /// <summary>
        /// Reuses the stored region and does not update the operation, so repeated calls keep
        /// capturing the same rectangle.
        /// </summary>
        private bool CaptureScreenToClipboardInCurrentRegion()
        {
            bool success = false;
            Rectangle captureRegion = this._appSettings.ScreenCaptureOperation.Region;
            using (Bitmap bmp = CaptureScreenInRegionToBitmap(captureRegion))
            {
                ApplyEffectToImage(bmp);

                if (bmp != null)
                {
                    UtilClipBoard.CopyBitmapToClipboard(bmp);
                    success = true;
                }
            }
            return success;
        }

        private bool CaptureEntireScreenWithoutInfoUpdate()
        {
            return ProcessScreenCapture(CaptureEntireScreenToBitmapWithoutInfoUpdate);
        }

        private bool CaptureScreenInCurrentRegion()
        {
            return ProcessScreenCapture(CaptureScreenInCurrentRegionToBitmap);
        }


        private bool DelayCaptureScreenInCurrentRegion()
        {
            return ProcessScreenCapture(DelayCaptureScreenInCurrentRegionToBitmap);
        }
        /// <summary>
        /// The countdown runs inside the minimizer so dialogs stay hidden during the wait. The
        /// capture itself shows no dialog, and the owner window is restored afterwards.
        /// </summary>
        private Bitmap DelayCaptureScreenInCurrentRegionToBitmap()
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            Rectangle captureRegion = this._appSettings.ScreenCaptureOperation.Region;
            using (new DialogMinimizer(settings.DialogMinimizedTime, false))
            {
                FormCountDown.ShowCountDown(this._owner, settings.DelayedCapture.DelayedSeconds);
                bmp = CaptureScreenInRegionToBitmapNoMinimize(captureRegion);
            }
            UtilForm.RestoreWindow(this._owner);
            return bmp;
        }

        /// <summary>
        /// must check captureRegion values before calling this function
        /// don't call UI in this function
        /// Don't modify any code in the execution thread
        /// </summary>
        /// <param name="captureRegion"></param>
        /// <returns></returns>
        private Bitmap CaptureScreenInRegionToBitmapNoMinimize(Rectangle captureRegion)
        {
            Bitmap bmp = null;
            ScreenCaptureSettings settings = this._appSettings.ScreenCaptureSettings;

            // An empty region, such as the 0x0 default before any region has been recorded,
            // returns null, which ProcessScreenCapture treats as no image.
            if (captureRegion.Width <= 0 || captureRegion.Height <= 0)
            {
                return null;
            }

            // The whole screen is grabbed and then cropped with Clone, keeping its pixel format.
            // The full-screen source is disposed and only the cropped copy is returned.
            using (Bitmap entireBmp = UtilScreen.CaptureEntireScreen(settings.CaptureCursor))
            {
                return entireBmp.Clone(captureRegion, entireBmp.PixelFormat);
            }
        }
        /// <summary>
        /// Used when repeating an entire-screen capture. With several screens it reuses the stored
        /// screen choice without the selection dialog; with one screen the rectangle is discarded.
        /// Neither path updates the operation.
        /// </summary>
        private Bitmap CaptureEntireScreenToBitmapWithoutInfoUpdate()
        {
            Bitmap bmp = null;

            ScreenCaptureOperation captureOperation = this._appSettings.ScreenCaptureOperation;

            if (UtilScreen.IsMultiScreen)
            {
                return InternalCaptureMultipleScreenToBitmap(captureOperation);
            }

            Rectangle captureRegion;
            return CaptureEntireScreenBitmap(out captureRegion);
        }
    }
}
