/*
 * Shows a photo's GPS position on a web map inside a WebBrowser and lets the user change provider,
 * map type, zoom, scale bar and direction display. The constructor copies the application's map
 * settings into a private MapSettings, and Init must then supply the GPS data before the form
 * loads. On load, UpdateUI pushes settings and coordinates into the controls, LoadMap builds a URL
 * with the current provider's builder and navigates to it, and SetControlsStatus adapts the
 * controls to what that builder supports. Every user edit goes through OnDataChanged, which reads
 * the controls back into the settings and reloads the map. The _changedByCode flag keeps changes
 * made by code from re-entering that path.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class FormMap : Form, ISupportLayoutPersist
    {
        AppEnvironment _appEnv;

        /// <summary>
        /// One builder per provider, each given its base URL in InitMembers; CurrentMapUrlBuilder
        /// picks the one matching the chosen provider.
        /// </summary>
        GoogleMapUrlBuilder _googleMapURLBuilder;
        OpenStreetMapUrlBuilder _openstreetmapURLBuilder;
        AMapUrlBuilder _amapURLBuilder;
        /// <summary>
        /// Stays null until Init is called, yet ShowGPSData, LoadMap and SetMapControlStatus
        /// dereference it without a check, so Init must run before the form is shown.
        /// </summary>
        ImageGPSData _gpsData = null;

        /// <summary>
        /// Both lists are read and written through CurrentItemInt, holding the enum value cast to
        /// int.
        /// </summary>
        ComboDropList _cbListMapProvider = null;
        ComboDropList _cbListMapType = null;

        // data object, be using when load and save
        MapSettings _mapSettings = null;

        // show whether it is changed by code, or changed by the user
        //   if it is changed by code, the user's operations will be ignored
        bool _changedByCode = false;

        /// <summary>
        /// Selects a builder from _mapSettings.MapProvider; any value other than GoogleMap or AMap,
        /// OpenStreetMap included, falls to the OpenStreetMap builder.
        /// </summary>
        MapUrlBuilder CurrentMapUrlBuilder
        {
            get
            {
                MapUrlBuilder builder = null;
                switch (_mapSettings.MapProvider)
                {
                    case MapProvider.GoogleMap:
                        {
                            builder = this._googleMapURLBuilder;
                            break;
                        }
                    case MapProvider.AMap:
                        {
                            builder = this._amapURLBuilder;
                            break;
                        }
                    default:
                        {
                            builder = this._openstreetmapURLBuilder;
                            break;
                        }
                }
                return builder;
            }
        }

        public FormMap(AppEnvironment appEnv)
        {
            // InitializeComponent must come first because InitMembers binds to the combo boxes and
            // slider, and _appEnv must be set before InitMembers reads it.
            InitializeComponent();
            _appEnv = appEnv;
            InitMembers();
        }

        private void InitMembers()
        {
            _googleMapURLBuilder = new GoogleMapUrlBuilder();
            _googleMapURLBuilder.BaseURL = _appEnv.MapURL.GoogleMap;

            _openstreetmapURLBuilder = new OpenStreetMapUrlBuilder();
            _openstreetmapURLBuilder.BaseURL = _appEnv.MapURL.OpenStreetMap;

            _amapURLBuilder = new AMapUrlBuilder();
            _amapURLBuilder.BaseURL = _appEnv.MapURL.AMap;

            _cbListMapProvider = new ComboDropList();
            _cbListMapProvider.Init(_cboxMapProvider);
            // Item keys are the enum values as int, so CollectDataFromUI can cast CurrentItemInt
            // straight back to MapProvider or MapType.
            _cbListMapProvider.AddItem((int)MapProvider.GoogleMap, "Google Map");
            _cbListMapProvider.AddItem((int)MapProvider.OpenStreetMap, "OpenStreetMap");
            _cbListMapProvider.AddItem((int)MapProvider.AMap, "高德地图");

            _cbListMapType = new ComboDropList();
            _cbListMapType.Init(_cboxMapType);
            _cbListMapType.AddItem((int)MapType.RoadMap, Properties.Resources.FormMap_RoadMap);
            _cbListMapType.AddItem((int)MapType.SatelliteMap, Properties.Resources.FormMap_SatelliteMap);
            _cbListMapType.AddItem((int)MapType.HybridMap, Properties.Resources.FormMap_HybridMap);

            // The painter takes the slider's own back colour so the drawn content blends with it.
            IncreaseContentPainter contentPainter = new IncreaseContentPainter();
            contentPainter.BackColor = this._sliderZoomLevel.BackColor;
            contentPainter.ContentPadding = new Padding(0, 0, 0, 2);
            this._sliderZoomLevel.ContentPainter = contentPainter;

            // A copy, so changes made in this form reach the application settings only when the
            // set-default button is pressed.
            _mapSettings = new MapSettings();
            _mapSettings.CopyFrom(_appEnv.AppSettings.MapSettings);
        }

        /// <summary>
        /// Stores the GPS data used by the load, map and control-status methods; no null check is
        /// made.
        /// </summary>
        public void Init(ImageGPSData gpsData)
        {
            _gpsData = gpsData;
        }

        private void FormMap_Load(object sender, EventArgs e)
        {
            try
            {
                // Re-centred on every Resize as well, so the close button stays in the middle of
                // the bottom panel.
                UtilUI.HCenterControls(_pnlBottom, new Control[] { this._btnClose });

                // UpdateUI fills the controls from the settings, LoadMap then navigates, and
                // SetControlsStatus last enables or disables controls and clamps zoom for the
                // chosen builder.
                UpdateUI();
                LoadMap();
                SetControlsStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void FormMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Replaces the loaded map page with a blank page as the form closes.
                this._webBrowserMap.Navigate("about:blank");
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void FormMap_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { this._btnClose });
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _webBrowserMap_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // Back and forward availability is refreshed here and on Navigated, since the
                // browser history can change at either point.
                SetNatigationStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _webBrowserMap_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            try
            {
                SetNatigationStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnPreviousPage_Click(object sender, EventArgs e)
        {
            try
            {
                _webBrowserMap.GoBack();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnNextPage_Click(object sender, EventArgs e)
        {
            try
            {
                _webBrowserMap.GoForward();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Shared handler for the slider, both combo boxes and both checkboxes. It returns at once
        /// while code is changing controls, and sets the flag itself during its own work, so the
        /// checkbox and slider changes made by SetMapControlStatus do not call back into it.
        /// Example: switching to a builder without scale bar support stores the choice, reloads the
        /// map, then unchecks and disables the box, and that CheckedChanged is ignored.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode == true)
            { // changed by code
                return;
            }

            try
            {
                _changedByCode = true;
                {
                    CollectDataFromUI();
                    LoadMap();
                    SetControlsStatus();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
            // Cleared after the catch so the flag is reset even when collecting or loading fails.
            _changedByCode = false;
        }

        /// <summary>
        /// Copies this form's settings into the application-wide map settings.
        /// </summary>
        private void _btnSetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                _appEnv.AppSettings.MapSettings.CopyFrom(_mapSettings);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        #region Load data

        private void ShowGPSData()
        {
            // Coordinates are passed to UtilConverter.ToString with 8 and altitude with 0.
            _txtLatitude.Text = UtilConverter.ToString(_gpsData.Latitude, 8);
            _txtLongitude.Text = UtilConverter.ToString(_gpsData.Longitude, 8);
            _txtAltitude.Text = UtilConverter.ToString(_gpsData.Altitude, 0);
        }

        private void ShowMapControls()
        {
            _cbListMapProvider.CurrentItemInt = (int)_mapSettings.MapProvider;
            _cbListMapType.CurrentItemInt = (int)_mapSettings.MapType;

            // Widens the slider range when the stored zoom falls outside it, so Value can take it;
            // e.g. a stored zoom of 120 with a maximum of 100 raises MaxValue to 120.
            // SetMapControlStatus narrows the range to the builder's later.
            if (_sliderZoomLevel.MinValue > _mapSettings.ZoomLevel)
            {
                _sliderZoomLevel.MinValue = _mapSettings.ZoomLevel;
            }
            if (_sliderZoomLevel.MaxValue < _mapSettings.ZoomLevel)
            {
                _sliderZoomLevel.MaxValue = _mapSettings.ZoomLevel;
            }
            _sliderZoomLevel.Value = _mapSettings.ZoomLevel;

            _cboxShowScaleBar.Checked = _mapSettings.ShowScalebar;
            _cboxShowDirection.Checked = _mapSettings.ShowDirection;
        }

        /// <summary>
        /// Returns without navigating if no builder is available.
        /// </summary>
        private void LoadMap()
        {
            MapUrlBuilder builder = CurrentMapUrlBuilder;
            if (builder == null)
            {
                return;
            }

            // Longitude is the X centre and latitude the Y centre.
            builder.CenterX = _gpsData.Longitude;
            builder.CenterY = _gpsData.Latitude;
            builder.MapType = _mapSettings.MapType;
            builder.ZoomLevel = _mapSettings.ZoomLevel;
            builder.HasScaleBar = _mapSettings.ShowScalebar;
            // The marker and the direction display exclude each other: a marker is drawn only when
            // direction is off.
            builder.ShowMarker = (!_mapSettings.ShowDirection);
            builder.ShowDirection = _mapSettings.ShowDirection;
            builder.PictureDirection = _gpsData.ImageDirection;

            string url = builder.ConstructURL();
            _webBrowserMap.Url = new Uri(url);
        }

        #endregion

        #region Collect data

        /// <summary>
        /// Inverse of ShowMapControls: the controls' state is written back into _mapSettings, with
        /// the int item keys cast back to their enums.
        /// </summary>
        private void CollectDataFromUI()
        {
            _mapSettings.MapProvider = (MapProvider)_cbListMapProvider.CurrentItemInt;
            _mapSettings.MapType = (MapType)_cbListMapType.CurrentItemInt;
            _mapSettings.ZoomLevel = _sliderZoomLevel.Value;
            _mapSettings.ShowScalebar = _cboxShowScaleBar.Checked;
            _mapSettings.ShowDirection = _cboxShowDirection.Checked;
        }

        #endregion

        #region UI update

        private void UpdateUI()
        {
            // The previous flag value is saved and restored in finally, not simply cleared, so
            // calling this while the flag is already set leaves it set.
            bool bufferChangedByCode = _changedByCode;
            try
            {
                _changedByCode = true;
                {
                    _cbListMapProvider.CurrentItemInt = (int)_mapSettings.MapProvider;

                    ShowGPSData();
                    ShowMapControls();
                }
            }
            finally
            {
                _changedByCode = bufferChangedByCode;
            }
        }

        private void SetControlsStatus()
        {
            SetNatigationStatus();
            SetMapControlStatus();
        }

        private void SetNatigationStatus()
        {
            this._btnNextPage.Enabled = _webBrowserMap.CanGoForward;
            this._btnPreviousPage.Enabled = _webBrowserMap.CanGoBack;
        }

        /// <summary>
        /// Disables options the current builder cannot show and unchecks them. Direction also needs
        /// a valid image direction in the GPS data. Stored zoom is clamped into the builder's range
        /// before the slider range is narrowed; e.g. zoom 20 with a builder maximum of 18 sets
        /// settings and slider to 18, then the slider limits become the builder's.
        /// </summary>
        private void SetMapControlStatus()
        {
            MapUrlBuilder builder = CurrentMapUrlBuilder;

            // Set for the whole method so the Checked and Value changes below are ignored by
            // OnDataChanged, and restored to its previous value afterwards.
            bool bufferChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _cboxMapType.Enabled = builder.SupportMapType;

                if (builder.SupportScalebar == true) // if builder can control status of show scalebar
                {
                    _cboxShowScaleBar.Enabled = true;
                }
                else
                {
                    _cboxShowScaleBar.Enabled = false;
                    _cboxShowScaleBar.Checked = false;
                }

                if ((builder.SupportDirection == true) && (_gpsData.HasValidImageDirection == true))
                {
                    _cboxShowDirection.Enabled = true;
                }
                else
                {
                    _cboxShowDirection.Enabled = false;
                    _cboxShowDirection.Checked = false;
                }

                if (_mapSettings.ZoomLevel < builder.MinZoomLevel)
                { // the new builder doesn't support current zoom level, change to more valid one
                    _mapSettings.ZoomLevel = builder.MinZoomLevel;
                    _sliderZoomLevel.Value = _mapSettings.ZoomLevel;
                }
                if (_mapSettings.ZoomLevel > builder.MaxZoomLevel)
                { // the new builder doesn't support current zoom level, change to more valid one
                    _mapSettings.ZoomLevel = builder.MaxZoomLevel;
                    _sliderZoomLevel.Value = _mapSettings.ZoomLevel;
                }
                _sliderZoomLevel.MinValue = builder.MinZoomLevel;
                _sliderZoomLevel.MaxValue = builder.MaxZoomLevel;
            }
            finally
            {
                _changedByCode = bufferChangedByCode;
            }
        }

        #endregion
    }
}
