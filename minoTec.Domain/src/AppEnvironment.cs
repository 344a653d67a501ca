/*
 * Keeps one process-wide instance that owns the application settings and its style libraries, and
 * moves each library between memory and its own file. Callers get the instance through
 * GetInstance, read each part with the Load methods, and fill still-empty settings collections
 * with ApplySystemDefaultSettings. Watermarks, arrow heads and line styles fall back to system
 * defaults inside their own Load methods. The settings file also carries gradients, dashes,
 * special characters and units, so loading and saving settings covers them too. The instance
 * listens on the system message center for requests to change or add settings, saves at once when
 * one arrives, and Dispose stops that listening.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO ;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;
using minoTec.Render;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class AppEnvironment : System.IDisposable
    {
        #region Private Members
        /// <summary>
        /// Created lazily by GetInstance under the _objSync lock and kept for the life of the
        /// process.
        /// </summary>
        private static  AppEnvironment _instance;
        private AppSettings _settings;
        private CustomToolItemCategories _customToolItemCategories;
        private ImageTypeManager _imageTypeMng;
        private FtpConnectionInfo _ftpConnectionInfo;
        private GradientCollections _gradients;
        private DashCollections _dashCollections;
        private SpecialCharSymbolSettings _specialCharSymbols;
        private LineStyleCollection _lineStyleCollection;
        private MarkerStyleCollection _markerStyleCollection;
        private WatermarkCollection _watermarkCollection;
        private StyleItemCollection _lineArrowHeadCollection;
        private ColorPalettes _colorPalettes;
        private MapURL _mapURL;
        private UnitSettings _units;
        /// <summary>
        /// Set from outside through AllSettingsLoaded; Dispose releases the watermark collection
        /// only when this is true.
        /// </summary>
        private bool _allSettingsLoaded ;
        /// <summary>
        /// Makes Dispose run its cleanup at most once, whether it is reached from Dispose() or from
        /// the finalizer.
        /// </summary>
        private bool _disposed;
        #endregion

        #region Public Properties
        public AppSettings AppSettings
        {
            get { return _settings; }
        }
        public CustomToolItemCategories CustomToolItemCategories
        {
            get { return _customToolItemCategories; }
        }
        public string HelpFileName
        {
            get
            {
                return ""; 
            }
        }
        public ImageTypeManager ImageTypeManager
        {
            get
            {
                return _imageTypeMng;
            }
        }
        public FtpConnectionInfo FtpConnectionInfo
        {
            get { return _ftpConnectionInfo; }
        }
        public IGradientCollections Gradients
        {
            get { return _gradients; }
        }
        public IDashCollections DashCollections
        {
            get { return _dashCollections; }
        }
        public IMarkerStyleCollection MarkerStyleCollections
        {
            get { return _markerStyleCollection; }
        }
        public ILineStyleCollection LineStyleCollections
        {
            get { return _lineStyleCollection; }
        }
        public ISpecialCharSymbolSettings SpecialCharSymbols
        {
            get { return _specialCharSymbols; }
        }
        public IWatermarkCollection Watermarks
        {
            get { return _watermarkCollection; }
        }
        public IStyleItemCollection LineArrowHeads
        {
            get { return _lineArrowHeadCollection; }
        }
        public ColorPalettes ColorPalettes
        {
            get { return _colorPalettes; }
        }
        public MapURL MapURL
        {
            get { return _mapURL;}
        }
        public UnitSettings Units
        {
            get { return _units;}
        }
        public bool AllSettingsLoaded
        {
            get { return _allSettingsLoaded;}
            set { _allSettingsLoaded = value;}
        }
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// The null check and the creation both happen inside the lock, so two threads calling at
        /// once get the same instance and the constructor's event subscriptions happen once.
        /// </summary>
        public static AppEnvironment GetInstance()
        {
            lock (_objSync)
            {
                if (_instance == null)
                {
                    _instance = new AppEnvironment();
                }
            }
            return _instance;
        }
        /// <summary>
        /// Builds every part in memory only; nothing is read from disk here, so file contents
        /// arrive only through the Load methods.
        /// </summary>
        private AppEnvironment()
        {
            _settings = new AppSettings();
            _customToolItemCategories = new CustomToolItemCategories();
            _imageTypeMng = new ImageTypeManager();
            _ftpConnectionInfo = new FtpConnectionInfo();
            _gradients = new GradientCollections();
            // SaveSettings later stores _gradients.GetItems() back into this same GradientItems
            // property before writing the file.
            _gradients.Data = _settings.GradientItems;
            _dashCollections = new DashCollections();
            _dashCollections.Data = _settings.CustomLineDashItems;
            _lineStyleCollection = new LineStyleCollection();
            _markerStyleCollection = new MarkerStyleCollection();
            
            // Gradients, dashes, special characters and units are the settings' own objects from
            // the start, so the system defaults filled in on a first start are the ones the editor
            // and the saved file use.
            _specialCharSymbols = _settings.SpecialCharSymbols;
            _watermarkCollection = new WatermarkCollection();
            _lineArrowHeadCollection = new StyleItemCollection();

            _mapURL = new MapURL();
            _units = _settings.UnitSettings;

            // LoadColorPalettes later reads the palette file into this object, so these predefined
            // palettes remain when no file exists.
            _colorPalettes = PredefinedColorPalettes.CreateCopy();

            // Subscribing last means the handlers, which use _settings and _lineStyleCollection,
            // can only fire once every field is set.
            InitEventHandlers();
        }

        private void InitEventHandlers()
        {
            // RemoveEventHandlers unsubscribes with the same method groups; equal delegates let
            // the message center match and drop them.
            SystemEnv.GetInstance().MessageCenter.SubscribeEvent(SysEventType.AskToRefreshSettings, OnAskToUpdateSettings);
            SystemEnv.GetInstance().MessageCenter.SubscribeEvent(SysEventType.AskToAddSettingsData, OnAskToAddSettingsData);
        }

        private void RemoveEventHandlers()
        {
            SystemEnv.GetInstance().MessageCenter.UnsubscribeEvent(SysEventType.AskToRefreshSettings, OnAskToUpdateSettings);
            SystemEnv.GetInstance().MessageCenter.UnsubscribeEvent(SysEventType.AskToAddSettingsData, OnAskToAddSettingsData);
        }

        /// <summary>
        /// Runs only if Dispose() was never called; it passes false, so handlers and watermarks are
        /// left alone and only the disposed flag is set.
        /// </summary>
        ~AppEnvironment()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing )
                {
                    RemoveEventHandlers();
                    // The watermark collection is disposed and set to null only after all settings
                    // were marked loaded; otherwise it is left as it is.
                    if (_allSettingsLoaded  && _watermarkCollection!= null)
                    {
                        _watermarkCollection.Dispose();
                        _watermarkCollection = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// There is no catch here, so a failure in the persister reaches the caller; in SaveAll
        /// that stops the saves that follow.
        /// </summary>
        public void SaveSettings()
        {
            string  strFile =  UtilAppFilePath.GetAppSettingsFile ()  ;
            _settings.GradientItems  = _gradients.GetItems ();  //save _gradient
            AppSettingsPersister.SaveSettingsToFile(strFile, _settings);
        }
        
        /// <summary>
        /// A write error is shown to the user with the file path through LogHelper instead of being
        /// thrown.
        /// </summary>
        public void SaveLineStyles()
        {
            string strFile = UtilAppFilePath.GetLineStylesFile() ;
            try
            {
                LineStylesPersister.SaveDataToFile(strFile, _lineStyleCollection);
            }
            catch (Exception err)
            {
                LogHelper.ShowError(string.Format(Resources.AppEnvironment_ErrSaveFile, strFile), err);
            }
        }

        public void SaveExtendedToolboxItems()
        {
            CustomToolItemPersister.SaveItemsToFile(UtilAppFilePath.GetExtendedToolboxItemsFile(), this.CustomToolItemCategories);
        }
        /// <summary>
        /// Settings and toolbox items are saved without a catch of their own, line-style errors are
        /// shown, and the last three saves get a null handler, so their failures are dropped
        /// without notice.
        /// </summary>
        public void SaveAll()
        {
            SaveSettings();
            SaveExtendedToolboxItems();
            SaveLineStyles();
            SaveWatermarks(null);
            SaveLineArrowHeads(null);
            SaveColorPalettes(null);
        }
        /// <summary>
        /// A missing settings file leaves _settings untouched; the private overload does the actual
        /// read.
        /// </summary>
        public void LoadSettings ()
        {
            string strFile = UtilAppFilePath.GetAppSettingsFile();
            if (File.Exists(strFile))
            {
                LoadSettings(strFile);
            }
           
        }
        /// <summary>
        /// Any exception while reading is recorded in errHandler with the file path instead of
        /// being thrown; a missing file is not an error.
        /// </summary>
        public void LoadExtendedToolboxItems(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetExtendedToolboxItemsFile();
            try
            {
                if (File.Exists(strFile))
                {
                    CustomToolItemPersister.ReadItemsFromFile(strFile,_customToolItemCategories );
                }               
            }
            catch (Exception err)
            {
                string strMsg = String.Format(Resources.AppEnvironment_ErrLoadFile, strFile);
                errHandler.AddError(strMsg, err);
            }
        }

        /// <summary>
        /// The fallback check comes after the read, so a missing file, an empty file and a failed
        /// read all end the same way. Example: no watermarks file, Count stays 0, and
        /// InitWithSystemWatermarks fills the collection.
        /// </summary>
        public void LoadWatermarks(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetWatermarksFile();
            try
            {
                if (File.Exists(strFile))
                {
                    WatermarksPersister.ReadDataFromFile(strFile, _watermarkCollection);
                }
            }
            catch (Exception err)
            {
                string strMsg = String.Format(Resources.AppEnvironment_ErrLoadFile, strFile);
                errHandler.AddError(strMsg, err);
            }
            if (_watermarkCollection.Count <= 0)
            {
                _watermarkCollection.InitWithSystemWatermarks();
            }
        }

        /// <summary>
        /// SaveAll passes null for errHandler, so a failed write reached from there is not reported
        /// anywhere.
        /// </summary>
        public void SaveWatermarks(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetWatermarksFile();
            try
            {
                WatermarksPersister.SaveDataToFile(strFile, _watermarkCollection);
            }
            catch (Exception err)
            {
                if (errHandler != null)
                {
                    string strMsg = String.Format(Resources.AppEnvironment_ErrSaveFile, strFile);
                    errHandler.AddError(strMsg, err);
                }
            }
        }

        /// <summary>
        /// Same pattern as LoadWatermarks: read if the file exists, record errors, then let
        /// LineArrowHeadsProvider fill the collection when it is still empty.
        /// </summary>
        public void LoadLineArrowHeads(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetLineArrowHeadsFile();
            try
            {
                if (File.Exists(strFile))
                {
                    LineArrowHeadsPersister.ReadDataFromFile(strFile, _lineArrowHeadCollection);
                }
            }
            catch (Exception err)
            {
                string strMsg = String.Format(Resources.AppEnvironment_ErrLoadFile, strFile);
                errHandler.AddError(strMsg, err);
            }

            if (_lineArrowHeadCollection.Count <= 0)
            {
                LineArrowHeadsProvider.GetInstance().InitWithSystemLineArrows ( _lineArrowHeadCollection );
            }
        }
        /// <summary>
        /// With a null errHandler, as passed by SaveAll, a failed write is dropped silently.
        /// </summary>
        public void SaveLineArrowHeads(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetLineArrowHeadsFile();
            try
            {
                LineArrowHeadsPersister.SaveDataToFile(strFile, _lineArrowHeadCollection);
            }
            catch (Exception err)
            {
                if (errHandler != null)
                {
                    string strMsg = String.Format(Resources.AppEnvironment_ErrSaveFile, strFile);
                    errHandler.AddError(strMsg, err);
                }
            }
        }

        /// <summary>
        /// Unlike watermarks, arrow heads and line styles, no fallback runs after the read; without
        /// a file the palettes stay as the constructor set them.
        /// </summary>
        public void LoadColorPalettes(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetColorPalettesFile();
            try
            {
                if (File.Exists (strFile))
                {
                    ColorPalettesPersister.ReadDataFromFile(strFile, _colorPalettes);
                }
            }
            catch (Exception err)
            {
                string strMsg = String.Format(Resources.AppEnvironment_ErrLoadFile, strFile);
                errHandler.AddError(strMsg, err);
            }
        }
        /// <summary>
        /// Errors are reported only when errHandler is not null, as in the other save methods.
        /// </summary>
        public void SaveColorPalettes(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetColorPalettesFile();
            try
            {
                ColorPalettesPersister.SaveDataToFile(strFile, _colorPalettes  ,true);
            }
            catch (Exception err)
            {
                if (errHandler != null)
                {
                    string strMsg = String.Format(Resources.AppEnvironment_ErrSaveFile, strFile);
                    errHandler.AddError(strMsg, err);
                }
            }
        }
        /// <summary>
        /// When the collection is still empty after the read, whether from a missing, empty or
        /// unreadable file, the system line styles are added.
        /// </summary>
        public void LoadLineStyles(SeriesErrorHandler errHandler)
        {
            string strFile = UtilAppFilePath.GetLineStylesFile();
            try
            {
                if (File.Exists(strFile))
                {
                    LineStylesPersister.ReadDataFromFile(strFile, _lineStyleCollection);
                }
            }
            catch (Exception err)
            {
                string strMsg = String.Format(Resources.AppEnvironment_ErrLoadFile, strFile);
                errHandler.AddError(strMsg, err);
            }
            if (_lineStyleCollection.Count <= 0)
            {
                _lineStyleCollection.InitWithSystemLineStyles();
            }
        }
        /// <summary>
        /// A null list does nothing. The order is update, write, then raise DataChanged, so
        /// listeners see the new data after it is on disk; SaveLineStyles reports its own write
        /// errors and does not stop the event.
        /// </summary>
        public void UpdateAndSaveLineStyles(List<LineStyleGalleryItem> vItems)
        {

            if ( vItems!= null )
            {
                LineStyleCollections.UpdateWithData(vItems);
                SaveLineStyles();
                LineStyleCollections.TriggerEvent_DataChanged();
            }
        }
        /// <summary>
        /// Each collection is filled only when its Count is zero, so entries already read by
        /// LoadSettings are kept; units are passed to UnitHelper.CheckSystemUnits on every call
        /// regardless of content.
        /// </summary>
        public void ApplySystemDefaultSettings()
        {
            if (_gradients.Count <= 0)
            {
                _gradients.InitWithSystemGradients();
            }
            if (_specialCharSymbols.Count <= 0)
            {
                _specialCharSymbols.InitWithSystemSpecialCharSymbols();
            }
            UnitHelper.CheckSystemUnits(_units );
            if (_settings.ScreenCaptureSettings.GlobalHotkeys.Count <= 0)
            {
                GlobalHotkeyHelper.InitWithDefaultHotkeys(_settings.ScreenCaptureSettings.GlobalHotkeys);
            }
            if (_settings.PageSizes.Count<= 0 )
            {
                PageSizeHelper.InitWithSystemPageSizes(_settings.PageSizes);
            }
            if (_settings.DisplaySizes.Count <= 0)
            {
                DisplaySizeHelper.InitWithSystemDisplaySizes  (_settings.DisplaySizes  );
            }
        }

        /// <summary>
        /// Only these collections are reset, and gradients get the system ones again. Line styles
        /// keep their current content, and nothing is saved here.
        /// </summary>
        public void Reset()
        {
            _settings.Reset();
            _gradients.InitWithSystemGradients();
            _customToolItemCategories.Clear();
            _watermarkCollection.InitWithSystemWatermarks();
            _colorPalettes.Reset();
            LineArrowHeadsProvider.GetInstance().InitWithSystemLineArrows(_lineArrowHeadCollection);

        }
        /// <summary>
        /// Builds a new facade on each call from the current settings parts; SpecialCharSymbols is
        /// read through the property, which returns the object taken from _settings in the
        /// constructor.
        /// </summary>
        public EditorFacadeSettings GetSettingsForEditor()
        {
            return new EditorFacadeSettings(_settings.DrawingSettings,
                                             _settings.EditSettings,
                                             _settings.ShapeAsPictureSettings,
                                             this.SpecialCharSymbols,
                                             _settings.NumberStampSettings,
                                             _settings.LetterStampSettings,
                                             _settings.UnitSettings,
                                             _settings.GeneralSettings );
        }
        #endregion


        #region Implements IDisposable
        /// <summary>
        /// SuppressFinalize is called because cleanup is done, and the finalizer would only set the
        /// disposed flag again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Methods...
        /// <summary>
        /// The file is read into the objects _settings already holds, which gradients, dashes,
        /// special characters and units share from the constructor, so they show the loaded
        /// values and later saves of _settings include edits made through them.
        /// </summary>
        private void LoadSettings(string file)
        {
            AppSettingsPersister.ReadSettingsFromFile(file, _settings);
            // Runs after the read so the check works on the hotkeys from the file rather than on
            // those the settings object held before.
            GlobalHotkeyHelper.CheckAgainstDefaultHotkeys(_settings.ScreenCaptureSettings.GlobalHotkeys);
        }

        /// <summary>
        /// A null args or Data of another type is ignored and nothing is saved. Each case copies
        /// into the existing settings object rather than replacing it, so references held elsewhere
        /// see the change. A SettingsType not listed still leads to SaveSettings and the info
        /// balloon. Any exception, including a save failure, is shown through LogHelper and not
        /// passed back to the sender.
        /// </summary>
        private void OnAskToUpdateSettings(object sender, SysEventArgs  args )
        {
            try
            {
                UpdateSystemSettings obj = args == null ? null : args.Data as UpdateSystemSettings;
                if (obj != null)
                {
                    switch (obj.SettingsType)
                    {
                        case SettingsType.LineSpacing:
                            _settings.DrawingSettings.BlockText.LineSpacing.CopyFrom(
                                obj.Data as LineSpacing);
                            break;
                        case SettingsType.Shadow:
                            _settings.PreferredShadow.CopyFrom(obj.Data as ShadowSettings);
                            break;
                        case SettingsType.Highlight:
                            _settings.EditSettings.HighlightSettings.CopyFrom(
                                    obj.Data as HighlightSettings );
                            break;
                    }

                    SaveSettings();
                    SystemEnv.GetInstance().ShowInfoBalloon(Resources.AppEnvironment_InfoConfigurationSaved);
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }

        }

        /// <summary>
        /// Only LineStyle requests are handled. The collection gets a new item filled by CopyFrom
        /// rather than the sender's instance. The balloon appears only when an item was added;
        /// since SaveLineStyles handles its own write errors, bSuccess is set even when the write
        /// failed.
        /// </summary>
        private void OnAskToAddSettingsData(object sender, SysEventArgs args)
        {         

            try
            {
                AddSystemSettingsData obj = args == null ? null : args.Data as AddSystemSettingsData;
                if (obj != null)
                {
                    bool bSuccess = false;

                    switch (obj.SettingsType)
                    {
                        case SettingsType.LineStyle:
                            LineStyleGalleryItem itemToAdd = obj.Data as LineStyleGalleryItem;
                            if (itemToAdd != null)
                            {
                                LineStyleGalleryItem itemNew = new LineStyleGalleryItem();
                                itemNew.CopyFrom(itemToAdd);
                                _lineStyleCollection.AddItem(itemNew);
                                SaveLineStyles();
                                bSuccess = true;
                            }
                            break;
                    }

                    if (bSuccess)
                    {
                        SystemEnv.GetInstance().ShowInfoBalloon(Resources.AppEnvironment_InfoConfigurationSaved);
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
        #endregion

        /// <summary>
        /// Lock object for GetInstance; as a static field initializer it is set before GetInstance
        /// first uses it.
        /// </summary>
        static private  Object _objSync = new Object();
    }
}
