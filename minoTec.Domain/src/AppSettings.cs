/*
 * Holds the application's settings as one object graph: each area of settings is its own object,
 * created once with the instance and exposed through a getter, so callers change the shared
 * objects in place rather than replacing them. GradientItems is the one list with a setter. The
 * constructor builds the drawing settings, gives them a default end arrow, checks both stamp
 * settings, passes the general and unit settings to UnitValueDisplayer, and sets up the preferred
 * shadow. Reset and UpdateScreenCaptureOperation both lock on SyncObject. The getters take no
 * lock, and SyncObject is exposed so callers can hold the same lock.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using System.Drawing;
using minoTec.Editor;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// One instance owns every settings object. Reset restores them in place, so references handed
    /// out earlier stay valid afterwards.
    /// </summary>
    internal class AppSettings
    {
        private Layout _layout = new Layout();
        private LogSettings _logSettings = new LogSettings();        
        /// <summary>
        /// Not created inline, because its constructor needs render-setting objects that the
        /// constructor builds first.
        /// </summary>
        private DrawingSettings _drawingSettings;
        private PrintSettings _printSettings = new PrintSettings();
        private GridGuideSettings _gridGuideSettings = new GridGuideSettings();
        private ScreenCaptureSettings _screenCaptureSettings = new ScreenCaptureSettings();
        private ScreenCaptureOperation _screenCaptureOperation = new ScreenCaptureOperation();
        private EditSettings _editSettings = new EditSettings();
        private MapSettings _mapSettings = new MapSettings();
        private ShapeAsPictureSettings _shapeAsPictureSettings = new ShapeAsPictureSettings();
        private CommonExportImageSettings _exportImageSettings = new CommonExportImageSettings();
        private ScreenOperationSettings _screenOperationSettings = new ScreenOperationSettings();
        private BatchWatermarkSettings _batchWatermark = new BatchWatermarkSettings();
        private BatchImageConversionSettings _batchImageConversion = new BatchImageConversionSettings();
        private NewImageSettings _newImageSettings = new NewImageSettings();
        private ImportExportSettings _importExportSettings = new ImportExportSettings();
        private ExternalAppSettings _externalAppSettings = new ExternalAppSettings();
        private NumberStampSettings _numberStampSettings = new NumberStampSettings();
        private LetterStampSettings _letterStampSettings = new LetterStampSettings();
        private MSOfficeSettings _msOfficeSettings = new MSOfficeSettings();
        private UnitSettings _unitSettings = new UnitSettings();
        private GeneralSettings _generalSettings = new GeneralSettings();

        /// <summary>
        /// Both lists are built with the argument 10, while _knowAboutDialogs uses the
        /// parameterless constructor. Reset clears _recentFonts but leaves _recentFiles as it is.
        /// </summary>
        private StringItemList _recentFiles = new StringItemList(10);
        private StringItemList _recentFonts = new StringItemList(10);

        private TextSearchSettings _textSearchSettings = new TextSearchSettings();
        
        /// <summary>
        /// Replaced through the GradientItems setter. Reset clears whichever list is assigned at
        /// that moment, so assigning null would make Reset throw at its Clear call.
        /// </summary>
        private List<GradientGalleryItem> _vGradientItems = new List<GradientGalleryItem>();
        private List<DashDef> _vCustomLineDashItems = new List<DashDef>();
        private ShortcutSettings _shortcutSettings = new ShortcutSettings();
        private SpecialCharSymbolSettings _specialCharSymbols = new SpecialCharSymbolSettings();
        private StringItemList _knowAboutDialogs = new StringItemList();
        private PageSizes _pageSizes = new PageSizes();
        private DisplaySizes _displaySizes = new DisplaySizes();
        private SplitShapeSettings _splitShapeSettings = new SplitShapeSettings();
        private GridOverlay _defaultGridOverlay = new GridOverlay();
        private TextLists _textLists = new TextLists();
        /// <summary>
        /// Assigned in the constructor and filled by InitPreferredShadow, never through an inline
        /// initializer.
        /// </summary>
        private ShadowSettings _preferredShadowSettings;
        private ColorReplacementSettings _colorReplacementSettings = new ColorReplacementSettings();
        //Object sync
        private object _objSync = new object();

        /// <summary>
        /// Reset and UpdateScreenCaptureOperation lock on this object. Code that reads or changes
        /// several settings while either may run can lock it too.
        /// </summary>
        public object SyncObject
        {
            get { return _objSync; }
        }

        /// <summary>
        /// The order of steps matters. _drawingSettings must exist before its EndArrow is set, and
        /// _preferredShadowSettings must be assigned before InitPreferredShadow uses it.
        /// </summary>
        public AppSettings()
        {
            // These three render-setting objects are created only to be passed into
            // DrawingSettings and are not kept in fields of their own.
            var c1 = new minoTec.Render.LeaderLineSettings();
            var c2 = new minoTec.Render.ExtendedLinearDimensionSettings();
            var c3 = new minoTec.Render.JaggedRectData();
            _drawingSettings = new DrawingSettings(c1, c2, c3);
            // The end arrow comes from the shared LineArrowHeadsProvider. Reset requests it again
            // after resetting the drawing settings, so both paths start with the same default
            // arrow.
            _drawingSettings.EndArrow = minoTec.Render.LineArrowHeadsProvider.GetInstance().CreateDefaultEndArrow();
            // Each stamp settings object is checked once here and again after every Reset.
            StampHelper.CheckStampShape(_numberStampSettings);
            StampHelper.CheckStampShape(_letterStampSettings);
            // Reset modifies these two objects in place and never replaces them, so anything Init
            // keeps still refers to the live settings.
            UnitValueDisplayer.Init(_generalSettings, _unitSettings);
            _preferredShadowSettings = new ShadowSettings();
            InitPreferredShadow();
        }

        /// <summary>
        /// Shared by the constructor and Reset, so both give the same preferred shadow. It clears
        /// the shadow first, then applies the overrides: offset 8, blur level 8, shadow switched
        /// on, and Constants.DefaultShadowColor as the colour.
        /// </summary>
        private void InitPreferredShadow()
        {
            _preferredShadowSettings.Reset();
            _preferredShadowSettings.Offset = 8;
            _preferredShadowSettings.UseShadow = true;            
            _preferredShadowSettings.BlurLevel = 8;            
            _preferredShadowSettings.Color.SetColor(Constants.DefaultShadowColor);           
        }

        public Layout Layout
        {
            get { return _layout; }
        }
        public StringItemList RecentFiles
        {
            get { return _recentFiles; }
        }

        public StringItemList RecentFonts
        {
            get { return _recentFonts; }
        }

        public LogSettings LogSettings
        {
            get { return _logSettings; }
        }

        public DrawingSettings DrawingSettings
        {
            get { return _drawingSettings; }
        }

        public PrintSettings PrintSettings
        {
            get { return _printSettings; }
        }

        /// <summary>
        /// Unlike the other settings, this list can be replaced by callers. The setter takes no
        /// lock.
        /// </summary>
        public List<GradientGalleryItem> GradientItems
        {
            get { return _vGradientItems; }
            set { _vGradientItems = value; }
        }

        public List<DashDef> CustomLineDashItems
        {
            get { return _vCustomLineDashItems; }
        }

        public GridGuideSettings GridGuideSettings
        {
            get { return _gridGuideSettings; }
        }

        public EditSettings EditSettings
        {
            get { return _editSettings; }
        }

        public ScreenCaptureSettings ScreenCaptureSettings
        {
            get { return _screenCaptureSettings; }
        }

        public ScreenCaptureOperation ScreenCaptureOperation
        {
            get { return _screenCaptureOperation; }
        }

        public ExternalAppSettings ExternalAppSettings
        {
            get { return _externalAppSettings; }
        }

        public GeneralSettings GeneralSettings
        {
            get { return _generalSettings; }
        }

        /// <summary>
        /// True only when an operation object exists and its CaptureType is anything but None.
        /// Reset sets the operation back through its own Reset method.
        /// </summary>
        public bool HasScreenCaptureOperationDefined
        {
            get
            {
                if (_screenCaptureOperation != null)
                {
                    return _screenCaptureOperation.CaptureType != ScreenCaptureType.None;
                }
                return false;
            }
        }

        public MapSettings MapSettings
        {
            get { return _mapSettings; }
        }

        public ShortcutSettings ShortcutSettings
        {
            get { return _shortcutSettings; }
        }

        public ShapeAsPictureSettings ShapeAsPictureSettings
        {
            get { return _shapeAsPictureSettings; }
        }

        public CommonExportImageSettings CommonExportImageSettings
        {
            get { return _exportImageSettings; }
        }

        public SpecialCharSymbolSettings SpecialCharSymbols
        {
            get
            {
                return _specialCharSymbols; 
            }
        }

        public ScreenOperationSettings ScreenOperationSettings
        {
            get { return _screenOperationSettings; }
        }

        public BatchWatermarkSettings BatchWatermarkSettings
        {
            get { return _batchWatermark; }
        }

        public BatchImageConversionSettings BatchImageConversionSettings
        {
            get { return _batchImageConversion; }
        }

        public NewImageSettings NewImageSettings
        {
            get { return _newImageSettings; }
        }

        public StringItemList KnowAboutDialogs
        {
            get { return _knowAboutDialogs; }
        }

        public ImportExportSettings ImportExportSettings
        {
            get { return _importExportSettings; }
        }

        public NumberStampSettings NumberStampSettings
        {
            get { return _numberStampSettings; }
        }

        public LetterStampSettings LetterStampSettings
        {
            get { return _letterStampSettings; }
        }

        public MSOfficeSettings OfficeSettings
        {
            get { return _msOfficeSettings; }
        }

        public UnitSettings UnitSettings
        {
            get { return _unitSettings; }
        }

        public PageSizes PageSizes
        {
            get { return _pageSizes; }
        }

        public DisplaySizes DisplaySizes
        {
            get { return _displaySizes; }
        }

        public SplitShapeSettings SplitShapeSettings
        {
            get { return _splitShapeSettings; }
        }

        public GridOverlay DefaultGridOverlay
        {
            get { return _defaultGridOverlay; }
        }

        public TextLists TextLists
        {
            get { return _textLists; }
        }

        public TextSearchSettings TextSearchSettings
        {
            get
            {
                return _textSearchSettings;
            }
        }

        public ShadowSettings PreferredShadow
        {
            get { return _preferredShadowSettings; }
        }

        public ColorReplacementSettings ColorReplacementSettings
        {
            get { return _colorReplacementSettings; }
        }

        //Methods
        public void UpdateScreenCaptureOperation(
            ScreenCaptureType operationType,            
            int regionLeft, int regionTop,
            int regionWidth, int regionHeight)
        {
            // All five values are written under one lock, so Reset cannot run between them. A
            // reader that does not take the lock may still see a partly written region.
            lock (_objSync)
            {
                _screenCaptureOperation.CaptureType = operationType;              
                _screenCaptureOperation.RegionLeft = regionLeft;
                _screenCaptureOperation.RegionTop = regionTop;
                _screenCaptureOperation.RegionWidth = regionWidth;
                _screenCaptureOperation.RegionHeight = regionHeight;
            }
        }

        /// <summary>
        /// Reset settings ( Use when no load data is performed )
        /// </summary>
        public void Reset()
        {
            // Every settings area is restored under one lock, so UpdateScreenCaptureOperation
            // cannot change the capture region while the reset is running.
            lock (_objSync)
            {
                _layout.Reset();
                // Only the recent fonts are cleared here. The recent files list keeps its entries
                // across a reset.
                _recentFonts.Clear();
                _logSettings.Reset();
                _drawingSettings.Reset();
                // Reassigned after DrawingSettings.Reset, matching the constructor, so the drawing
                // settings always end up with the provider's default end arrow.
                _drawingSettings.EndArrow = minoTec.Render.LineArrowHeadsProvider.GetInstance().CreateDefaultEndArrow();
                _printSettings.Reset();
                _gridGuideSettings.Reset();                
                _screenCaptureSettings.Reset();
                _screenCaptureOperation.Reset();
                _editSettings.Reset();
                _mapSettings.Reset();
                _shapeAsPictureSettings.Reset();
                _exportImageSettings.Reset();
                _screenOperationSettings.Reset();
                _batchWatermark.Reset();
                _batchImageConversion.Reset();
                _newImageSettings.Reset();
                _vGradientItems.Clear();
                _vCustomLineDashItems.Clear();
                // Shortcuts, external apps, known dialogs, text search, gradients and custom
                // dashes are emptied with Clear. Special symbols are instead refilled from the
                // system set.
                _shortcutSettings.Clear();
                _specialCharSymbols.InitWithSystemSpecialCharSymbols();
                _knowAboutDialogs.Clear();
                _importExportSettings.Reset();
                _externalAppSettings.Clear();
                _generalSettings.Reset();
                _numberStampSettings.Reset();
                // The stamp shape is checked right after each stamp Reset, as the constructor
                // does, so a reset stamp goes through the same check as a new one.
                StampHelper.CheckStampShape(_numberStampSettings);
                _letterStampSettings.Reset();
                StampHelper.CheckStampShape(_letterStampSettings);

                _msOfficeSettings.Reset();
                // Units, page sizes and display sizes are refilled from system values through
                // helper classes. The constructor does not call these helpers, so before the first
                // Reset their contents are whatever their own constructors set up.
                UnitHelper.InitWithSystemUnits(_unitSettings);
                PageSizeHelper.InitWithSystemPageSizes(_pageSizes);
                DisplaySizeHelper.InitWithSystemDisplaySizes(_displaySizes);
                _splitShapeSettings.Reset();
                _defaultGridOverlay.Reset();
                _textLists.Reset();
                _textSearchSettings.Clear();
                // Clears the shadow settings and then applies the preferred values again.
                InitPreferredShadow();
                _colorReplacementSettings.Reset();
            }
        }
    }
}
