/*
 * Builds and maintains the application's table of user-interface commands, mapping each
 * UICommandID to a CommandDef that holds its action delegate, tooltip, enabled flag and, for
 * toggles, checked flag. The constructor fills the table in a fixed order: it registers every
 * command, then attaches tooltips, then enables the few commands that need no open image. After
 * that, a caller invokes UpdateCommandStatus whenever application state may have changed; it reads
 * the picture box, edit controller, project manager, document, folder listing and settings, and
 * recomputes each command's enabled and checked state. DoAcion runs a command by id, and
 * GetCommands hands the live table to whoever builds menus or toolbars from it.
 */
using System;
using System.Collections.Generic;

using minoTec.Editor;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// class AppCommandManager
    /// </summary>
    class AppCommandManager
    {
        #region Data Member
            /// <summary>
            /// Supplies the delegate behind nearly every registered command, and its
            /// HistoryFileManager count decides whether clearing the history is enabled.
            /// </summary>
            private IDomainController   _domainController = null;
            /// <summary>
            /// Keyed by command id and created in InitCommands; every other method indexes it
            /// directly and assumes the constructor has already run, so each id it reads must have
            /// been registered there.
            /// </summary>
            private Dictionary<UICommandID, CommandDef> _vCommands = null;

            /// <summary>
            /// Read for ruler visibility when the ruler toggle's checked state is refreshed, and
            /// used once in the constructor to reach the picture box.
            /// </summary>
            private MainImageControl _imageControl = null;
            /// <summary>
            /// Only its HasImageOpened flag is read; that flag gates most commands in
            /// UpdateCommandStatus.
            /// </summary>
            private IPicBox _picBox = null;
            /// <summary>
            /// Source of document facts used for status: active layer shape count, whether a length
            /// scale or copy region is defined, GPS data, and the image rotation setting.
            /// </summary>
            private IPicDocument _picDoc = null;

            /// <summary>
            /// Provides selection, lock, dirty and vertex-shape creation state, plus the undo/redo
            /// manager captured in the constructor.
            /// </summary>
            private EditController  _edtController = null;
            /// <summary>
            /// Read only for the grid and guideline visibility that drives those two toggles'
            /// checked state.
            /// </summary>
            private PositioningController _gridGuideController = null;
            /// <summary>
            /// Tells whether the current file is new or an IPDX file, and whether the image and
            /// shape data are currently visible.
            /// </summary>
            private ImageProjectManager  _projectManager = null;
            /// <summary>
            /// Queried once per status update for first, last, previous and next file availability
            /// in the current folder.
            /// </summary>
            private CurrentFolderFiles _currentFolderFiles = null;
            
            /// <summary>
            /// Undo/redo history taken from the edit controller; its HasUndo/HasRedo flags and
            /// current undo/redo names drive the Undo and Redo entries.
            /// </summary>
            private ICommandManager _commandManager = null;
            /// <summary>
            /// Gives the all-settings-loaded flag, the layout settings behind the panel toggles,
            /// and whether a screen capture can be repeated.
            /// </summary>
            private AppEnvironment _appEnv = null;
        #endregion

        #region Constructor
            /// <summary>
            /// Stores the collaborators, then builds the command table. Two fields are derived
            /// rather than passed in: the picture box comes from imageControl and the undo/redo
            /// manager from edtController. For that reason neither argument may be null; a null
            /// makes the constructor throw before any command is registered.
            /// </summary>
            public AppCommandManager(AppEnvironment appEnv, IDomainController domainController, 
                                     MainImageControl imageControl, EditController edtController,
                                     PositioningController gridGuideController,
                                     ImageProjectManager projectManager,
                                     CurrentFolderFiles currentFolderFiles,
                                     IPicDocument picDoc)
            {
                _appEnv = appEnv;

                _domainController = domainController;

                _imageControl = imageControl;
                // Dereferences imageControl immediately, so a null image control fails here with a
                // NullReferenceException.
                _picBox = imageControl.PicBoxControl;

                _edtController = edtController;
                _gridGuideController = gridGuideController;
                _projectManager = projectManager;
                _currentFolderFiles = currentFolderFiles;

                // Captured once; if the edit controller later switched to another command manager,
                // Undo/Redo status would still follow this one.
                _commandManager = _edtController.CommandManager;

                _picDoc = picDoc;

                // These three calls must stay in this order: InitCommands creates and fills the
                // dictionary, and the other two index into it, so swapping them would throw
                // KeyNotFoundException or NullReferenceException.
                InitCommands();
                // Sets static tooltips for a subset of commands; Undo and Redo tooltips are
                // rewritten on every status update anyway.
                InitCommandTooltips();
                // Enables only the commands that make sense before any image is open; all others
                // keep the CommandDef default until the first UpdateCommandStatus call.
                InitCommandStatus();
            }
        #endregion

        #region Internal Commands
            /// <summary>
            /// Registers every command exactly once. Dictionary.Add throws ArgumentException on a
            /// duplicate id, so adding the same UICommandID twice here would abort construction.
            /// Entries registered with a null action are menu group headers: they exist so their
            /// enabled state can be set, but DoAcion returns false for them. Indentation under a
            /// header mirrors the menu nesting and has no effect in code.
            /// </summary>
            private void InitCommands()
            {
                // Replaces any previous table; GetCommands returns this same instance, so a caller
                // that cached an older reference would no longer see updates.
                _vCommands = new Dictionary<UICommandID,CommandDef>();

                //////////////////////////////////////////////////////////////////
                // 1. File
                AddCommand(UICommandID.FileNew, new SimpleAction(_domainController.NewFile));                    
                AddCommand(UICommandID.FileOpen, new SimpleAction(_domainController.OpenFile));
                AddCommand(UICommandID.FileReopen, new SimpleAction(_domainController.ReopenFile));
                AddCommand(UICommandID.FileClose, new SimpleAction(_domainController.CloseFile));
                AddCommand(UICommandID.FileSave, new SimpleAction(_domainController.SaveFile));
                AddCommand(UICommandID.FileSaveAs, new SimpleAction(_domainController.SaveFileAs));
                AddCommand(UICommandID.FileExport, new SimpleAction(_domainController.ExportFile));
                AddCommand(UICommandID.FileExtractImageFile, new SimpleAction(_domainController.ExtractImageFile));

                // Group header for the send-to submenu; null action means invoking it through
                // DoAcion does nothing and returns false.
                AddCommand(UICommandID.FileSend, null);
                    AddCommand(UICommandID.FileSendFTP, new SimpleAction(_domainController.SendFtp));
                    AddCommand(UICommandID.FileSendWord, new SimpleAction(_domainController.SendWord));
                    AddCommand(UICommandID.FileSendExcel, new SimpleAction(_domainController.SendExcel));
                    AddCommand(UICommandID.FileSendPowerPoint, new SimpleAction(_domainController.SendPowerPoint));
                    AddCommand(UICommandID.FileSendOutlook, new SimpleAction(_domainController.SendOutlook));
                    AddCommand(UICommandID.FileSendExternalApp, new SimpleAction(_domainController.SendExternalApp));

                // Navigation commands rely on the current folder listing; their enabled state is
                // computed from GetNavigationStatus during UpdateCommandStatus.
                AddCommand(UICommandID.FileNavigateOpenFirstFile, new SimpleAction(_domainController.OpenFirstFileInCurrentFolder));
                AddCommand(UICommandID.FileNavigateOpenLastFile, new SimpleAction(_domainController.OpenLastFileInCurrentFolder));
                AddCommand(UICommandID.FileNavigateOpenPreviousFile, new SimpleAction(_domainController.OpenPreviousFileInCurrentFolder));
                AddCommand(UICommandID.FileNavigateOpenNextFile, new SimpleAction(_domainController.OpenNextFileInCurrentFolder));
                AddCommand(UICommandID.FileNavigateOpenContainingFolder, new SimpleAction(_domainController.OpenContainingFolder));
                AddCommand(UICommandID.FileScreenCaptureEntire, new SimpleAction(_domainController.CaptureEntireScreen));
                AddCommand(UICommandID.FileScreenCaptureRegion, new SimpleAction(_domainController.CaptureScreenRegion));
                AddCommand(UICommandID.FileScreenCaptureFixedRegion, new SimpleAction(_domainController.CaptureScreenFixedRegion));
                AddCommand(UICommandID.FileScreenCaptureWindow, new SimpleAction(_domainController.CaptureScreenWindow));
                AddCommand(UICommandID.FileScreenCaptureRegionToClipboard, new SimpleAction(_domainController.CaptureScreenRegionToClipboard));

                // Repeat-last capture is enabled only once the settings record a previous capture
                // operation.
                AddCommand(UICommandID.FileScreenCaptureDelayedCapture, new SimpleAction(_domainController.DelayedCapture));
                AddCommand(UICommandID.FileScreenCaptureRepeatLast, new SimpleAction(_domainController.CaptureScreenRepeatLast));

                // Snapshot tool
                AddCommand(UICommandID.FileSnapshot, null);
                    // Both snapshot commands sit under the FileSnapshot header registered just
                    // above with a null action.
                    AddCommand(UICommandID.FileCreateSnapshot, new SimpleAction(_domainController.CreateSnapshot));
                    AddCommand(UICommandID.FileRestoreSnapshot, new SimpleAction(_domainController.RestoreSnapshot));

                AddCommand(UICommandID.FilePrint, new SimpleAction(_domainController.PrintFile));
                AddCommand(UICommandID.FileClearHistory, new SimpleAction(_domainController.ClearHistory));

                //////////////////////////////////////////////////////////////////
                // 2. View
                AddCommand(UICommandID.ViewZoomIn, new SimpleAction(_domainController.ZoomIn));
                AddCommand(UICommandID.ViewZoomOut, new SimpleAction(_domainController.ZoomOut));
                AddCommand(UICommandID.ViewZoom2ActualSize, new SimpleAction(_domainController.Zoom2ActualSize));
                AddCommand(UICommandID.ViewZoomTo200, new SimpleAction(_domainController.ZoomTo200Percent));
                AddCommand(UICommandID.ViewZoomTo400, new SimpleAction(_domainController.ZoomTo400Percent));
                AddCommand(UICommandID.ViewZoom2Selection, new SimpleAction(_domainController.ZoomToSelection));
                AddCommand(UICommandID.ViewZoom2Window, new SimpleAction(_domainController.Zoom2FullExt));
                AddCommand(UICommandID.ViewFullScreen, new SimpleAction(_domainController.Zoom2FullScreen));

                // Uses the overload with isCheckable set to true, so these entries are toggles
                // whose IsChecked is refreshed in UpdateCommandStatus from panel, ruler, grid,
                // guideline and visibility state.
                AddCommand(UICommandID.ViewProperties, true, new SimpleAction(_domainController.TogglePropertyPanelVisibility));
                AddCommand(UICommandID.ViewOverviewImage, true, new SimpleAction(_domainController.ToggleOverviewImageVisibility));

                AddCommand(UICommandID.ViewRuler, true, new SimpleAction(_domainController.ShowRuler));
                AddCommand(UICommandID.ViewGrids, true, new SimpleAction(_domainController.ShowGrids));
                AddCommand(UICommandID.ViewGuideLines, true, new SimpleAction(_domainController.ShowGuideLines));

                // The image and shapes visibility toggles are read back through the project
                // manager, and shape visibility also gates locking, undo and finishing vertex
                // shapes.
                AddCommand(UICommandID.ViewImageVisible, true, new SimpleAction(_domainController.ToggleImageVisibility));
                AddCommand(UICommandID.ViewShapesVisible, true, new SimpleAction(_domainController.ToggleShapesVisibility));

                //////////////////////////////////////////////////////////////////
                // 3. Edit
                AddCommand(UICommandID.EditUndo, new SimpleAction(_domainController.UndoEdit));
                AddCommand(UICommandID.EditRedo, new SimpleAction(_domainController.RedoEdit));

                AddCommand(UICommandID.EditCut, new SimpleAction(_domainController.EditCutSelection));
                AddCommand(UICommandID.EditCopy, new SimpleAction(_domainController.EditCopyShape));
                AddCommand(UICommandID.EditPaste, new SimpleAction(_domainController.EditPaste));
                AddCommand(UICommandID.EditDelete, new SimpleAction(_domainController.EditDeleteSelection));

                AddCommand(UICommandID.EditSelectAll, new SimpleAction(_domainController.EditSelectAll));
                AddCommand(UICommandID.EditSelectNone, new SimpleAction(_domainController.EditSelectNone));
                AddCommand(UICommandID.EditSelectInverse, new SimpleAction(_domainController.EditSelectInverse));
                AddCommand(UICommandID.EditSelectNext, new SimpleAction(_domainController.EditSelectNext));
                AddCommand(UICommandID.EditSelectPrevious, new SimpleAction(_domainController.EditSelectPrevious));
                AddCommand(UICommandID.EditSelectFirst, new SimpleAction(_domainController.EditSelectFirst));
                AddCommand(UICommandID.EditSelectLast, new SimpleAction(_domainController.EditSelectLast));

                AddCommand(UICommandID.EditLock, new SimpleAction(_domainController.EditLock));
                AddCommand(UICommandID.EditLockAll, new SimpleAction(_domainController.EditLockAll));
                AddCommand(UICommandID.EditUnlock, new SimpleAction(_domainController.EditUnlock));

                AddCommand(UICommandID.EditProperties, new SimpleAction(_domainController.EditCurrentShapeProperties));
                AddCommand(UICommandID.EditSetFormatPainter, new SimpleAction(_domainController.EditEnterFormatPainterSession));
                AddCommand(UICommandID.EditFormattingCopy, new SimpleAction(_domainController.EditFormatCopy));
                AddCommand(UICommandID.EditFormattingPaste, new SimpleAction(_domainController.EditFormatPaste));

                AddCommand(UICommandID.EditTransformEach, new SimpleAction(_domainController.EditTransformShape));
                AddCommand(UICommandID.EditFillWithCurImage, new SimpleAction(_domainController.EditFillWithCurrentImage));
                AddCommand(UICommandID.EditSaveAsPicture, new SimpleAction(_domainController.EditSaveAsPicture));
                AddCommand(UICommandID.EditMeasureShape, new SimpleAction(_domainController.EditShowMeasurementForShape));

                // Header for the z-order submenu; it is always enabled, while its four children
                // need an open image and a selection.
                AddCommand(UICommandID.EditOrder, null);    // Group
                    AddCommand(UICommandID.EditMoveForward, new SimpleAction(_domainController.EditMoveForward));
                    AddCommand(UICommandID.EditMoveBackward, new SimpleAction(_domainController.EditMoveBackward));
                    AddCommand(UICommandID.EditMoveToFront, new SimpleAction(_domainController.EditMoveToFront));
                    AddCommand(UICommandID.EditMoveToBack, new SimpleAction(_domainController.EditMoveToBack));

                AddCommand(UICommandID.EditSaveAsDefault, new SimpleAction(_domainController.EditSavePropertiesAsDefault));
                AddCommand(UICommandID.EditAddToToolbox, new SimpleAction(_domainController.EditAddToToolbox));
                AddCommand(UICommandID.EditAddAsWatermark, new SimpleAction(_domainController.EditAddAsWatermark));
                AddCommand(UICommandID.EditFinish, new SimpleAction(_domainController.EditFinishOperation));
                AddCommand(UICommandID.EditCancel, new SimpleAction(_domainController.EditCancelOperation));

                // Position operations
                AddCommand(UICommandID.EditAlign, null);    // Group
                    AddCommand(UICommandID.EditAlignLeft, new SimpleAction(_domainController.EditAlignLeft));
                    AddCommand(UICommandID.EditAlignCenter, new SimpleAction(_domainController.EditAlignCenter));
                    AddCommand(UICommandID.EditAlignRight, new SimpleAction(_domainController.EditAlignRight));
                    AddCommand(UICommandID.EditAlignTop, new SimpleAction(_domainController.EditAlignTop));
                    AddCommand(UICommandID.EditAlignMiddle, new SimpleAction(_domainController.EditAlignMiddle));
                    AddCommand(UICommandID.EditAlignBottom, new SimpleAction(_domainController.EditAlignBottom));

                AddCommand(UICommandID.EditSizing, null);   // Group
                    AddCommand(UICommandID.EditSizingSameSize, new SimpleAction(_domainController.EditSameSize));
                    AddCommand(UICommandID.EditSizingSameWidth, new SimpleAction(_domainController.EditSameWidth));
                    AddCommand(UICommandID.EditSizingSameHeight, new SimpleAction(_domainController.EditSameHeight));

                AddCommand(UICommandID.EditCentralize, null);   // Group
                    AddCommand(UICommandID.EditCentralizeHorizontal, new SimpleAction(_domainController.EditCentralizeHorizontal));
                    AddCommand(UICommandID.EditCentralizeVertical, new SimpleAction(_domainController.EditCentralizeVertical));

                AddCommand(UICommandID.EditSpacing, null);  // Group
                    AddCommand(UICommandID.EditSpacingHorizontalEqualSpace, new SimpleAction(_domainController.EditSpacingEqualHorizontalSpace));
                    AddCommand(UICommandID.EditSpacingVerticalEqualSpace, new SimpleAction(_domainController.EditSpacingEqualVerticalSpace));
                    AddCommand(UICommandID.EditSpacingNoHorizontalSpace, new SimpleAction(_domainController.EditSpacingRemoveHorizontalSpace));
                    AddCommand(UICommandID.EditSpacingNoVerticalSpace, new SimpleAction(_domainController.EditSpacingRemoveVerticalSpace));

                // Grouping and Spliting
                AddCommand(UICommandID.EditGrouping, null);    // Group
                    AddCommand(UICommandID.EditGroup, new SimpleAction(_domainController.EditGroup));
                    AddCommand(UICommandID.EditUngroup, new SimpleAction(_domainController.EditUngroup));

                    AddCommand(UICommandID.EditHorizontalSplit, new SimpleAction(_domainController.EditHorizontalSplit));
                    AddCommand(UICommandID.EditVerticalSplit, new SimpleAction(_domainController.EditVerticalSplit));
                    AddCommand(UICommandID.EditSplit, new SimpleAction(_domainController.EditSplit));

                // Add shadow
                AddCommand(UICommandID.EditSetShadow, new SimpleAction(_domainController.EditSetShadow));
                AddCommand(UICommandID.EditUnsetShadow, new SimpleAction(_domainController.EditUnsetShadow));

                // Flipping
                AddCommand(UICommandID.EditXFlip, new SimpleAction(_domainController.EditXFlip));
                AddCommand(UICommandID.EditYFlip, new SimpleAction(_domainController.EditYFlip));
                AddCommand(UICommandID.EditXYFlip, new SimpleAction(_domainController.EditXYFlip));

                AddCommand(UICommandID.EditCloseShape, new SimpleAction(_domainController.EditCloseShape));
                AddCommand(UICommandID.EditConnectShapes, new SimpleAction(_domainController.EditConnectShapes));

                // Text operation
                AddCommand(UICommandID.TextToUpperCase, new SimpleAction(_domainController.TextToUpperCase));
                AddCommand(UICommandID.TextToLowerCase, new SimpleAction(_domainController.TextToLowerCase));
                AddCommand(UICommandID.TextToTitleCase, new SimpleAction(_domainController.TextToTitleCase));
                AddCommand(UICommandID.TextToSentenceCase, new SimpleAction(_domainController.TextToSentenceCase));
                AddCommand(UICommandID.TextFind, new SimpleAction(_domainController.FindText));
                AddCommand(UICommandID.TextReplace, new SimpleAction(_domainController.ReplaceText));
                AddCommand(UICommandID.TextFindInFiles, new SimpleAction(_domainController.FindTextInFiles));

                // "Effects" actions
                AddCommand(UICommandID.EffectsShadow, new SimpleAction(_domainController.EffectsSetShadow));
                AddCommand(UICommandID.EffectsGlow, new SimpleAction(_domainController.EffectsSetGlow));
                AddCommand(UICommandID.EffectsWavyLine, new SimpleAction(_domainController.EffectsSetWavyLine));
                AddCommand(UICommandID.EffectsRoundCorners, new SimpleAction(_domainController.EffectsSetRoundCorners));

                //////////////////////////////////////////////////////////////////
                // 4. Image
                AddCommand(UICommandID.ImageInfo, new SimpleAction(_domainController.ShowImageInformation));
                AddCommand(UICommandID.ImageCopyWhole, new SimpleAction(_domainController.CopyWholeImageToClipboard));
                AddCommand(UICommandID.ImageCopyRegion, new SimpleAction(_domainController.CopyImageRegionToClipboard));
                AddCommand(UICommandID.ImageCopyRepeatLastRegion, new SimpleAction(_domainController.CopyLastImageRegionToClipboard));

                AddCommand(UICommandID.ImageShowOnMap, new SimpleAction(_domainController.ShowImagePositionOnMap));

                AddCommand(UICommandID.ImageConfigCanvas, new SimpleAction(_domainController.ConfigCanvas));
                AddCommand(UICommandID.ImageAutoSizeCanvas, new SimpleAction(_domainController.AutoSizeCanvas));

                // Flip
                AddCommand(UICommandID.ImageFlip, null);    // Group
                    AddCommand(UICommandID.ImageHorizontalFlip, new SimpleAction(_domainController.FlipImageHorizontally));
                    AddCommand(UICommandID.ImageVerticalFlip, new SimpleAction(_domainController.FlipImageVertically));
                    AddCommand(UICommandID.ImageNoFlip, new SimpleAction(_domainController.FlipImageNoFlip));

                // Rotate
                AddCommand(UICommandID.ImageRotate, null);  // Group
                    AddCommand(UICommandID.ImageRotateRight90, new SimpleAction(_domainController.RotateImageRight90));
                    AddCommand(UICommandID.ImageRotateLeft90, new SimpleAction(_domainController.RotateImageLeft90));
                    AddCommand(UICommandID.ImageRotate180, new SimpleAction(_domainController.RotateImage180));
                    AddCommand(UICommandID.ImageRotateArbitraryAngle, new SimpleAction(_domainController.RotateImageByArbitraryAngle));
                    AddCommand(UICommandID.ImageRotateNoRotation, new SimpleAction(_domainController.RotateImageNoRotation));

                AddCommand(UICommandID.ImageSlice, new SimpleAction(_domainController.SliceImage));
                AddCommand(UICommandID.ImageGridOverlay, new SimpleAction(_domainController.ConfigImageGridOverlay));

                // Delegate names such as AjustImageBrightnessContrast are bound exactly as the
                // domain controller declares them.
                AddCommand(UICommandID.ImageBrightnessContrast, new SimpleAction(_domainController.AjustImageBrightnessContrast));
                AddCommand(UICommandID.ImageHueSaturation, new SimpleAction(_domainController.AjustImageHueSaturation));
                AddCommand(UICommandID.ImageGrayscale, new SimpleAction(_domainController.MakeGrayscaleImage));
                AddCommand(UICommandID.ImageSepia, new SimpleAction(_domainController.MakeSepiaImage));
                AddCommand(UICommandID.ImageEmboss, new SimpleAction(_domainController.ApplyEmbossToImage));
                AddCommand(UICommandID.ImageInvertColor, new SimpleAction(_domainController.InvertImageColor));
                AddCommand(UICommandID.ImageReplaceColor, new SimpleAction(_domainController.ReplaceImageColor));

                // Distance, area and scale-bar measurement require a defined scale on the
                // document; pixel and DPI measurements do not.
                AddCommand(UICommandID.ImageMeasurementDefineScale, new SimpleAction(_domainController.DefineLengthScaleOnImage));
                AddCommand(UICommandID.ImageMeasurementScaleInfo, new SimpleAction(_domainController.ConfigImageLengthScale));
                AddCommand(UICommandID.ImageMeasurementAddScaleBar, new SimpleAction(_domainController.AddScaleBar));
                AddCommand(UICommandID.ImageMeasureDistance, new SimpleAction(_domainController.MeasureImageDistance));
                AddCommand(UICommandID.ImageMeasureArea, new SimpleAction(_domainController.MeasureImageArea));

                AddCommand(UICommandID.ImageMeasurePixels, new SimpleAction(_domainController.MeasureImageDistanceInPixels));
                AddCommand(UICommandID.ImageMeasureDPI, new SimpleAction(_domainController.MeasureImageDistanceWithDPI));

                //////////////////////////////////////////////////////////////////
                // Tool
                AddCommand(UICommandID.ToolOptions, new SimpleAction(_domainController.ConfigOptions));
                AddCommand(UICommandID.ToolConfigNumberStamps, new SimpleAction(_domainController.ConfigNumberStamps));
                AddCommand(UICommandID.ToolConfigLetterStamps, new SimpleAction(_domainController.ConfigLetterStamps));
                AddCommand(UICommandID.ToolConfigColorPalettes, new SimpleAction(_domainController.ConfigColorPalettes));
                
                AddCommand(UICommandID.ToolImportSettings, new SimpleAction(_domainController.ImportSettings));
                AddCommand(UICommandID.ToolExportSettings, new SimpleAction(_domainController.ExportSettings));
                AddCommand(UICommandID.ToolResetSettings, new SimpleAction(_domainController.ResetSettings));


                AddCommand(UICommandID.ToolCustomDrawItems, new SimpleAction(_domainController.ConfigCustomToolItems));
                AddCommand(UICommandID.ToolGradients, new SimpleAction(_domainController.ConfigGradients));
                AddCommand(UICommandID.ToolDash, new SimpleAction(_domainController.ConfigLineDashes));
                AddCommand(UICommandID.ToolArrowHeads, new SimpleAction(_domainController.ConfigLineArrowHeads));
                AddCommand(UICommandID.ToolBullets, new SimpleAction(_domainController.ConfigBullets));
                AddCommand(UICommandID.ToolLineStyles, new SimpleAction(_domainController.ConfigLineStyles));

                // Watermark and batch conversion commands are not enabled at construction; they
                // wait for UpdateCommandStatus to see that all settings are loaded.
                AddCommand(UICommandID.ToolWatermarkManagement, new SimpleAction(_domainController.ManageWatermarks));
                AddCommand(UICommandID.ToolWatermarkBatchOperation, new SimpleAction(_domainController.BatchWatermark));
                AddCommand(UICommandID.ToolWatermarkForCurrentImage, new SimpleAction(_domainController.SetWatermarkForCurrentImage));
                AddCommand(UICommandID.ToolBatchConversion, new SimpleAction(_domainController.BatchImageConversion));

                //////////////////////////////////////////////////////////////////////////////
                AddCommand(UICommandID.ToolScreenPickColor, new SimpleAction(_domainController.PickColorOnScreen));
                AddCommand(UICommandID.ToolScreenMeasureDistance, new SimpleAction(_domainController.MeasureScreenDistance));
                AddCommand(UICommandID.ToolScreenMeasureAngle, new SimpleAction(_domainController.MeasureAngleOnScreen));
                AddCommand(UICommandID.ToolScreenMagnifier, new SimpleAction(_domainController.MagnifyScreen));

                // Help
                AddCommand(UICommandID.HelpContents, new SimpleAction(_domainController.ShowHelpContents));
                AddCommand(UICommandID.HelpAbout, new SimpleAction(_domainController.ShowHelpAbout));
                AddCommand(UICommandID.HelpCheckUpdates, new SimpleAction(_domainController.CheckSoftwareUpdates));
            }

            /// <summary>
            /// Assigns resource strings as tooltips. Each lookup uses the indexer, which throws
            /// KeyNotFoundException for an id not registered in InitCommands, so every id here must
            /// also appear there.
            /// </summary>
            private void InitCommandTooltips()
            {
                _vCommands[UICommandID.FileNew].Tooltip = Properties.Resources.AppCommandManager_TooltipNew;
                _vCommands[UICommandID.FileOpen].Tooltip = Properties.Resources.AppCommandManager_TooltipOpen;
                _vCommands[UICommandID.FileSave].Tooltip = Properties.Resources.AppCommandManager_TooltipSave;
                _vCommands[UICommandID.FileExport].Tooltip = Properties.Resources.AppCommandManager_TooltipExport;
                _vCommands[UICommandID.FilePrint].Tooltip = Properties.Resources.AppCommandManager_TooltipPrint;

                _vCommands[UICommandID.FileNavigateOpenPreviousFile].Tooltip = Properties.Resources.AppCommandManager_TooltipOpenPreviousFile;
                _vCommands[UICommandID.FileNavigateOpenNextFile].Tooltip = Properties.Resources.AppCommandManager_TooltipOpenNextFile;

                _vCommands[UICommandID.EditCut].Tooltip = Properties.Resources.AppCommandManager_TooltipCut;
                _vCommands[UICommandID.EditCopy].Tooltip = Properties.Resources.AppCommandManager_TooltipCopy;
                _vCommands[UICommandID.EditPaste].Tooltip = Properties.Resources.AppCommandManager_TooltipPaste;

                // These Undo and Redo tooltips last only until the first UpdateCommandStatus call,
                // which replaces them with text that includes the pending operation name.
                _vCommands[UICommandID.EditUndo].Tooltip = Properties.Resources.AppCommandManager_TooltipUndo;
                _vCommands[UICommandID.EditRedo].Tooltip = Properties.Resources.AppCommandManager_TooltipRedo;

                _vCommands[UICommandID.EditProperties].Tooltip = Properties.Resources.AppCommandManager_TooltipProperties;
                _vCommands[UICommandID.EditSetFormatPainter].Tooltip = Properties.Resources.AppCommandManager_TooltipFormatPainter;

                _vCommands[UICommandID.EditXFlip].Tooltip = Properties.Resources.AppCommandManager_TooltipXFlip;
                _vCommands[UICommandID.EditYFlip].Tooltip = Properties.Resources.AppCommandManager_TooltipYFlip;
                _vCommands[UICommandID.EditMeasureShape].Tooltip = Properties.Resources.AppCommandManager_TooltipMeasureShape;

                _vCommands[UICommandID.EditSizingSameWidth].Tooltip = Properties.Resources.AppCommandManager_TooltipSizingSameWidth;
                _vCommands[UICommandID.EditSizingSameHeight].Tooltip = Properties.Resources.AppCommandManager_TooltipSizingSameHeight;
                _vCommands[UICommandID.EditSizingSameSize].Tooltip = Properties.Resources.AppCommandManager_TooltipSizingSameSize;

                _vCommands[UICommandID.EditCentralizeHorizontal].Tooltip = Properties.Resources.AppCommandManager_TooltipCentralizeHorizontal;
                _vCommands[UICommandID.EditCentralizeVertical].Tooltip = Properties.Resources.AppCommandManager_TooltipCentralizeVertical;

                _vCommands[UICommandID.EditAlignLeft].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignLeft;
                _vCommands[UICommandID.EditAlignCenter].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignCenter;
                _vCommands[UICommandID.EditAlignRight].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignRight;
                _vCommands[UICommandID.EditAlignTop].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignTop;
                _vCommands[UICommandID.EditAlignMiddle].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignMiddle;
                _vCommands[UICommandID.EditAlignBottom].Tooltip = Properties.Resources.AppCommandManager_TooltipAlignBottom;

                _vCommands[UICommandID.EditSetShadow].Tooltip = Properties.Resources.AppCommandManager_TooltipSetShadow;
                _vCommands[UICommandID.EditUnsetShadow].Tooltip = Properties.Resources.AppCommandManager_TooltipUnsetShadow;

                _vCommands[UICommandID.ViewZoomIn].Tooltip = Properties.Resources.AppCommandManager_TooltipZoomIn;
                _vCommands[UICommandID.ViewZoomOut].Tooltip = Properties.Resources.AppCommandManager_TooltipZoomOut;
            }

            /// <summary>
            /// Enables the commands that never depend on document state. Since UpdateCommandStatus
            /// never assigns IsEnabled for these ids, the values set here are final.
            /// </summary>
            private void InitCommandStatus()
            {
                _vCommands[UICommandID.FileNew].IsEnabled = true;
                _vCommands[UICommandID.FileOpen].IsEnabled = true;

                _vCommands[UICommandID.ViewProperties].IsEnabled = true;
                _vCommands[UICommandID.ViewOverviewImage].IsEnabled = true;
                // The view toggles are enabled here while their IsChecked values are refreshed on
                // every status update; ViewRuler's checked state comes from the image control.
                _vCommands[UICommandID.ViewRuler].IsEnabled = true;

                _vCommands[UICommandID.ToolOptions].IsEnabled = true;
                _vCommands[UICommandID.ToolConfigNumberStamps].IsEnabled = true;
                _vCommands[UICommandID.ToolConfigLetterStamps].IsEnabled = true;
                _vCommands[UICommandID.ToolConfigColorPalettes].IsEnabled = true;

                _vCommands[UICommandID.ToolImportSettings].IsEnabled = true;
                _vCommands[UICommandID.ToolExportSettings].IsEnabled = true;
                _vCommands[UICommandID.ToolResetSettings].IsEnabled = true;

                _vCommands[UICommandID.ToolCustomDrawItems].IsEnabled = true;
                _vCommands[UICommandID.ToolGradients].IsEnabled = true;
                _vCommands[UICommandID.ToolDash].IsEnabled = true;
                _vCommands[UICommandID.ToolArrowHeads].IsEnabled = true;
                _vCommands[UICommandID.ToolBullets].IsEnabled = true;
                _vCommands[UICommandID.ToolLineStyles].IsEnabled = true;

                _vCommands[UICommandID.ToolScreenPickColor].IsEnabled = true;
                _vCommands[UICommandID.ToolScreenMeasureDistance].IsEnabled = true;
                _vCommands[UICommandID.ToolScreenMeasureAngle].IsEnabled = true;
                _vCommands[UICommandID.ToolScreenMagnifier].IsEnabled = true;

                _vCommands[UICommandID.HelpContents].IsEnabled = true;
                _vCommands[UICommandID.HelpAbout].IsEnabled = true;
                _vCommands[UICommandID.HelpCheckUpdates].IsEnabled = true;
            }
        #endregion

        #region Public Methods
            /// <summary>
            /// Looks up a command and runs its delegate, returning the delegate's own result. It
            /// returns false without throwing for an unregistered id, a null entry, or a group
            /// header whose action is null, so callers cannot distinguish "not runnable" from an
            /// action that reported failure. IsEnabled is not checked here; a disabled command
            /// still runs if invoked directly.
            /// </summary>
            public bool DoAcion(UICommandID idCommand)
            {
                // execute the specified commond
                if (!_vCommands.ContainsKey(idCommand))
                {
                    // Unknown id: nothing runs and false is returned instead of the
                    // KeyNotFoundException the indexer would raise.
                    return false;
                }

                CommandDef cmd = _vCommands[idCommand];
                // Group headers are registered with a null action, so this branch is the normal
                // path for them.
                if (cmd == null || cmd.Action == null)
                {
                    return false;
                }

                // Runs synchronously on the caller's thread; any exception thrown by the action
                // propagates to the caller.
                return cmd.Action();
            }

            /// <summary>
            /// Recomputes enabled, checked and dynamic tooltip state for the commands it lists,
            /// from a snapshot of application state taken at the top. It should run after anything
            /// that changes the open image, selection, undo history, visibility or settings, since
            /// nothing else refreshes these flags. Assignments run top to bottom, so where the same
            /// property is set twice the later line wins.
            /// </summary>
            public void UpdateCommandStatus()
            {
                // Initialize the necessary variables
                bool hasImageOpened = _picBox.HasImageOpened;
                bool isImageDirty = _edtController.IsDirty;
                bool isNewImage = _projectManager.IsNewFile;
                bool hasSelection = _edtController.HasSelection;
                bool hasLockedShapes = _edtController.HasLockedShapes;
                bool hasUnlockedShapes = _edtController.HasUnlockedShapes;
                // More than one selected shape. For example, with 2 shapes selected this is true,
                // so align and same-size commands enable while single-shape commands such as
                // transform are disabled.
                bool isMultipleSelection = (_edtController.SelectedShapeCount > 1);
                int  selectedShapeCount = _edtController.SelectedShapeCount;
                // Unknown unless exactly one shape is selected; used only to decide whether
                // Ungroup applies.
                ShapeType selectedShapeType = this.GetCurrentSelectedShapeType();
                int  layerShapeCount = _picDoc.ActiveLayerShapeCount;
                bool canFlipOnSelectedShapes = _edtController.CanFlipOnSelectedShapes;
                bool allSettingsLoaded = _appEnv.AllSettingsLoaded;
                IShape curShape = _edtController.CurrentShape;
                bool imageVisible = _projectManager.IsImageVisible;
                bool shapeDataVisible = _projectManager.IsShapesDataVisible;
                bool hasDefinedScale = _picDoc.HasDefinedScale;
                bool supportText = _edtController.SelectedShapesSupportText;
                bool supportShadow = _edtController.SelectedShapesSupportShadow;
                bool supportGrouping = _edtController.SelectedShapesSupportGrouping;
                bool supportFormatting = _edtController.SelectedShapesSupportFormatting;
                // Computed over the whole selection, while split support is checked for the
                // current shape alone.
                bool supportFlip = ShapeTypeInfo.SupportFlip(_edtController.SelectedShapes);
                bool supportSplit = ShapeTypeInfo.SupportSplit(_edtController.CurrentShape);
                bool hasImageCopyRegionDefined = _picDoc.HasImageCopyRegionDefined;
                bool isIPDXFile = _projectManager.IsIPDXFile;
                // True only for an IPDX file whose info reports no image file; such files block
                // flip, rotation and color replacement below.
                bool isCompressedIPDXFile = (isIPDXFile && !_projectManager.IPDXFileInfo.HasImageFile);
                // Non-zero rotation on an open image. The short-circuit keeps ImageSettings from
                // being read when no image is open.
                bool hasImageRotation = (hasImageOpened && !UtilValue.IsZero(_picDoc.ImageSettings.Rotation));

                bool hasNext, hasPrevious, hasFirstFile, hasLastFile;
                // Fills all four flags in one call; note the out parameter order is first, last,
                // previous, next, unlike the declaration order above.
                _currentFolderFiles.GetNavigationStatus(out hasFirstFile, out hasLastFile, out hasPrevious, out hasNext);

                // update the action's status
                _vCommands[UICommandID.FileReopen].IsEnabled = (hasImageOpened && !isNewImage);
                // Close, Save As, Export and Print need only an open image; Reopen additionally
                // needs a file that was loaded from disk rather than newly created.
                _vCommands[UICommandID.FileClose].IsEnabled = hasImageOpened;
                // Save is enabled for an open image that is either dirty or new. For example, a
                // freshly created, unmodified image has isImageDirty false and isNewImage true, so
                // Save is still enabled.
                _vCommands[UICommandID.FileSave].IsEnabled = (hasImageOpened && (isImageDirty || isNewImage));
                _vCommands[UICommandID.FileSaveAs].IsEnabled = hasImageOpened;
                _vCommands[UICommandID.FileExport].IsEnabled = hasImageOpened;
                // Extraction needs an open, non-new IPDX file that does contain an image file, the
                // opposite case of isCompressedIPDXFile above.
                _vCommands[UICommandID.FileExtractImageFile].IsEnabled = (hasImageOpened && !isNewImage) && isIPDXFile && _projectManager.IPDXFileInfo.HasImageFile;
                _vCommands[UICommandID.FilePrint].IsEnabled = hasImageOpened;

                // The send submenu header is always enabled so it can open even when all its
                // children are disabled.
                _vCommands[UICommandID.FileSend].IsEnabled = true;
                _vCommands[UICommandID.FileSendFTP].IsEnabled = hasImageOpened;
                // Each Office target is offered only when an image is open and OfficeHelper
                // reports that application as available.
                _vCommands[UICommandID.FileSendWord].IsEnabled = ( hasImageOpened && OfficeHelper.IsWordAvailable );
                _vCommands[UICommandID.FileSendExcel].IsEnabled = ( hasImageOpened && OfficeHelper.IsExcelAvailable );
                _vCommands[UICommandID.FileSendPowerPoint].IsEnabled = ( hasImageOpened && OfficeHelper.IsPowerPointAvailable );
                _vCommands[UICommandID.FileSendOutlook].IsEnabled = (hasImageOpened && OfficeHelper.IsOutlookAvailable);
                _vCommands[UICommandID.FileSendExternalApp].IsEnabled = hasImageOpened;

                // Navigation applies only to images loaded from a folder; a new image disables all
                // of it regardless of the folder flags.
                _vCommands[UICommandID.FileNavigateOpenFirstFile].IsEnabled = (hasImageOpened && !isNewImage && hasFirstFile);
                _vCommands[UICommandID.FileNavigateOpenLastFile].IsEnabled = (hasImageOpened && !isNewImage && hasLastFile);
                _vCommands[UICommandID.FileNavigateOpenPreviousFile].IsEnabled = (hasImageOpened && !isNewImage && hasPrevious);
                _vCommands[UICommandID.FileNavigateOpenNextFile].IsEnabled = (hasImageOpened && !isNewImage && hasNext);
                _vCommands[UICommandID.FileNavigateOpenContainingFolder].IsEnabled = (hasImageOpened && !isNewImage);
                // Screen captures create new content, so they are enabled with or without an open
                // image.
                _vCommands[UICommandID.FileScreenCaptureEntire].IsEnabled = true;
                _vCommands[UICommandID.FileScreenCaptureRegion].IsEnabled = true;
                _vCommands[UICommandID.FileScreenCaptureFixedRegion].IsEnabled = true;
                _vCommands[UICommandID.FileScreenCaptureWindow].IsEnabled = true;
                _vCommands[UICommandID.FileScreenCaptureRegionToClipboard].IsEnabled = true;

                _vCommands[UICommandID.FileScreenCaptureDelayedCapture].IsEnabled = true;
                // Depends on a stored previous capture operation in the application settings, not
                // on the document.
                _vCommands[UICommandID.FileScreenCaptureRepeatLast].IsEnabled = _appEnv.AppSettings.HasScreenCaptureOperationDefined;
                
                // Snapshot tool
                _vCommands[UICommandID.FileSnapshot].IsEnabled = true;
                // Snapshot creation and restore both require an open image; the header above is
                // always enabled.
                _vCommands[UICommandID.FileCreateSnapshot].IsEnabled = hasImageOpened;
                _vCommands[UICommandID.FileRestoreSnapshot].IsEnabled = hasImageOpened;

                // Enabled only while the history file manager holds at least one entry; with a
                // count of 0 it is disabled.
                _vCommands[UICommandID.FileClearHistory].IsEnabled = (_domainController.HistoryFileManager.Count > 0);

                //////////////////////////////////////////////////////////////////
                // update edit actions
                _vCommands[UICommandID.EditCut].IsEnabled = (hasImageOpened && hasSelection);
                // Cut, Copy and Delete require a selection on an open image, while Paste stays
                // enabled even with nothing open.
                _vCommands[UICommandID.EditCopy].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditPaste].IsEnabled = true;
                _vCommands[UICommandID.EditDelete].IsEnabled = (hasImageOpened && hasSelection);

                // Replaced later in this method by the rule that also checks undo history and
                // shape visibility; only that later value survives the call.
                _vCommands[UICommandID.EditUndo].IsEnabled = hasImageOpened;

                _vCommands[UICommandID.EditProperties].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditSetFormatPainter].IsEnabled = (hasImageOpened && hasSelection && supportFormatting);
                _vCommands[UICommandID.EditFormattingCopy].IsEnabled = (hasImageOpened && hasSelection && supportFormatting);
                // Format paste additionally needs data already captured by a format copy, reported
                // by FormatPainterDataContainer.HasData.
                _vCommands[UICommandID.EditFormattingPaste].IsEnabled = (hasImageOpened && hasSelection && supportFormatting && FormatPainterDataContainer.HasData);
                // Transform needs exactly one selected shape that supports rotation; a multiple
                // selection disables it even if every shape could rotate.
                _vCommands[UICommandID.EditTransformEach].IsEnabled = (hasImageOpened && hasSelection && !isMultipleSelection && ShapeTypeInfo.SupportRotation(curShape));
                // Fill with the current image needs a single selection whose shape type supports
                // fill.
                _vCommands[UICommandID.EditFillWithCurImage].IsEnabled = (hasImageOpened && hasSelection && !isMultipleSelection && ShapeTypeInfo.SupportFill(_edtController.SelectedShapes));
                _vCommands[UICommandID.EditSaveAsPicture].IsEnabled = (hasImageOpened && hasSelection);
                // Measuring a shape needs a defined length scale, exactly one selected shape, and
                // a shape type that supports measurement.
                _vCommands[UICommandID.EditMeasureShape].IsEnabled = (hasImageOpened && hasDefinedScale && hasSelection && !isMultipleSelection && ShapeTypeInfo.SupportMeasurement(curShape));

                // Selection commands need at least one unlocked shape, since locked shapes are not
                // considered selectable here.
                _vCommands[UICommandID.EditSelectAll].IsEnabled = (hasImageOpened && hasUnlockedShapes);
                _vCommands[UICommandID.EditSelectNone].IsEnabled = (hasImageOpened && hasUnlockedShapes);
                _vCommands[UICommandID.EditSelectInverse].IsEnabled = (hasImageOpened && hasUnlockedShapes);
                // Next and previous step from an existing selection, so they also require one;
                // first and last do not.
                _vCommands[UICommandID.EditSelectNext].IsEnabled = (hasImageOpened && hasSelection && hasUnlockedShapes);
                _vCommands[UICommandID.EditSelectPrevious].IsEnabled = (hasImageOpened && hasSelection && hasUnlockedShapes);
                _vCommands[UICommandID.EditSelectFirst].IsEnabled = (hasImageOpened && hasUnlockedShapes);
                _vCommands[UICommandID.EditSelectLast].IsEnabled = (hasImageOpened && hasUnlockedShapes);

                // Lock commands are disabled while shape data is hidden, so hidden shapes cannot
                // change lock state.
                _vCommands[UICommandID.EditLock].IsEnabled = (hasImageOpened && hasSelection && shapeDataVisible);
                _vCommands[UICommandID.EditLockAll].IsEnabled = (hasImageOpened && hasUnlockedShapes && shapeDataVisible);
                _vCommands[UICommandID.EditUnlock].IsEnabled = (hasImageOpened && hasLockedShapes && shapeDataVisible);

                // Group headers are set enabled unconditionally; only their children carry real
                // conditions.
                _vCommands[UICommandID.EditOrder].IsEnabled = true;
                _vCommands[UICommandID.EditMoveForward].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditMoveBackward].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditMoveToBack].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditMoveToFront].IsEnabled = (hasImageOpened && hasSelection);

                _vCommands[UICommandID.EditSaveAsDefault].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditAddToToolbox].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditAddAsWatermark].IsEnabled = (hasImageOpened && hasSelection);

                // Finishing a vertex shape requires one to be in progress and the edit controller
                // to report it can be finished; Cancel below needs only the in-progress state.
                _vCommands[UICommandID.EditFinish].IsEnabled = (hasImageOpened && _edtController.IsCreatingVertexShape && _edtController.CanFinishCreatingVertexShape) && shapeDataVisible;
                _vCommands[UICommandID.EditCancel].IsEnabled = (hasImageOpened && _edtController.IsCreatingVertexShape) && shapeDataVisible;

                _vCommands[UICommandID.EditAlign].IsEnabled = true;
                // Alignment is relative between shapes, so it needs at least two selected; one
                // shape leaves all six disabled.
                _vCommands[UICommandID.EditAlignLeft].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditAlignCenter].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditAlignRight].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditAlignTop].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditAlignMiddle].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditAlignBottom].IsEnabled = (hasImageOpened && isMultipleSelection);

                _vCommands[UICommandID.EditSizing].IsEnabled = true;
                _vCommands[UICommandID.EditSizingSameWidth].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditSizingSameHeight].IsEnabled = (hasImageOpened && isMultipleSelection);
                _vCommands[UICommandID.EditSizingSameSize].IsEnabled = (hasImageOpened && isMultipleSelection);

                _vCommands[UICommandID.EditCentralize].IsEnabled = true;
                // Centralizing works on any selection, including a single shape.
                _vCommands[UICommandID.EditCentralizeHorizontal].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.EditCentralizeVertical].IsEnabled = (hasImageOpened && hasSelection);

                _vCommands[UICommandID.EditSpacing].IsEnabled = true;
                // Equal spacing needs at least three shapes and removing space at least two. With
                // exactly 2 selected, the two equal-space commands are disabled and the two
                // remove-space commands enabled.
                _vCommands[UICommandID.EditSpacingHorizontalEqualSpace].IsEnabled = (hasImageOpened && selectedShapeCount >= 3);
                _vCommands[UICommandID.EditSpacingVerticalEqualSpace].IsEnabled = (hasImageOpened && selectedShapeCount >= 3);
                _vCommands[UICommandID.EditSpacingNoHorizontalSpace].IsEnabled = (hasImageOpened && selectedShapeCount >= 2);
                _vCommands[UICommandID.EditSpacingNoVerticalSpace].IsEnabled = (hasImageOpened && selectedShapeCount >= 2);

                // grouping
                _vCommands[UICommandID.EditGrouping].IsEnabled = true;
                // Grouping needs a multiple selection whose shapes support grouping.
                _vCommands[UICommandID.EditGroup].IsEnabled = (hasImageOpened && isMultipleSelection && supportGrouping);
                // Ungroup applies only when the single selected shape is a group;
                // GetCurrentSelectedShapeType returns Unknown for zero or several shapes.
                _vCommands[UICommandID.EditUngroup].IsEnabled = (hasImageOpened && (selectedShapeType == ShapeType.Group));
                _vCommands[UICommandID.EditSplit].IsEnabled = (hasImageOpened && supportSplit && !isMultipleSelection);
                _vCommands[UICommandID.EditHorizontalSplit].IsEnabled = (hasImageOpened && supportSplit && !isMultipleSelection);
                _vCommands[UICommandID.EditVerticalSplit].IsEnabled = (hasImageOpened && supportSplit && !isMultipleSelection);

                // Close and connect availability is decided by ShapeStatusHelper from the full
                // selection list.
                _vCommands[UICommandID.EditCloseShape].IsEnabled = (hasImageOpened && ShapeStatusHelper.SupportCloseOperation(_edtController.SelectedShapes));
                _vCommands[UICommandID.EditConnectShapes].IsEnabled = (hasImageOpened && ShapeStatusHelper.SupportConnectingOperation(_edtController.SelectedShapes));

                // Final Undo/Redo state: an open image, pending history in the command manager,
                // and visible shape data are all required.
                _vCommands[UICommandID.EditUndo].IsEnabled = (hasImageOpened && _commandManager.HasUndo && shapeDataVisible);
                _vCommands[UICommandID.EditRedo].IsEnabled = (hasImageOpened && _commandManager.HasRedo && shapeDataVisible);
                // Tooltip becomes the base label alone or "label - operation name", rebuilt on
                // each update so it tracks the next undo or redo.
                _vCommands[UICommandID.EditUndo].Tooltip = this.ConstructToolTip(Properties.Resources.AppCommandManager_Undo, _commandManager.CurrentUndoName);
                _vCommands[UICommandID.EditRedo].Tooltip = this.ConstructToolTip(Properties.Resources.AppCommandManager_Redo, _commandManager.CurrentRedoName);
                
                // Set and Unset Shadow share one rule, so both are enabled or disabled together.
                _vCommands[UICommandID.EditSetShadow].IsEnabled = (hasImageOpened && hasSelection && supportShadow);
                _vCommands[UICommandID.EditUnsetShadow].IsEnabled = (hasImageOpened && hasSelection && supportShadow);

                // All three flip directions share the same rule based on flip support across the
                // whole selection.
                _vCommands[UICommandID.EditXFlip].IsEnabled = (hasImageOpened && hasSelection && supportFlip);
                _vCommands[UICommandID.EditYFlip].IsEnabled = (hasImageOpened && hasSelection && supportFlip);
                _vCommands[UICommandID.EditXYFlip].IsEnabled = (hasImageOpened && hasSelection && supportFlip);

                _vCommands[UICommandID.TextToUpperCase].IsEnabled = (hasImageOpened && hasSelection && supportText);
                _vCommands[UICommandID.TextToLowerCase].IsEnabled = (hasImageOpened && hasSelection && supportText);
                _vCommands[UICommandID.TextToTitleCase].IsEnabled = (hasImageOpened && hasSelection && supportText);
                _vCommands[UICommandID.TextToSentenceCase].IsEnabled = (hasImageOpened && hasSelection && supportText);
                // Find and replace need at least one shape on the active layer, regardless of
                // selection.
                _vCommands[UICommandID.TextFind].IsEnabled = (hasImageOpened && layerShapeCount > 0);
                _vCommands[UICommandID.TextReplace].IsEnabled = (hasImageOpened && layerShapeCount > 0);
                _vCommands[UICommandID.TextFindInFiles].IsEnabled = true;

                // Reads the shadow support property again rather than the local supportShadow;
                // both come from the same edit controller property.
                _vCommands[UICommandID.EffectsShadow].IsEnabled = (hasImageOpened && hasSelection && _edtController.SelectedShapesSupportShadow);
                _vCommands[UICommandID.EffectsGlow].IsEnabled = (hasImageOpened && hasSelection && _edtController.SelectedShapesSupportGlow);
                // Wavy line and round corners exclude each other: each is disabled when any
                // selected shape already has the other effect.
                _vCommands[UICommandID.EffectsWavyLine].IsEnabled = (hasImageOpened && hasSelection && _edtController.SelectedShapesSupportWavyLine && !_edtController.FoundRoundCornersInSelectedShapes);
                _vCommands[UICommandID.EffectsRoundCorners].IsEnabled = (hasImageOpened && hasSelection && _edtController.SelectedShapesSupportRoundCorners && !_edtController.FoundWavyLineInSelectedShapes);

                //////////////////////////////////////////////////////////////////
                // 1.3 View actions
                _vCommands[UICommandID.ViewZoomIn].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoomOut].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoom2Window].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoom2ActualSize].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoomTo200].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoomTo400].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ViewZoom2Selection].IsEnabled = (hasImageOpened && hasSelection);
                _vCommands[UICommandID.ViewFullScreen].IsEnabled = (hasImageOpened);
                // Checked state mirrors the layout settings rather than a control, so it stays
                // correct even with no image open.
                _vCommands[UICommandID.ViewProperties].IsChecked = _appEnv.AppSettings.Layout.PropertyPanel.Visible;
                // The overview toggle shows checked only when the property panel itself is visible
                // as well as the overview.
                _vCommands[UICommandID.ViewOverviewImage].IsChecked = (_appEnv.AppSettings.Layout.PropertyPanel.Visible && _appEnv.AppSettings.Layout.PropertyPanel.OverviewVisible);

                // Ruler toggle reflects the image control's current ruler visibility; it is
                // enabled once in InitCommandStatus.
                _vCommands[UICommandID.ViewRuler].IsChecked = _imageControl.RulerVisible;

                _vCommands[UICommandID.ViewGrids].IsEnabled = hasImageOpened;
                // Grid and guideline checked states follow the positioning controller even while
                // the toggles are disabled for lack of an image.
                _vCommands[UICommandID.ViewGrids].IsChecked = _gridGuideController.GridVisible;

                _vCommands[UICommandID.ViewGuideLines].IsEnabled = hasImageOpened;
                _vCommands[UICommandID.ViewGuideLines].IsChecked = _gridGuideController.GuideLineVisible;

                _vCommands[UICommandID.ViewImageVisible].IsEnabled = hasImageOpened;
                // With no image open the visibility toggles show unchecked regardless of the
                // project manager's stored flags.
                _vCommands[UICommandID.ViewImageVisible].IsChecked = (hasImageOpened && _projectManager.IsImageVisible);
                _vCommands[UICommandID.ViewShapesVisible].IsEnabled = hasImageOpened;
                _vCommands[UICommandID.ViewShapesVisible].IsChecked = (hasImageOpened && _projectManager.IsShapesDataVisible);

                //////////////////////////////////////////////////////////////////
                // 1.4 Image actions
                _vCommands[UICommandID.ImageInfo].IsEnabled = (hasImageOpened && !isNewImage);
                // Image information requires an image loaded from a file; the copy commands work
                // on any open image.
                _vCommands[UICommandID.ImageCopyWhole].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageCopyRegion].IsEnabled = (hasImageOpened);
                // Repeating a region copy needs a region recorded earlier on the document.
                _vCommands[UICommandID.ImageCopyRepeatLastRegion].IsEnabled = (hasImageOpened && hasImageCopyRegionDefined);
                // Map display needs GPS data on the current document.
                _vCommands[UICommandID.ImageShowOnMap].IsEnabled = (hasImageOpened && _picDoc.HasGPSData);

                _vCommands[UICommandID.ImageConfigCanvas].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageAutoSizeCanvas].IsEnabled = (hasImageOpened);

                _vCommands[UICommandID.ImageFlip].IsEnabled = true;
                // Flip commands are blocked for an IPDX file without an embedded image file; the
                // header above stays enabled.
                _vCommands[UICommandID.ImageHorizontalFlip].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageVerticalFlip].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageNoFlip].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);

                _vCommands[UICommandID.ImageRotate].IsEnabled = true;
                _vCommands[UICommandID.ImageRotateRight90].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageRotateLeft90].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageRotate180].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageRotateArbitraryAngle].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                // Clearing rotation is offered only when the image actually has a non-zero
                // rotation, besides the usual conditions.
                _vCommands[UICommandID.ImageRotateNoRotation].IsEnabled = (hasImageOpened && !isCompressedIPDXFile && hasImageRotation);
                _vCommands[UICommandID.ImageSlice].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageGridOverlay].IsEnabled = (hasImageOpened);

                _vCommands[UICommandID.ImageBrightnessContrast].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageHueSaturation].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageGrayscale].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageSepia].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageEmboss].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageInvertColor].IsEnabled = (hasImageOpened);
                // Color replacement is the only color adjustment blocked for an IPDX file without
                // an image file.
                _vCommands[UICommandID.ImageReplaceColor].IsEnabled = (hasImageOpened && !isCompressedIPDXFile);
                _vCommands[UICommandID.ImageMeasurementDefineScale].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageMeasurementScaleInfo].IsEnabled = (hasImageOpened);
                // Adding a scale bar creates shape data, so it requires visible shapes as well as
                // a defined scale.
                _vCommands[UICommandID.ImageMeasurementAddScaleBar].IsEnabled = (hasImageOpened && shapeDataVisible && hasDefinedScale);
                _vCommands[UICommandID.ImageMeasureDistance].IsEnabled = (hasImageOpened && hasDefinedScale);
                _vCommands[UICommandID.ImageMeasureArea].IsEnabled = (hasImageOpened && hasDefinedScale);
                _vCommands[UICommandID.ImageMeasurePixels].IsEnabled = (hasImageOpened);
                _vCommands[UICommandID.ImageMeasureDPI].IsEnabled = (hasImageOpened);

                //////////////////////////////////////////////////////////////////
                // 1.5 Tool actions
                _vCommands[UICommandID.ToolWatermarkManagement].IsEnabled = allSettingsLoaded;
                // Watermark and batch tools wait until all settings are loaded; batch operations
                // do not need an open image.
                _vCommands[UICommandID.ToolWatermarkBatchOperation].IsEnabled = allSettingsLoaded;

                // Watermarking the current image needs both loaded settings and an open image.
                _vCommands[UICommandID.ToolWatermarkForCurrentImage].IsEnabled = (hasImageOpened && allSettingsLoaded);
                _vCommands[UICommandID.ToolBatchConversion].IsEnabled = allSettingsLoaded;
            }

            /// <summary>
            /// Returns the live dictionary, not a copy, so changes made by a caller affect DoAcion
            /// and later status updates directly.
            /// </summary>
            public Dictionary<UICommandID,CommandDef> GetCommands()
            {
                return _vCommands;
            }
        #endregion

        #region Utilities
            /// <summary>
            /// Registers a non-checkable command. Dictionary.Add throws ArgumentException when the
            /// id is already present, so each id can be added only once.
            /// </summary>
            private void AddCommand(UICommandID idCommand, SimpleAction action)
            {
                CommandDef tmpItem = new CommandDef(action);
                _vCommands.Add(idCommand, tmpItem);
            }

            /// <summary>
            /// Same as the other overload but passes the checkable flag through to CommandDef, used
            /// for the view toggles.
            /// </summary>
            private void AddCommand(UICommandID idCommand, bool isCheckable, SimpleAction action)
            {
                CommandDef tmpItem = new CommandDef(isCheckable, action);
                _vCommands.Add(idCommand, tmpItem);      
            }

            /// <summary>
            /// Joins a base label and an optional detail with " - ". An empty detail returns the
            /// label unchanged.
            /// </summary>
            private string ConstructToolTip(string strFirst, string strSecond)
            {
                // Only an exact empty string skips the separator; a null detail falls through, and
                // concatenation treats it as empty, giving the label followed by " - ".
                if (strSecond == string.Empty)
                {
                    return strFirst;
                }
 
                // For example, a label "Undo" with detail "Move" yields "Undo - Move".
                return strFirst + " - " + strSecond;
            }

            /// <summary>
            /// Returns the type of the single selected shape, or Unknown for a null list, an empty
            /// selection, several selected shapes, or a null entry.
            /// </summary>
            private ShapeType GetCurrentSelectedShapeType()
            {
                // Initialize the local variables
                List<IShape> lstShapes = _edtController.SelectedShapes;
                // A null selection list counts as zero shapes, avoiding a null dereference.
                int nCount = ( lstShapes == null ? 0 : lstShapes.Count );
                // Anything other than exactly one shape yields Unknown; with 2 selected, Ungroup
                // therefore stays disabled even if both are groups.
                if (nCount <= 0 || nCount > 1)
                {
                    return ShapeType.Unknown;
                }

                // Guards against a null element in the list before reading its type.
                if (null == lstShapes[0])
                {
                    return ShapeType.Unknown;
                }

                // The shape's Type value is cast to ShapeType.
                return (ShapeType)lstShapes[0].Type;
            }
        #endregion
    }
}
