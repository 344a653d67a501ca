/*
 * Holds the editor's display and paste settings as one shared, mutable object: control point size
 * and colors, the selected-shape color and the paste offsets. GetInstance creates that object on
 * first use under a lock and returns the same one afterwards. Callers read and write the
 * properties directly, so a change made through one reference is seen by every other holder.
 */
using System;
using System.Drawing;

namespace minoTec.Editor
{
    public class Settings
    {
        /// <summary>
        /// The single instance; null until the first GetInstance call.
        /// </summary>
        private static Settings _settings;

        /// <summary>
        /// Lock object used only while creating _settings, so concurrent first calls produce one
        /// instance.
        /// </summary>
        private static Object s_syncObject = new Object();

        public int ControlPointSize
        {
            get { return _controlPointSize; }
            set { _controlPointSize = value; }
        }

        public Color ControlPointFillColor
        {
            get { return _controlPointFillColor; }
            set { _controlPointFillColor = value; }
        }

        public Color ControlPointOutlineColor
        {
            get { return _controlPointOutlineColor; }
            set { _controlPointOutlineColor = value; }
        }
        public Color ControlPointCustomColor
        {
            get { return _controlPointCustomColor; }
            set { _controlPointCustomColor = value; }
        }

        public int XOffsetPaste
        {
            get { return _xOffsetPaste; }
            set { _xOffsetPaste = value; }
        }

        public int YOffsetPaste
        {
            get { return _yOffsetPaste; }
            set { _yOffsetPaste = value; }
        }

        public Color SelectedShapeColor
        {
            get { return _selectedShapeColor; }
            set { _selectedShapeColor = value; }
        }

        public Color ControlPointHighLightColor
        {
            get { return _controlPointHighLightColor; }
            set { _controlPointHighLightColor = value; }
        }

        public Color ControlPointRotationColor
        {
            get { return _controlPointRotationColor; }
            set { _controlPointRotationColor = value; }
        }

        /// <summary>
        /// Starting values for the single instance; setters replace them for every caller sharing
        /// it.
        /// </summary>
        private int _controlPointSize = 9;
        private int _xOffsetPaste = 20;
        private int _yOffsetPaste = 20;
        private Color _controlPointFillColor = Color.FromArgb(185, 225, 229);
        private Color _controlPointOutlineColor = Color.FromArgb(56, 93, 138);
        private Color _selectedShapeColor = Color.FromArgb(128, 128, 255);
        private Color _controlPointHighLightColor = Color.FromArgb(255, 69, 0);
        private Color _controlPointCustomColor = Color.FromArgb(255, 255, 0);
        private Color _controlPointRotationColor = Color.FromArgb(255, 127, 39);



        /// <summary>
        /// Private so that instances can only come from GetInstance.
        /// </summary>
        private Settings() { }

        public static Settings GetInstance()
        {
            // The null check and the assignment are both inside the lock, so two threads racing on
            // the first call cannot each build and return a different object.
            lock (s_syncObject)
            {
                if (_settings == null)
                {
                    _settings = new Settings();
                }
            }

            // Read outside the lock; nothing in this class resets _settings once it is set, so
            // every later call returns that same object.
            return _settings;
        }
    }
}
