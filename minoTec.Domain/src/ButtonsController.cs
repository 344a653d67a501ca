/*
 * Tracks which ribbon menu button on a rounded panel is under the mouse, and draws the buttons
 * with that one highlighted. Button positions are relative to the panel, so hit testing and
 * drawing both add the panel's left and top offsets. SetPanel must be called before any hit test
 * or draw. SelectedButtonChanged fires only when the hovered button actually changes, including
 * changes to or from no button.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class ButtonsController
    {
        /// <summary>
        /// A public delegate field, not an event, so outside code can also assign or invoke it
        /// directly.
        /// </summary>
        public EventHandler SelectedButtonChanged;

        private RoundConerPanel _panel;

        private List<RibbonMenuButton> _vButtons;

        private RibbonMenuButton _btnCurrent;

        public ButtonsController()
        {
            _btnCurrent = null;
            _vButtons = new List<RibbonMenuButton>();
        }

        public void SetPanel(RoundConerPanel panel)
        {
            _panel = panel;
        }

        /// <summary>
        /// Appends to the existing list. Repeated calls add more buttons, and duplicates are kept.
        /// </summary>
        public void SetButtons(params RibbonMenuButton[] buttons)
        {
            if (buttons != null)
            {
                foreach (RibbonMenuButton button in buttons)
                {
                    _vButtons.Add(button);
                }
            }
        }

        public RibbonMenuButton ButtonContainsMouse(int xMouse, int yMouse)
        {
            int leftPanel = _panel.Left;
            int topPanel = _panel.Top;

            // The first button in list order whose rectangle contains the point wins; null means
            // none does. For example, a panel at (10, 20) and a button at (5, 5)-(25, 27) cover
            // points (15, 25)-(35, 47).
            foreach (RibbonMenuButton iButton in _vButtons)
            {
                // 将按钮相对于画刷的坐标变换到相对于图像的坐标
                int leftButton = leftPanel + iButton.Left;
                int topButton = topPanel + iButton.Top;
                int rightButton = leftPanel + iButton.Right;
                int bottomButton = topPanel + iButton.Bottom;

                if (UtilGraphic.IsPointInRect(xMouse, yMouse, leftButton, topButton, rightButton, bottomButton))
                {
                    return iButton;
                }
            }

            return null;
        }

        public void DrawButtons(Graphics g)
        {
            int leftPanel = _panel.Left;
            int topPanel = _panel.Top;

            _panel.DrawOn(g, leftPanel, topPanel);
            foreach (RibbonMenuButton iButton in _vButtons)
            {
                // Only the hovered button gets the On face, and every other button is reset to
                // Normal on each draw.
                if (iButton == _btnCurrent)
                {
                    iButton.SetFaceColor(ButtonStatus.On);
                }
                else
                {
                    iButton.SetFaceColor(ButtonStatus.Normal);
                }

                iButton.DrawOn(g, iButton.Left + leftPanel, iButton.Top + topPanel);
            }
        }

        public void SetMousePosition(int x, int y)
        {
            RibbonMenuButton btnPrevious = _btnCurrent;

            _btnCurrent = ButtonContainsMouse(x, y);

            // 通知选中按钮发生了变化
            if (_btnCurrent != btnPrevious)
            {
                FireEvent_SelectedButtonChanged();
            }
        }

        private void FireEvent_SelectedButtonChanged()
        {
            if (SelectedButtonChanged != null)
            {
                SelectedButtonChanged(this, new EventArgs());
            }
        }
    }
}
