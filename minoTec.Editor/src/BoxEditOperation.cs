/*
 * Records which part of an edited box the pointer grabbed at the start of an edit: a control point
 * type and whether the frame itself was hit. SetOperation stores both values and Clear resets
 * them. The properties derive the edit mode from these values, and a hit on one of the eight
 * supported frame handles takes precedence over a frame hit.
 */
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Editor
{
    class BoxEditOperation
    {
        #region Public member functions

        public BoxEditOperation()
        {
            _typeControlPoint = ControlPointType.Unknown;

            // Used only as a set of the eight frame handle types. Each key maps to itself, and
            // only ContainsKey is queried.
            _vSupportedControlPoints = new Dictionary<ControlPointType, ControlPointType>();

            _vSupportedControlPoints.Add(ControlPointType.FrameLeft, ControlPointType.FrameLeft);
            _vSupportedControlPoints.Add(ControlPointType.FrameLeftTop, ControlPointType.FrameLeftTop);
            _vSupportedControlPoints.Add(ControlPointType.FrameTop, ControlPointType.FrameTop);
            _vSupportedControlPoints.Add(ControlPointType.FrameRightTop, ControlPointType.FrameRightTop);
            _vSupportedControlPoints.Add(ControlPointType.FrameRight, ControlPointType.FrameRight);
            _vSupportedControlPoints.Add(ControlPointType.FrameRightBottom, ControlPointType.FrameRightBottom);
            _vSupportedControlPoints.Add(ControlPointType.FrameBottom, ControlPointType.FrameBottom);
            _vSupportedControlPoints.Add(ControlPointType.FrameLeftBottom, ControlPointType.FrameLeftBottom);
        }

        public void SetOperation(ControlPointType type, bool isOnFrame)
        {
            _typeControlPoint = type;
            _isOnFrame = isOnFrame;
        }

        public void Clear()
        {
            _typeControlPoint = ControlPointType.Unknown;
            _isOnFrame = false;
        }

        #endregion

        #region Private member variables

        private ControlPointType _typeControlPoint;

        private bool _isOnFrame;

        private Dictionary<ControlPointType, ControlPointType> _vSupportedControlPoints;

        #endregion

        #region Get/Set

        public bool IsOnControlPoint
        {
            // Returns false for Unknown and for any control point type outside the eight frame
            // handles, so other handle types count as no handle.
            get { return _vSupportedControlPoints.ContainsKey(_typeControlPoint); }
        }

        public bool IsOnFrame
        {
            get { return _isOnFrame; }
        }

        /// <summary>
        /// True when either a supported handle or the frame was hit. A handle hit is reported even
        /// when the frame flag is also set.
        /// </summary>
        public bool IsInOperation
        {
            get
            {
                if (IsOnControlPoint)
                {
                    return true;
                }

                return IsOnFrame;
            }
        }

        public ControlPointType ControlPointType
        {
            get { return _typeControlPoint; }
        }

        #endregion
    }
}
