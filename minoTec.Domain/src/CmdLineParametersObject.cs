using System;
using System.Linq;

using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// A process-wide holder for the parsed command line, with defaults used when an option was not
    /// given.
    /// </summary>
    public class CmdLineParametersObject
    {
        /// <summary>
        /// The help text lists only Open and SplashScreen, not the other options the parser
        /// accepts.
        /// </summary>
        private const string HelpInfo = @"minoTec.exe -Open ""filename"" -SplashScreen True/False";

        private CmdLineParameters _parameters = null;

        //---------- singleton section ---------

        private static object _objSync = new object();
        private static CmdLineParametersObject _instance = null;

        /// <summary>
        /// Gets a value indicating whether to show splash screen. void.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [should show splash screen]; otherwise, <c>false</c>.
        /// </value>
        public bool ShouldShowSplashScreen
        {
            get
            {
                // typical pattern: true as default.
                bool bRet = true;
                if (_parameters.HasParameter(CommandLineParameterType.SplashScreen))
                {
                    // The cast assumes the parser stored a bool under this key, which
                    // TryParseParameterValue always does.
                    bRet = (bool)_parameters[CommandLineParameterType.SplashScreen];
                }
                return bRet;
            }
        }

        /// <summary>
        /// Gets a value indicating whether has Help Command.
        /// </summary>
        /// <value><c>true</c> if has Help Command; otherwise, <c>false</c>.</value>
        public bool HasHelpCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.Help); }
        }

        /// <summary>
        /// Gets a value indicating whether has Open file Command.
        /// </summary>
        /// <value><c>true</c> if has Open file Command; otherwise, <c>false</c>.</value>
        public bool HasOpenFileCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.Open); }
        }

        /// <summary>
        /// Gets a value indicating whether has data file Command.
        /// </summary>
        /// <value><c>true</c> if has data file Command; otherwise, <c>false</c>.</value>
        public bool HasDataFileCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.DataFile); }
        }

        /// <summary>
        /// Gets a value indicating whether has zoom-to Command.
        /// </summary>
        /// <value><c>true</c> if has zoom-to Command; otherwise, <c>false</c>.</value>
        public bool HasZoomToCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.ZoomTo); }
        }

        /// <summary>
        /// Gets a value indicating whether has maximize window Command.
        /// </summary>
        /// <value><c>true</c> if has maximize window Command; otherwise, <c>false</c>.</value>
        public bool HasMaximizeWindowCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.MaximizeWindow); }
        }

        /// <summary>
        /// Gets a value indicating whether has window position Command.
        /// </summary>
        /// <value><c>true</c> if has window position Command; otherwise, <c>false</c>.</value>
        public bool HasWindowPositionCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.WindowPosition); }
        }

        /// <summary>
        /// Gets a value indicating whether has window size Command.
        /// </summary>
        /// <value><c>true</c> if has window size Command; otherwise, <c>false</c>.</value>
        public bool HasWindowSizeCommand
        {
            get { return _parameters.HasParameter(CommandLineParameterType.WindowSize); }
        }

        /// <summary>
        /// Gets the name of the open file.
        /// </summary>
        /// <value>The name of the open file.</value>
        public string OpenFileName
        {
            get
            {
                object oName = null;
                // Gives an empty string, not null, when no file was given.
                string strName = string.Empty;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.Open, out oName))
                {
                    strName = (string)oName;
                }
                return strName;
            }
        }

        /// <summary>
        /// Gets the name of the data file.
        /// </summary>
        /// <value>The name of the data file.</value>
        public string DataFileName
        {
            get
            {
                object oName = null;
                string strName = string.Empty;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.DataFile, out oName))
                {
                    strName = (string)oName;
                }
                return strName;
            }
        }

        /// <summary>
        /// Gets the zoom to extent.
        /// </summary>
        /// <value>The zoom to extent.</value>
        public RectangleF ZoomToExtent
        {
            get
            {
                object oExtent = null;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.ZoomTo, out oExtent))
                {
                    return (RectangleF)oExtent;
                }
                // When absent, this returns an empty rectangle at 0,0 with size 0x0; check
                // HasZoomToCommand to tell it apart from a real value.
                return new RectangleF();
            }
        }

        /// <summary>
        /// Gets the bool value of "Maximize window".
        /// </summary>
        /// <value><c>true</c> if maximize window; otherwise, <c>false</c>.</value>
        public bool ShouldMaximizeWindow
        {
            get
            {
                object oValue = null;
                bool bValue = false;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.MaximizeWindow, out oValue))
                {
                    bValue = (bool)oValue;
                }
                return bValue;
            }
        }

        /// <summary>
        /// Gets the position of the window screen.
        /// </summary>
        /// <value>The position.</value>
        public Point WindowPosition
        {
            get
            {
                object oValue = null;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.WindowPosition, out oValue))
                {
                    return (Point)oValue;
                }
                // When absent, this returns 0,0; use HasWindowPositionCommand to tell whether a
                // position was given.
                return new Point();
            }
        }

        /// <summary>
        /// Gets the size of the window screen.
        /// </summary>
        /// <value>The size.</value>
        public Size WindowSize
        {
            get
            {
                object oValue = null;
                if (_parameters.TryGetParameterValue(CommandLineParameterType.WindowSize, out oValue))
                {
                    return (Size)oValue;
                }
                // When absent, this returns 0x0; use HasWindowSizeCommand to tell whether a size
                // was given.
                return new Size();
            }
        }

        //----------- singleton section ------------

        /// <summary>
        /// Gets an instance of <see cref="CmdLineParametersObject"/> class.
        /// </summary>
        /// <returns></returns>
        public static CmdLineParametersObject GetInstance()
        {
            // The lock makes creation happen once even when called from several threads; after
            // that every caller shares the same instance and its parameters.
            lock (_objSync)
            {
                if (_instance == null)
                {
                    _instance = new CmdLineParametersObject();
                }
            }
            return _instance;
        }

        /// <summary>
        /// Prevents a default instance of the <see cref="CmdLineParametersObject"/> class from being created.
        /// </summary>
        private CmdLineParametersObject()
        {
            _parameters = new CmdLineParameters();
        }

        //------------- other methods ------------

        /// <summary>
        /// Updates command line parameters object with arguments.
        /// </summary>
        /// <param name="args">The arugments list.</param>
        public void UpdateParametersWithArguments(string[] args)
        {
            // 1. clear
            _parameters.Clear();

            // 2. parse command line
            CmdLineBuilder.ParseCommandLine(args, _parameters);

            // 3. set default params when not commanded
            // default: set open file name
            if ((_parameters.Count <= 0)
                && args != null && args.Length > 0)
            {
                // This path skips IsEmptyValueString, so an argument like "true" or an unknown
                // switch becomes the file name.
                string strPath = args[0]; // note: use the first string
                _parameters.SetParameter(CommandLineParameterType.Open, strPath);
            }
        }
    }
}
