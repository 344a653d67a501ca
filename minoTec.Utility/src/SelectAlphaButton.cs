/*
 * A ribbon menu button whose drop-down hosts an AlphaControl for choosing an alpha value. The
 * control sits in a ContextMenuStrip through a ToolStripControlHost, and the menu is sized to that
 * item plus padding. While the menu is open, each DataChanged from the control updates
 * TransientAlphaValue and raises TransientDataChanged. On close, the control's value becomes
 * AlphaValue, and DataChanged or DataUnchanged is raised depending on whether it differs from the
 * previous committed value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility {
    public class SelectAlphaButton : RibbonMenuButton {
        AlphaControl _alphaControl;
        ContextMenuStrip _menu;
        ToolStripControlHost _itemChooseAlpha;
        /// <summary>
        /// _alphaValue holds the committed value and _alphaTransientValue the latest value the
        /// control reported; both start at 255.
        /// </summary>
        int _alphaValue = 255;
        int _alphaTransientValue = 255;
        public int AlphaValue {
            get { return _alphaValue; }
            // Setting AlphaValue also pushes the value into the control and resets the transient
            // value, so that all three agree.
            set {
                _alphaValue = value;
                _alphaControl.Value = _alphaValue;
                _alphaTransientValue = value;
            }
        }
        public int TransientAlphaValue {
            get { return _alphaTransientValue; }
        }
        public Color AlphaColor {
            set { _alphaControl.Color = value; }
        }
        #region 事件
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;
        #endregion
        public SelectAlphaButton()
            : base() {
            _alphaControl = new AlphaControl();
            _alphaControl.Value = _alphaValue;

            _menu = new ContextMenuStrip();
            // AutoSize is off so that the explicit Width and Height set in UpdateMenuSize hold.
            _menu.AutoSize = false;
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;
            _menu.Padding = new Padding(Constants.DefaultPadding);
            SetMenuItems();
            this.DropDownControl = _menu;

            _alphaControl.DataChanged += new EventHandler(OnDataChanged);
            _alphaControl.AskForClose += new AskToCloseEventHandler(OnAlphaControl_AskForClose);
        }
        private void SetMenuItems() {
            _menu.Items.Clear();

            // 透明度
            _itemChooseAlpha = new ToolStripControlHost(_alphaControl);
            // The negative left margin shifts the hosted control 7 pixels left inside the menu.
            _itemChooseAlpha.Margin = new Padding(-7, 0, 2, 0);
            _menu.Items.Add(_itemChooseAlpha);

            // 背景
            _itemChooseAlpha.BackColor = _alphaControl.BackColor;
            // The menu and the host take the control's background, so no band of another color
            // shows around it.
            _menu.BackColor = _alphaControl.BackColor;
            UpdateMenuSize();
        }
        private void UpdateMenuSize() {
            // For example, a 200x40 host with Constants.DefaultPadding of 4 on each side gives a
            // 208x48 menu.
            _menu.Width = _itemChooseAlpha.Width + _menu.Padding.Left + _menu.Padding.Right;
            _menu.Height = _itemChooseAlpha.Height + _menu.Padding.Top + _menu.Padding.Bottom;
        }


        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e) {
            try {
                // Each opening reloads the committed value, so the control starts from AlphaValue.
                _alphaControl.Value = _alphaValue;
            } catch ( Exception ex ) {
                LogHelper.ShowError(ex);
            }
        }
        protected override void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e) {
            try {
                base.OnDropDownControlClosed(sender, e);
                // changed is computed before _alphaValue is overwritten: committed 255 with a
                // control value of 128 raises DataChanged, and AlphaValue then reads 128. The
                // transient value is left as the control last reported it.
                bool changed = _alphaValue != _alphaControl.Value;
                _alphaValue = _alphaControl.Value;
                if ( changed ) {
                    FireEvent_DataChanged();
                } else {
                    FireEvent_DataUnchanged();
                }
            } catch ( Exception ex ) {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e) {
            try {
                // Changes reported before the button has a window handle leave the transient value
                // and the event untouched.
                if ( IsHandleCreated ) {
                    _alphaTransientValue = _alphaControl.Value;
                    FireEvent_TransientDataChanged();
                }
            } catch ( Exception ex ) {
                LogHelper.ShowError(ex);
            }
        }

        private void OnAlphaControl_AskForClose(object sender, AskToCloseEventArgs e) {
            try {
                // The control's close request hides the drop-down menu. In this class, errors are
                // shown through LogHelper.ShowError rather than only logged.
                UtilUI.CloseDropDown(_menu);
            } catch ( Exception ex ) {
                LogHelper.ShowError(ex);
            }
        }

        private void FireEvent_TransientDataChanged() {
            if ( this.TransientDataChanged != null ) {
                this.TransientDataChanged(this, new EventArgs());
            }
        }
        private void FireEvent_DataChanged() {
            if ( this.DataChanged != null ) {
                this.DataChanged(this, new EventArgs());
            }
        }
        private void FireEvent_DataUnchanged() {
            if ( this.DataUnchanged != null ) {
                this.DataUnchanged(this, new EventArgs());
            }
        }
    }
}
