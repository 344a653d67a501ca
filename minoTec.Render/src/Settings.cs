/*
 * Holds process-wide drawing options for handles (size, fill color and outline color) in one
 * lazily created instance. The constructor is private, so GetInstance is the only way to reach it,
 * and every caller shares the same values.
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Settings
    /// </summary>
    class Settings
    {
        /// <summary>
        /// Private lock object used only by GetInstance.
        /// </summary>
        private static object s_syncObject = new object();

        /// <summary>
        /// Object
        /// </summary>
        private static Settings _settings = null;

        /// <summary>
        /// Handle size 
        /// </summary>
        private int _handleSize = 10;

        public int HandleSize
        {
            get { return _handleSize; }
            set
            {
                _handleSize = value;
                // Zero and negative sizes are both stored as 0, so setting -5 reads back as 0.
                if (_handleSize <= 0)
                {
                    _handleSize = 0;
                }
            }
        }

        /// <summary>
        /// Handle fill color 
        /// </summary>
        private Color _crHandleFill = Color.White;

        public Color HandleFillColor
        {
            get => _crHandleFill;
            set => _crHandleFill = value;
        }

        /// <summary>
        /// handle outline color
        /// </summary>
        private Color _crHandleOutline = Color.Black;

        public Color HandleOutlineColor
        {
            get => _crHandleOutline;         
            set => _crHandleOutline = value;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        private Settings()
        {
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns></returns>
        public static Settings GetInstance()
        {
            // The lock makes concurrent first calls create only one instance. Later calls find the
            // instance already set and return it.
            lock (s_syncObject)
            {
                if (_settings == null)
                {
                    _settings = new Settings();
                }
 
            }
            return _settings;
        }
    }
}
