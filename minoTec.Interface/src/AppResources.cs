/*
 * Lazily creates one shared object holding two fonts, a default dialog font and a menu font, both
 * built once in the private constructor. GetInstance is the only way to obtain it, so every caller
 * shares the same Font objects, which this class never disposes.
 */
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the application resources.
    /// </summary>
    public class AppResources
    {
        private const string DefaultFontName = "Microsoft Sans Serif";
        private const string MenuFontName = "Segoe UI";
        private const float DefaultFontSize = 8.25f;
        private const float MenuFontSize = 9.0f;
        private Font _defaultFont;
        private Font _menuFont;

        private static object _objSync = new object();
        private static AppResources _instance = null;


        /// <summary>
        /// Gets the default font for dialog.
        /// </summary>
        public System.Drawing.Font DefaultFont => _defaultFont;

        public System.Drawing.Font MenuFont => _menuFont;


        /// <summary>
        /// Gets the singleton object instance.
        /// </summary>
        /// <returns></returns>
        public static AppResources GetInstance()
        {
            // The lock makes the null check and the creation one step, so concurrent first calls
            // still create only one instance.
            lock (_objSync)
            {
                if (_instance == null)
                {
                    _instance = new AppResources();
                }
            }

            return _instance;
        }


        private AppResources()
        {
            // Both fonts use point units, regular style and GDI character set 0.
            _defaultFont = new Font(DefaultFontName, DefaultFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
            _menuFont = new Font(MenuFontName, MenuFontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
        }
    }
}
