/*
 * Sends an image to the first configured external application. The image is written to a temporary
 * PNG through ExternalAppImageExporter, then the application is started with its configured
 * parameters. If no application file is set, the user is warned and the options dialog opens, and
 * settings are saved when that dialog reports success. SendCurrentImageToExternalApp always checks
 * the configuration; SendImageToExternalApp checks it only on request. Both return true once the
 * launch has been requested.
 */
using System.Windows.Forms;

using minoTec.Utility;

namespace minoTec.Domain
{
    internal class ExternalAppController
    {
        public ExternalAppController(IWin32Window owner, AppEnvironment appEnv, DialogFactory dialogFactory, OptionsController optionController, ExportImageController imgExporter)
        {
            _owner = owner;
            _appEnv = appEnv;
            _dialogFactory = dialogFactory;
            _optionsController = optionController;
            _imgExporter = imgExporter;
        }

        public bool SendCurrentImageToExternalApp()
        {
            // Returns false when no application is configured, after prompting the user, or when
            // the export yields no file.
            if (!VerifyExternalAppFileSettings())
            {
                return false;
            }

            int width;
            int height;
            string imageFile = ExternalAppImageExporter.ExportImageToFile(_imgExporter, out width, out height);
            if (string.IsNullOrEmpty(imageFile))
            {
                return false;
            }
            
            string appFile = GetExternalAppFile();
            ExecuteExternalApp(appFile, imageFile);

            return true;
        }

        /// <summary>
        /// The configuration check is skipped unless checkExternalApp is true.
        /// </summary>
        public bool SendImageToExternalApp(System.Drawing.Bitmap bmp, bool checkExternalApp = false)
        {
            if (bmp == null)
            {
                return false;
            }

            if (checkExternalApp)
            {
                if (!VerifyExternalAppFileSettings())
                {
                    return false;
                }
            }

            string imageFile = ExternalAppImageExporter.ExportImageToFile(bmp);
            if (string.IsNullOrEmpty(imageFile))
            {
                return false;
            }

            string appFile = GetExternalAppFile();
            ExecuteExternalApp(appFile, imageFile);
            return true;
        }


        /// <summary>
        /// Returns false whenever the prompt was shown, even if the user then configured an
        /// application, so that send is abandoned and must be started again.
        /// </summary>
        public bool VerifyExternalAppFileSettings()
        {
            bool bSettingsOK = false;
            if (string.IsNullOrEmpty(GetExternalAppFile()))
            {
                NotifyUserToConfig();
            }
            else
            {
                bSettingsOK = true;
            }
            return bSettingsOK;
        }

        private string GetExternalAppFile()
        {
            // Only the first external application is ever used; with none, the file and parameters
            // are empty strings.
            var extApp = _appEnv.AppSettings.ExternalAppSettings.FirstExternalApp;
            if (extApp != null)
            {
                return extApp.File;
            }
            else
                return string.Empty; 
        }

        private string GetExternalAppParameters()
        {
            var extApp = _appEnv.AppSettings.ExternalAppSettings.FirstExternalApp;
            if (extApp != null)
            {
                return extApp.Parameters;
            }
            else
                return string.Empty; 
        }

        private void NotifyUserToConfig()
        {
            // Restores the owner first, so the warning and the options dialog have a visible
            // window behind them.
            UtilForm.RestoreWindowFromMinimized(_owner);
            UtilMsgBox.ShowWarningMsg(Properties.Resources.ExternalAppController_ConfigBeforeUse);
            if (_optionsController.Config(_dialogFactory, AppSettingsType.ExternalApp))
            {
                _appEnv.SaveSettings();
            }
        }

        private void ExecuteExternalApp(string appFile, string imageFile)
        {
            string appParams = GetExternalAppParameters();
            // Every "<%F>" is replaced by the image path, e.g. "-open <%F>" becomes "-open
            // C:\Temp\Image-….png", with no quoting added. Parameters without the placeholder pass
            // unchanged and carry no file.
            if (appParams.Contains("<%F>"))
            {
                appParams = appParams.Replace("<%F>", imageFile);
            }
            UtilProcess.ExecuteApp(appFile, appParams);
        }

        IWin32Window _owner;
        AppEnvironment _appEnv;
        DialogFactory _dialogFactory;
        OptionsController _optionsController;
        ExportImageController _imgExporter;
    }
}
