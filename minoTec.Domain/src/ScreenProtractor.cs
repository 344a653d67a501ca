/*
 * Measures the angle between two rays that share a vertex. The first point fixes the vertex, the
 * second fixes the first ray, and the third records the angle to the cursor and resets for the
 * next measurement; a left click or Enter fixes each point. Between points, each mouse move stores
 * the cursor, snaps it through RotationNormalizer while Shift is held after the vertex is set,
 * recomputes the angle, refreshes the protractor panel and redraws. The host's DrawOverlay call
 * then paints the rays, the point circles and a filled sector. ProcessAllDataInput copies the
 * recorded angles to the clipboard, one per line. ProtractorInfoPanel must be set before the first
 * mouse move, since UpdateInfoPanel calls it directly.
 */
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using minoTec.Controls;

namespace minoTec.Domain
{
    //used to measure angle for 3 points
    internal class ScreenProtractor : ScreenOperator
    {
        /// <summary>
        /// The same object as the base _infoPanel, kept under its protractor type for
        /// SetMousePosition and SetData.
        /// </summary>
        private UCProtractorPanel _protractorPanel;
                

        //当前角度
        private double _currentAngle;
        //已经完成的角度列表
        private List<double> _listAngle;

        /// <summary>
        /// Vertex, end of the first ray, and end of the second ray; SetControlPoint writes their X
        /// and Y in place.
        /// </summary>
        private Point _ptOriginal;
        private Point _ptFirst;
        private Point _ptSecond;

        /// <summary>
        /// Set in order by SetControlPoint and all cleared together once the second ray is fixed.
        /// </summary>
        private bool _isOriginalPointSet;
        private bool _isFirstPointSet;
        private bool _isSecondPointSet;

        //高亮显示的背景色
        private Color _crHighLight = Constants.DefaultCreationLineColor;

        //Panel for angle measurer
        public UCProtractorPanel ProtractorInfoPanel
        {
            set
            {
                _protractorPanel = value;
                _infoPanel = value;
                // Applied at once so a newly assigned panel shows the current zoom size.
                SetPixelSizeForPanel();
            }
        }
                
        /// <summary>
        /// Radius in pixels of the circles drawn at each control point.
        /// </summary>
        private int _controlPointCircleSize = 5;

        //角度测量角半径
        private double _angleRadius = Constants.DefaultAngleRadiusForDrawing;

        //Constructor
        public ScreenProtractor(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings)
        {
            _cursorType = CursorType.CursorIDCross;
            _ptOriginal = new Point();
            _ptFirst = new Point();
            _ptSecond = new Point();

            _listAngle = new List<double>();
        }

        // to know about this tool
        public override void ShowKnowAboutDialogIfNecessary()
        {
            _knowAboutMsgBoxController.ShowMsgBoxIfNecessary("MsgBox_ScreenProtractor");
        }

        #region Mouse envet method
        public override void OnMouseMoved(object sender, MouseEventArgs e)
        {
            // The base places the panel using the raw cursor, before any Shift snapping.
            base.OnMouseMoved(sender, e);
            UpdateDataWithMousePosition(e.X, e.Y);
            UpdateInfoPanel();

            //Draw overlay
            Host.RedrawImage();
        }

        public override void OnMouseClicked(object sender, MouseEventArgs e)
        {
            base.OnMouseClicked(sender, e);
            // Only the left button fixes points; other buttons do nothing beyond the base call.
            if (e.Button == MouseButtons.Left)
            {
                UpdateDataWithMousePosition(e.X, e.Y);

                ProcessControlPoint();
            }
        }

        public override void OnKeyDowned(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter recomputes the angle at the last stored cursor position and then fixes a
                // point there, exactly as a left click would.
                UpdateCurrentAngle();
                ProcessControlPoint();
            }
        }
        #endregion

        #region Interface IScreenOperator
        public override void UpdateDataWithMousePosition(int x, int y)
        {
            // Snapped coordinates still pass the bounds check below, so a snap that lands outside
            // the window keeps the previous position.
            if (IsInNormalization())
            {
                NormalizeMove(ref x, ref y);
            }

            if (x >= 0 && x < Host.WindowWidth
                && y >= 0 && y < Host.WindowHeight)
            {
                _xMouse = x;
                _yMouse = y;
            }

            //update current angle
            if (_isOriginalPointSet)
            {
                UpdateCurrentAngle();
            }
        }

        public override void UpdateInfoPanel()
        {
            _protractorPanel.SetMousePosition(_xMouse, _yMouse);
            _protractorPanel.SetData(_currentAngle);
        }

        public override void DrawOverlay(Graphics g)
        {
            //绘制框体
            if (_isOriginalPointSet)
            {
                // Nothing is drawn before the vertex is set. With only the vertex there is one
                // line and two circles to the cursor; after the first ray there is the sector,
                // both rays and three circles.
                UtilDrawing.SetHighQualityForGraphics(g);
                
                if (_isFirstPointSet)
                {
                    // The sector is filled first so the lines and circles paint over it.
                    DrawAngle(g);

                    //paint lines
                    UtilDrawing.DrawLine(g, _ptOriginal, _ptFirst, _crHighLight, 1f);
                    UtilDrawing.DrawLine(g, _ptOriginal, new Point(_xMouse, _yMouse), _crHighLight, 1f);

                    //paint points for control
                    UtilDrawing.DrawCircle(g, _crHighLight, 1f, _ptOriginal, _controlPointCircleSize);
                    UtilDrawing.DrawCircle(g, _crHighLight, 1f, _ptFirst, _controlPointCircleSize);
                    UtilDrawing.DrawCircle(g, _crHighLight, 1f, new Point(_xMouse, _yMouse), _controlPointCircleSize);
                }
                else
                {
                    UtilDrawing.DrawLine(g, _ptOriginal, new Point(_xMouse, _yMouse), _crHighLight, 1f);

                    //paint points
                    UtilDrawing.DrawCircle(g, _crHighLight, 1f, _ptOriginal, _controlPointCircleSize);
                    UtilDrawing.DrawCircle(g, _crHighLight, 1f, new Point(_xMouse, _yMouse), _controlPointCircleSize);
                }                
            }
        }
        #endregion

        #region AllDataInput overriden method for info extracting
        public override void ProcessAllDataInput()
        {
            //Output to Clipboard
            CopyDataToClipboard();
        }
        #endregion

        #region method for psotProcessing
        private void CopyDataToClipboard()
        {
            // When no angle has been recorded, the clipboard is left untouched.
            if (_listAngle == null || _listAngle.Count <= 0)
            {
                return;
            }

            StringBuilder stbData = new StringBuilder();
            foreach (double angle in _listAngle)
            {
                string strAngle = UnitValueDisplayer.ConstructAngleText(angle);
                stbData.AppendLine(strAngle);
            }

            UtilClipBoard.CopyTextToClipboard(stbData.ToString());
        }
        #endregion

        #region private method

        private void UpdateCurrentAngle()
        {
            if (_isOriginalPointSet && _isFirstPointSet)
            {
                // A negative result gets 360 added, so -90 becomes 270.
                _currentAngle = UtilGraphic.CalcDegreeAngleFor2Lines(_ptOriginal, _ptFirst, new PointF(_xMouse, _yMouse));

                //如果小于0，则转换为正角
                if (_currentAngle < 0)
                {
                    _currentAngle += 360;
                }
            }
            else
            {
                // The angle stays 0 until both the vertex and the first ray exist.
                _currentAngle = 0;
            }

        }

        private void SetControlPoint()
        { 
            // Each call fills the next unset point from the stored cursor, and the third call
            // fills _ptSecond.
            if (!_isOriginalPointSet)
            {
                _ptOriginal.X = _xMouse;
                _ptOriginal.Y = _yMouse;
                _isOriginalPointSet = true;
                return;
            }

            if (!_isFirstPointSet)
            {
                _ptFirst.X = _xMouse;
                _ptFirst.Y = _yMouse;

                _isFirstPointSet = true;
                return;
            }

            _ptSecond.X = _xMouse;
            _ptSecond.Y = _yMouse;

            _isSecondPointSet = true;
        }

        private void ProcessControlPoint()
        {
            SetControlPoint();

            UpdateInfoPanel();

            // The panel has already shown the final angle. Then the angle computed at the last
            // cursor update is recorded, and the flags reset so the next click starts a new
            // vertex.
            if (_isSecondPointSet)
            {
                _listAngle.Add(_currentAngle);

                //single measurement
                _isOriginalPointSet = false;
                _isFirstPointSet = false;
                _isSecondPointSet = false;
            }
        }

        private bool IsInNormalization()
        {
            if (_isOriginalPointSet)
            {
                // Shift snapping applies only once a vertex exists to snap around.
                return UtilKeyboard.IsShiftKeyPressed();
            }

            return false;
        }

        private void NormalizeMove(ref int xMouse, ref int yMouse)
        {
            // Adjusts the cursor coordinates in place relative to the vertex.
            RotationNormalizer.GetInstance().NormalizeRotation(_ptOriginal.X, _ptOriginal.Y, ref xMouse, ref yMouse);
        }

        private void DrawAngle(Graphics g)
        {
            Point ptEnd = new Point(_xMouse, _yMouse);
            double radius = CalcAngleRadius(ptEnd);
            // If either ray is shorter than 5 px the sector is skipped.
            if (radius < 5)
            {
                return;
            }
            //判断起始角度和结束角度
            double angleStart;
            double angleEnd;
            CalcStartAndEndAngle(ptEnd, out angleStart, out angleEnd);
            double sweepAngle = angleEnd - angleStart;
            // Rays that lie on top of each other give a zero sweep, so no sector is drawn.
            if (UtilValue.IsZero(sweepAngle))
            {
                return;
            }

            using (var path = DrawHelper.CreatePiePath(_ptOriginal, radius, angleStart, sweepAngle))
            {
                //Angle area
                using (SolidBrush sb = new SolidBrush(_crHighLight))
                {
                    g.FillPath(sb, path);
                }
            }
        }

        private double CalcAngleRadius(Point ptEnd)
        {
            double distFirst = UtilGraphic.CalcDistForPoints(_ptOriginal, _ptFirst);
            double distEnd = UtilGraphic.CalcDistForPoints(_ptOriginal, ptEnd);
            // Keeps the sector inside both rays. For example, with rays of 80 and 30 and
            // _angleRadius above 30, the radius is 30.
            return Math.Min(Math.Min(distFirst, distEnd), _angleRadius);
        }

        //计算起始角度和结束角度
        private void CalcStartAndEndAngle(Point ptEnd, out double angleStart, out double angleEnd)
        {
            angleStart = UtilGraphic.CalcLineAngleDegree(_ptOriginal, _ptFirst);
            angleEnd = UtilGraphic.CalcLineAngleDegree(_ptOriginal, ptEnd);
            // Either branch makes end at least start when end was smaller, so the sweep is
            // positive. For example, start 30 and end 10 becomes end 370, a sweep of 340; start
            // 200 and end 100 becomes start -160, a sweep of 260.
            if (angleStart <= 180)
            {
                if (angleEnd < angleStart)
                {
                    angleEnd += 360;
                }
            }
            else
            {
                if (angleEnd < angleStart)
                {
                    angleStart -= 360;
                }
            }
        }
        #endregion
    }
}
