/*
 * Lets the user edit the grid overlay drawn over the current picture, then either apply it as an
 * undoable command or store it as the application default. ConfigGridOverlay starts from a working
 * copy of the document's overlay, or of the app-wide default when the document's overlay is
 * missing or not initialized. It then shows FormConfigImageGridOverlay with this object as both
 * its preview and its persist interface. Through those interfaces the form can call
 * UpdateWithGridOverlay, which writes straight into the document's overlay and repaints, and
 * PersistGridOverlay, which saves to app settings.
 */
using minoTec.Editor;
using minoTec.Interface;
namespace minoTec.Domain
{
    class ConfigImageGridOverlayController : IPreviewGridOverlay, IPersistGridOverlay
    {
        /// <summary>
        /// All controllers.
        /// </summary>
        ControllersProxy _controllerProxy;

        AppEnvironment _appEnv;
        CommandManager _commandManager;

        public IPicDocument PicDoc
        {
            get { return _controllerProxy.PicDoc; }
        }

        public IPicBox PicBox
        {
            get { return _controllerProxy.PicBox; }
        }

        /// <summary>
        /// Read from app settings on every access, so a change to the unit settings shows up the
        /// next time it is read.
        /// </summary>
        public LengthUnitSettings LengthUnitSettings
        {
            get { return _appEnv.AppSettings.UnitSettings.LengthUnits; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigImageGridOverlayController(ControllersProxy controllerProxy, 
            AppEnvironment appEnv, CommandManager commandManager)
        {
            _controllerProxy = controllerProxy;
            _appEnv = appEnv;
            _commandManager = commandManager;
        }

        /// <summary>
        /// Configures the image grid overlay
        /// </summary>
        public bool ConfigGridOverlay()
        {
            bool result = false;

            var data = new ImageGridOverlay();

            // get the grid overlay settings
            if (_controllerProxy.PicDoc.GridOverlay != null
                && _controllerProxy.PicDoc.GridOverlay.Initialized)
            {
                data.CopyFrom(_controllerProxy.PicDoc.GridOverlay);
            }
            else
            {
                data.CopyFrom(_appEnv.AppSettings.DefaultGridOverlay); // use app settings
            }
            
            using (var frmRuler = new FormConfigImageGridOverlay(this, this))
            {
                frmRuler.Init(_appEnv.DashCollections);
                frmRuler.SetData(data);
                if (frmRuler.ShowDialog(_controllerProxy.WindowOwner) == System.Windows.Forms.DialogResult.OK)
                {
                    // restore the previous settings; the command applies the new ones
                    _controllerProxy.PicDoc.GridOverlay.CopyFrom(data);

                    // update the new state
                    var newData = new ImageGridOverlay();
                    frmRuler.GetData(newData);
                    newData.Initialized = true;

                    _commandManager.AddCommandUpdateGridOverlay(newData);

                    result = true;
                }
                else
                {
                    // restore to previous settings
                    _controllerProxy.PicDoc.GridOverlay.CopyFrom(data);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates the image grid overlay
        /// </summary>
        public void UpdateWithGridOverlay(ImageGridOverlay data)
        {
            _controllerProxy.PicDoc.GridOverlay.CopyFrom(data);
            _controllerProxy.PicBox.RefreshImage();
        }

        /// <summary>
        /// Persists the image grid overlay
        /// </summary>
        public void PersistGridOverlay(GridOverlay data)
        {
            // A null argument is ignored: nothing is saved and no balloon is shown.
            if (data != null)
            {
                _appEnv.AppSettings.DefaultGridOverlay.CopyFrom(data);
                _appEnv.SaveSettings();

                _controllerProxy.MainForm.ShowInfoBalloon(Properties.Resources.ConfigImageGridOverlayController_SaveAsDefaultSuccessful);
            }
        }


    }
}
