/*
 * Enumerates the commands that have shortcuts, grouped like IDomainController's command regions;
 * DoAction and GetCommands there are keyed by these IDs. No member has an explicit value, so each
 * one is numbered by its position, starting from zero.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    #region UI command IDs for commands that have shortcuts.

    public enum UICommandID
    {
        #region File operations

        /// <summary>
        /// Numbering is positional: FileNew is 0, FileOpen is 1 and FilePrint is 9. Inserting a
        /// member anywhere shifts every later value up by one (FilePrint would become 10), so any
        /// stored integer form of these IDs would then name a different command; appending after
        /// the last member leaves the existing values unchanged.
        /// </summary>
        FileNew,
        FileOpen,
        FileReopen,
        FileSave,
        FileSaveAs,
        FileExport,
        FileExtractImageFile,
        FileClose,
        FileExit,
        FilePrint,

        /// <summary>
        /// FileSend has no same-named method in IDomainController, unlike FileSendFTP through
        /// FileSendExternalApp after it. FileScreenCapture, FileSnapshot, EditOrder, EditAlign,
        /// EditSizing, EditCentralize, EditSpacing, EditGrouping, View, ImageFlip and ImageRotate
        /// likewise sit ahead of the variants that follow them.
        /// </summary>
        FileSend,
        FileSendFTP,
        FileSendWord,
        FileSendExcel,
        FileSendPowerPoint,
        FileSendOutlook,
		    FileSendExternalApp,

        FileNavigateOpenFirstFile,
        FileNavigateOpenPreviousFile,
        FileNavigateOpenNextFile,
        FileNavigateOpenLastFile,
        FileNavigateOpenContainingFolder,

        FileScreenCapture,
        FileScreenCaptureEntire,
        FileScreenCaptureRegion,
        FileScreenCaptureFixedRegion,
        FileScreenCaptureWindow,
        FileScreenCaptureRegionToClipboard,
        FileScreenCaptureDelayedCapture,
        FileScreenCaptureRepeatLast,

        FileSnapshot,
        FileCreateSnapshot,
        FileRestoreSnapshot,
        FileClearHistory,
        #endregion

        #region Editing
        EditCut,
        EditCopy,
        EditPaste,
        EditUndo,
        EditRedo,
        EditDelete,
        EditSelectAll,
        EditSelectNone,
        EditSelectInverse,
        EditSelectNext,
        EditSelectPrevious,
        EditSelectFirst,
        EditSelectLast,
        EditLock,
        EditLockAll,
        EditUnlock,
        EditOrder,
        EditMoveForward,
        EditMoveBackward,
        EditMoveToFront,
        EditMoveToBack,
        EditProperties,
        EditTransformEach,
        EditFillWithCurImage,
        EditSaveAsPicture,
        EditSaveAsDefault,
        EditAddToToolbox,
        EditAddAsWatermark,
        EditMeasureShape,

        EditFinish,
        EditCancel,

        EditAlign,
        EditAlignLeft,
        EditAlignCenter,
        EditAlignRight,
        EditAlignTop,
        EditAlignMiddle,
        EditAlignBottom,
        EditSizing,
        EditSizingSameSize,
        EditSizingSameWidth,
        EditSizingSameHeight,
        EditCentralize,
        EditCentralizeHorizontal,
        EditCentralizeVertical,
        EditSpacing,
        EditSpacingHorizontalEqualSpace,
        EditSpacingVerticalEqualSpace,
        EditSpacingNoHorizontalSpace,
        EditSpacingNoVerticalSpace,
        EditGrouping,
        EditGroup,
        EditUngroup,
        EditSplit,
        EditHorizontalSplit,
        EditVerticalSplit,
        EditSetShadow,
        EditUnsetShadow,

        EditSetFormatPainter,
        EditFormattingCopy,
        EditFormattingPaste,

        EditXFlip,
        EditYFlip,
        EditXYFlip,

        EditCloseShape,
        EditConnectShapes,
        #endregion

        #region Editing - Text formating and effect

        TextToUpperCase,
        TextToLowerCase,
        TextToTitleCase,
        TextToSentenceCase,
        TextFind,
        TextReplace,
        TextFindInFiles,

        EffectsShadow,
        EffectsGlow,
        EffectsWavyLine,
        EffectsRoundCorners,
        #endregion

        #region View control

        View,
        ViewZoomIn,
        ViewZoomOut,
        ViewZoom2Window,
        ViewZoom2ActualSize,
        ViewZoomTo200,
        ViewZoomTo400,
        ViewZoom2Selection,
        ViewFullScreen,

        ViewProperties,
        ViewOverviewImage,
        ViewRuler,
        ViewGrids,
        ViewGuideLines,

        ViewImageVisible,
        ViewShapesVisible,
        #endregion

        #region Image operations

        ImageInfo,
        ImageCopyWhole,
        ImageCopyRegion,
        ImageCopyRepeatLastRegion,
        ImageShowOnMap,

        /// <summary>
        /// ImageNoFlip and ImageRotateNoRotation correspond to FlipImageNoFlip and
        /// RotateImageNoRotation in IDomainController.
        /// </summary>
        ImageFlip,
        ImageHorizontalFlip,
        ImageVerticalFlip,
        ImageNoFlip,
        ImageConfigCanvas,
        ImageAutoSizeCanvas,

        ImageRotate,
        ImageRotateLeft90,
        ImageRotateRight90,
        ImageRotate180,
        ImageRotateArbitraryAngle,
        ImageRotateNoRotation,

        ImageSlice,
        ImageGridOverlay,

        ImageBrightnessContrast,
        ImageHueSaturation,
        ImageGrayscale,
        ImageSepia,
        ImageEmboss,
        ImageInvertColor,
        ImageReplaceColor,
        #endregion

        #region Image Measurement
        
        //Image scale settings
        ImageMeasurementDefineScale,
        ImageMeasurementScaleInfo,
        ImageMeasurementAddScaleBar,

        //Image measurements
        ImageMeasureDistance,
        ImageMeasureArea,
        ImageMeasurePixels,
        ImageMeasureDPI,
        #endregion

        #region Tools
        /// <summary>
        /// The tools, watermark, batch and screen-operator IDs share one region, so their values
        /// continue on from the image measurement members.
        /// </summary>
        ToolCustomDrawItems,
        ToolOptions,
        ToolConfigNumberStamps,
        ToolConfigLetterStamps,
        ToolConfigColorPalettes,

        ToolImportSettings,
        ToolExportSettings,
        ToolResetSettings,

        ToolGradients,
        ToolDash,
        ToolArrowHeads,
        ToolBullets,
        ToolLineStyles,

        //Picture piracy tracker
        ToolWatermarkManagement,
        ToolWatermarkBatchOperation,
        ToolWatermarkForCurrentImage,

        ToolBatchConversion,


        //Screen operators
        ToolScreenPickColor,
        ToolScreenMeasureDistance,
        ToolScreenMeasureAngle,
        ToolScreenMagnifier,
        #endregion

        #region Help menu

        HelpContents,
        HelpAbout,
        /// <summary>
        /// HelpCheckUpdates is the last member, so an ID appended after it gets the next number
        /// without changing any existing one.
        /// </summary>
        HelpCheckUpdates
        #endregion
    }
    #endregion
}
