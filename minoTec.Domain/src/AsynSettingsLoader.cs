/*
 * Loads extended toolbox items, watermarks, line styles, arrow heads and color palettes on a
 * background thread, then tells the main form that loading has ended. StartLoadSettings sets both
 * flags before it starts the thread. Stop only clears _canContinue, which skips the load steps not
 * yet begun and suppresses error display; it does not interrupt a step that is already running.
 * After the load returns or throws, the worker thread sets AllSettingsLoaded, clears IsRunning and
 * calls OnLoadingCompleted, so that callback arrives even after an error or a stop.
 */
using System;
using System.Threading;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    public class AsynSettingsLoader
    {
        private bool _isRunning;

        private bool _canContinue;

        private IMainForm _mainUI;

        public bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        public AsynSettingsLoader(IMainForm mainUI)
        {
            _mainUI = mainUI;
        }

        public void StartLoadSettings()
        {
            Thread thdLoadSettings = new Thread(LoadSettingsProc);            
            // The new thread takes the caller's UI culture, so culture-dependent text produced on
            // it matches the calling thread.
            thdLoadSettings.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            
            _isRunning = true;
            _canContinue = true;

            thdLoadSettings.Start();
        }

        public void Stop()
        {
            _canContinue = false;
        }

        private void LoadSettingsProc()
        {
            AppEnvironment env = AppEnvironment.GetInstance();

            try
            {
                LoadSettings(env);
            }
            catch (Exception se)
            {
                if (_canContinue)
                {
                    _mainUI.ShowException(se);
                }
            }

            env.AllSettingsLoaded = true;

            IsRunning = false;
            _canContinue = false;

            // Called on the worker thread, not the thread that called StartLoadSettings.
            _mainUI.OnLoadingCompleted();
        }

        private void LoadSettings(AppEnvironment env)
        {
            // All loaders report into one shared handler. The finally block shows the collected
            // errors in a single message, unless Stop has been called.
            SeriesErrorHandler seriesErrorHandler = new SeriesErrorHandler();
            try
            {
                if (_canContinue)
                {
                    env.LoadExtendedToolboxItems(seriesErrorHandler);
                }

                if (_canContinue)
                {
                    env.LoadWatermarks(seriesErrorHandler);
                }

                if (_canContinue)
                {
                    env.LoadLineStyles(seriesErrorHandler);
                }

                if (_canContinue)
                {
                    env.LoadLineArrowHeads(seriesErrorHandler);
                }

                if (_canContinue)
                {
                    env.LoadColorPalettes(seriesErrorHandler);
                }
            }
            finally
            {
                if(seriesErrorHandler.HasErrors && _canContinue)
                {
                    _mainUI.ShowErrorMessage(seriesErrorHandler.GetAllErrors());
                }
            }            
        }
    }
}
