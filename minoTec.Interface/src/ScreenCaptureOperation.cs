/*
 * Describes one screen capture request: a capture type, a region rectangle and a list of screen
 * indices. An empty or null screen list means that all screens are captured. The region setters
 * clamp a negative width or height to 0. SetData, Region and CopyFrom all go through those
 * setters, so the clamp holds on every path. Reset and SetCaptureAllScreens empty the existing
 * screen list in place rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
namespace minoTec.Interface
{
    /// <summary>
    /// Capture type.
    /// </summary>
    public class ScreenCaptureOperation
    {
        /// <summary>
        /// Region position, size and screen list. The list is created in the constructor and reused
        /// by CopyFrom and Reset.
        /// </summary>
        private ScreenCaptureType   _captureType;
        private int                 _x;
        private int                 _y;
        private int                 _width;
        private int                 _height;
        private List<int>           _screens;

        #region properties

        public ScreenCaptureType CaptureType
        {
            get
            {
                return _captureType;
            }
            set
            {
                _captureType = value;
            }
        }

        public int RegionLeft
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        public int RegionTop
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }

        /// <summary>
        /// A negative width is stored as 0. For example, -5 becomes 0. Position values are not
        /// clamped, so a negative left or top is kept.
        /// </summary>
        public int RegionWidth
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                if (_width < 0)
                    _width = 0;
            }
        }

        /// <summary>
        /// A negative height is stored as 0, the same as RegionWidth.
        /// </summary>
        public int RegionHeight
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                if (_height < 0)
                    _height = 0;
            }
        }

        /// <summary>
        /// The getter builds a new Rectangle on each call, so changing the returned value does not
        /// change this object. The setter goes through the region properties so that the size clamp
        /// applies.
        /// </summary>
        public Rectangle Region
        {
            get
            {
                return new Rectangle(_x, _y, _width, _height);
            }
            set
            {
                RegionLeft   = value.Left;
                RegionTop    = value.Top;
                RegionWidth  = value.Width;
                RegionHeight = value.Height;
            }
        }

        /// <summary>
        /// The setter accepts null. CaptureAllScreens treats null the same as an empty list.
        /// </summary>
        public List<int> Screens
        {
            get
            {
                return _screens;
            }

            set
            {
                _screens = value;
            }
        }

        /// <summary>
        /// Gets the result of whether the capture all screen type.
        /// </summary>
        public bool CaptureAllScreens
        {
            // True for a null list or an empty list. For example, a list holding one index gives
            // false.
            get
            {
                if (_screens != null)
                    return _screens.Count <= 0;

                return true;
            }
        }
        #endregion

        public ScreenCaptureOperation()
        {
            _captureType = ScreenCaptureType.None;
            _x        = 0;
            _y        = 0;
            _width    = 0;
            _height   = 0;
            _screens  = new List<int>();
        }

        /// <summary>
        /// Sets the type and region but leaves Screens unchanged. Negative width or height is
        /// clamped to 0 by the setters.
        /// </summary>
        public void SetData(ScreenCaptureType captureType, int xRegion, int yRegion, int wRegion, int hRegion)
        {
            CaptureType  = captureType;
            RegionLeft   = xRegion;
            RegionTop    = yRegion;
            RegionWidth  = wRegion;
            RegionHeight = hRegion;
        }

        /// <summary>
        /// Works the same as the five-value overload, but takes the region from a Rectangle.
        /// Screens is unchanged.
        /// </summary>
        public void SetData(ScreenCaptureType captureType, Rectangle r)
        {
            CaptureType = captureType;
            RegionLeft = r.X;
            RegionTop = r.Y;
            RegionWidth = r.Width;
            RegionHeight = r.Height;
        }

        /// <summary>
        /// A null source is ignored. The screen indices are copied one by one into this instance's
        /// own list, which must not be null. A null source list leaves this list empty, which means
        /// capture all screens.
        /// </summary>
        public void CopyFrom(ScreenCaptureOperation data)
        {
            if (data != null)
            {
                CaptureType        = data.CaptureType;
                RegionLeft         = data.RegionLeft;
                RegionTop          = data.RegionTop;
                RegionWidth        = data.RegionWidth;
                RegionHeight       = data.RegionHeight;

                Screens.Clear();

                var count = (data.Screens != null) ? data.Screens.Count : 0;
                for (int i = 0; i < count; i++)
                    Screens.Add(data.Screens[i]);
            }
        }

        /// <summary>
        /// Sets the capture all screens. Clear the screens in the list.
        /// </summary>
        public void SetCaptureAllScreens()
        {
            // Emptying the list is what marks the operation as capturing all screens, because
            // CaptureAllScreens tests for an empty list.
            if (_screens != null)
                _screens.Clear();
        }

        /// <summary>
        /// Writes the fields directly and empties the existing screen list, which expects _screens
        /// not to be null.
        /// </summary>
        public void Reset()
        {
            _captureType = ScreenCaptureType.None;
            _x      = 0;
            _y      = 0;
            _width  = 0;
            _height = 0;
            _screens.Clear();
        }
    }
}
