/*
 * Defines the single entry point the UI uses to drive the program: state properties, five events
 * the controller raises to ask the UI to refresh something, and one bool method per command.
 * Commands can be run either by calling those methods directly or by passing a UICommandID to
 * DoAction, with GetCommands giving the UICommandID-to-CommandDef table. It extends IDisposable,
 * so a holder of an instance is expected to call Dispose when done with it. It also extends
 * IConfigure, so an implementation must provide IConfigure's members as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Interface for controller class in domain layer, used to separate domain from UI and business logics.
    /// </summary>
    public interface IDomainController : IDisposable, IConfigure
    {
        #region Properties

        /// <summary>
        /// Gets the name of the product.
        /// </summary>
        /// <value>The name of the product.</value>
        string ProductName { get; }

        /// <summary>
        /// Gets a value indicating whether an image is opened.
        /// </summary>
        /// <value><c>true</c> if an image is opened; otherwise, <c>false</c>.</value>
        bool HasImageOpened { get; }

        /// <summary>
        /// Gets a value indicating whether this instance context menu is allowed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance context menu is allowed; otherwise, <c>false</c>.
        /// </value>
        bool MainContextMenuAllowed { get; }

        /// <summary>
        /// Gets the name of the current image file.
        /// </summary>
        /// <value>The name of the current image file.</value>
        string CurrentImageFile { get; }

        /// <summary>
        /// Gives the recent-file history through the IHistoryFileManager contract, so callers can
        /// add, remove and list entries without knowing the concrete type.
        /// </summary>
        IHistoryFileManager HistoryFileManager { get; }

        Layout LayoutSettings { get; }

        #endregion

        #region Events

        /// <summary>
        /// All five events use plain EventHandler, so no data travels with them; a handler must
        /// read the state it needs back from this controller, for example through HasImageOpened or
        /// CurrentImageFile.
        /// </summary>
        event EventHandler AskToUpdateControlStatus;

        event EventHandler TitleChanged;

        event EventHandler AskToSetPropertyPanelVisibility;

        event EventHandler HistoryFileListChanged;

        event EventHandler AskToUpdateShortcuts;

        #endregion

        #region Methods

        #region File operations

        /// <summary>
        /// None of the command methods below takes an argument, so any input such as a path must
        /// come from the controller's own state or from the user; OpenFile(string) and the
        /// LoadImage overloads are the entries that take input from the caller instead.
        /// </summary>
        bool NewFile();

        bool OpenFile();

        bool ReopenFile();

        bool CloseFile();

        bool SaveFile();

        bool SaveFileAs();

        bool ExportFile();

        bool ExtractImageFile();

        bool SendFtp();

        bool SendWord();

        bool SendExcel();

        bool SendPowerPoint();

        bool SendOutlook();

        bool SendExternalApp();

        bool OpenFirstFileInCurrentFolder();

        bool OpenLastFileInCurrentFolder();

        bool OpenPreviousFileInCurrentFolder();

        bool OpenNextFileInCurrentFolder();

        bool OpenContainingFolder();

        /// <summary>
        /// No capture method takes a rectangle, window or delay, so those choices come from the
        /// user or from stored state; LoadScreenCaptureBitmap is the separate entry that accepts a
        /// ready Bitmap.
        /// </summary>
        bool CaptureEntireScreen();

        bool CaptureScreenRegion();

        bool CaptureScreenFixedRegion();

        bool CaptureScreenWindow();

        bool CaptureScreenRegionToClipboard();

        bool DelayedCapture();

        bool CaptureScreenRepeatLast();

        bool PrintFile();

        bool CreateSnapshot();

        bool RestoreSnapshot();

        bool ClearHistory();

        #endregion

        #region View control

        bool ZoomIn();

        bool ZoomOut();

        bool Zoom2ActualSize();

        bool ZoomTo200Percent();

        bool ZoomTo400Percent();

        bool ZoomToSelection();

        bool Zoom2FullExt();

        bool Zoom2FullScreen();

        bool TogglePropertyPanelVisibility();

        bool ToggleOverviewImageVisibility();

        bool ShowRuler();

        bool ShowGrids();

        bool ShowGuideLines();

        bool ToggleImageVisibility();

        bool ToggleShapesVisibility();

        #endregion

        #region Editing
        /// <summary>
        /// No editing method takes a shape argument, so each one acts on whatever shape or
        /// selection state the controller already holds.
        /// </summary>
        bool UndoEdit();

        bool RedoEdit();

        bool EditCutSelection();

        bool EditCopyShape();

        bool EditPaste();

        bool EditDeleteSelection();

        bool EditSelectAll();

        bool EditSelectNone();

        bool EditSelectInverse();

        bool EditSelectNext();

        bool EditSelectPrevious();

        bool EditSelectFirst();

        bool EditSelectLast();

        bool EditLock();

        bool EditLockAll();

        bool EditUnlock();

        bool EditCurrentShapeProperties();

        bool EditTransformShape();

        bool EditFillWithCurrentImage();

        bool EditSaveAsPicture();

        bool EditEnterFormatPainterSession();

        /// <summary>
        /// Callers that omit updateToolbox get true. For calls made through this interface, the
        /// compiler takes that default from this declaration, so a different default on an
        /// implementing method would only apply to calls made on the concrete type.
        /// </summary>
        bool EditExitFormatPainterSession(bool updateToolbox = true);

        bool EditFormatCopy();

        bool EditFormatPaste();

        bool EditMoveForward();

        bool EditMoveBackward();

        bool EditMoveToFront();

        bool EditMoveToBack();
      
        bool EditSavePropertiesAsDefault();

        bool EditAddToToolbox();

        bool EditAddAsWatermark();

        bool EditShowMeasurementForShape();

        bool EditFinishOperation();

        bool EditCancelOperation();

        bool EditAlignLeft();

        bool EditAlignCenter();

        bool EditAlignRight();


        bool EditAlignTop();

        bool EditAlignMiddle();

        bool EditAlignBottom();

        bool EditSameWidth();

        bool EditSameHeight();

        bool EditSameSize();

        bool EditCentralizeHorizontal();

        bool EditCentralizeVertical();

        bool EditSpacingEqualHorizontalSpace();

        bool EditSpacingEqualVerticalSpace();

        bool EditSpacingRemoveHorizontalSpace();

        bool EditSpacingRemoveVerticalSpace();

        bool EditGroup();

        bool EditUngroup();

        bool EditSplit();

        bool EditHorizontalSplit();

        bool EditVerticalSplit();

        bool EditSetShadow();

        bool EditUnsetShadow();

        bool EditCloseShape();

        bool EditConnectShapes();

        bool EditXFlip();

        bool EditYFlip();

        bool EditXYFlip();

        #endregion

        #region Text formating and effect

        bool EffectsSetShadow();

        bool EffectsSetGlow();

        bool EffectsSetWavyLine();

        bool EffectsSetRoundCorners();

        bool TextToUpperCase();

        bool TextToLowerCase();

        bool TextToTitleCase();

        bool TextToSentenceCase();

        bool FindText();

        bool ReplaceText();

        bool FindTextInFiles();

        #endregion

        #region Image operations

        bool ShowImageInformation();

        bool CopyWholeImageToClipboard();

        bool CopyImageRegionToClipboard();

        bool CopyLastImageRegionToClipboard();

        bool ShowImagePositionOnMap();

        bool ConfigCanvas();

        bool AutoSizeCanvas();

        bool FlipImageHorizontally();

        bool FlipImageVertically();

        bool FlipImageNoFlip();

        bool RotateImageRight90();

        bool RotateImageLeft90();

        bool RotateImage180();

        bool RotateImageByArbitraryAngle();

        bool RotateImageNoRotation();

        bool SliceImage();

        bool ConfigImageGridOverlay();

        bool AjustImageBrightnessContrast();

        bool AjustImageHueSaturation();

        bool MakeGrayscaleImage();

        bool MakeSepiaImage();

        bool ApplyEmbossToImage();

        bool InvertImageColor();

        bool ReplaceImageColor();

        #endregion

        #region Image measurement

        //Image scale settings
        bool DefineLengthScaleOnImage();

        bool ConfigImageLengthScale();

        bool AddScaleBar();

        //Image measurements
        bool MeasureImageDistance();

        bool MeasureImageArea();

        bool MeasureImageDistanceInPixels();

        bool MeasureImageDistanceWithDPI();

        #endregion

        #region Tools

        bool ConfigOptions();

        bool ImportSettings();

        bool ExportSettings();

        bool ResetSettings();

        bool ConfigCustomToolItems();

        bool ConfigGradients();

        bool ConfigLineDashes();

        bool ConfigLineArrowHeads();

        bool ConfigLineStyles();

        bool ConfigMarkerStyles();

        bool ConfigNumberStamps();

        bool ConfigLetterStamps();

        bool ConfigBullets();

        #endregion

        #region wateramrk piracy tracker
        bool ManageWatermarks();

        bool BatchWatermark();

        bool BatchImageConversion();

        bool SetWatermarkForCurrentImage();

        #endregion

        #region Screen operation

        bool MeasureScreenDistance();

        bool MeasureAngleOnScreen();

        bool MagnifyScreen();

        bool PickColorOnScreen();

        #endregion

        #region Help menu

        bool ShowHelpContents();

        bool ShowHelpAbout();

        bool CheckSoftwareUpdates();

        #endregion

        /// <summary>
        /// Runs a command named by a UICommandID, so a caller needs only the enum value rather than
        /// a reference to the specific method.
        /// </summary>
        bool DoAction(UICommandID idCommand);

        /// <summary>
        /// Because the result is a Dictionary, each UICommandID appears at most once as a key, and
        /// an ID missing from it has no CommandDef.
        /// </summary>
        Dictionary<UICommandID, CommandDef> GetCommands();

        void UpdateControlStatus();

        /// <summary>
        /// Overload of the parameterless OpenFile that receives the path from the caller.
        /// </summary>
        bool OpenFile(string file);

        bool LoadImage(string file);

        /// <summary>
        /// Loads from an in-memory Bitmap plus a Stream; with no file path involved, imageName is
        /// the only name the caller gives for the image.
        /// </summary>
        bool LoadImage(Bitmap bmp, System.IO.Stream stream, string imageName);

        /// <summary>
        /// Takes only a Bitmap, with no stream or name, unlike the three-argument LoadImage.
        /// </summary>
        bool LoadScreenCaptureBitmap(Bitmap bmp);

        /// <summary>
        /// Check the states of image and shape editing, and inform user and ask for save, if necessary.
        /// </summary>
        /// <returns>false if user initiates cancel.</returns>
        bool CheckSave();

        /// <summary>
        /// Overload that takes the message text from the caller.
        /// </summary>
        bool CheckSave(string strMsg);

        void InitUIControls();

        void UpdateControlsLayout();

        void UpdateExtendedButtons();

        void UpdateControlWithArrowHeads();

        void SaveLayout();

        /// <summary>
        /// Takes a RectangleF, the same type CurrentImageExtent returns, so a value read from that
        /// property can be passed straight in.
        /// </summary>
        void ZoomImageToExtent(RectangleF r);

        /// <summary>
        /// Unlike the get-only properties above, these three are read-write, so the UI can push the
        /// icon, culture code and ruler unit into the controller.
        /// </summary>
        System.Drawing.Icon ApplicationIcon { get; set; }

        string CurrentCultureCode { get; set; }

        DisplayUnit CurrentRulerUnit { get; set; }

        #endregion

        IEditController EditController { get; }

        bool ConfigGlobalHotkeys();

        /// <summary>
        /// SetDefaultShortcuts takes, and GetShortcuts returns, a List of CommandShortcutDef, so a
        /// list read from one has the shape the other accepts.
        /// </summary>
        void SetDefaultShortcuts(List<CommandShortcutDef> vShortcuts);
        List<CommandShortcutDef> GetShortcuts();

        System.Drawing.RectangleF CurrentImageExtent { get; }

        ExternalApp ExternalApp { get; }
    }
}
