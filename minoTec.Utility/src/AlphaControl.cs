/*
 * Edits an alpha value from 0 to 255 through a numeric box and a slider that are kept in step, and
 * paints the slider's track itself as a checkerboard under a horizontal gradient of the chosen
 * Color. An edit in either widget goes through OnAlphaDataChanged, which reads the value from the
 * widget that raised it, writes it back to both widgets and then raises DataChanged. The
 * _changedByCode flag makes the handler ignore the events that the control's own writes to the
 * widgets can raise. Pressing Enter in the box raises AskForClose with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class AlphaControl : UserControl, IContentPainter
    {
        #region Constructor
        public AlphaControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it replaces the designer's slider range of
            // 0..100 with 0..255 and makes this control the painter of the slider's content.
            InitMembers();
        }

        private void InitMembers()
        {
            sliderAlpha.MinValue = 0;
            sliderAlpha.MaxValue = 255;
            sliderAlpha.ContentPainter = this;
            
            // Raised so the initial values are not handled as user edits; the finally block clears
            // it even if a setter throws.
            _changedByCode = true;
            try
            {
                sliderAlpha.Value = _alphaValue;
                spinAlpha.Value = _alphaValue;
            }
            finally
            {
                _changedByCode = false;
            }
        }
        #endregion

        #region Fields
        int _alphaValue = 255;
        Color _cr = Color.Black;
        /// <summary>
        /// True while this control writes to its own widgets; OnAlphaDataChanged returns at once
        /// while it is set.
        /// </summary>
        bool _changedByCode;
        Padding _padding;
        #endregion

        #region Create proper event
        private void OnAlphaDataChanged(object sender, EventArgs e)
        {
            // Events before the handle exists, such as those raised during construction, are
            // ignored, and so are the echoes caused by UpdateUI writing back to the widgets.
            if (!IsHandleCreated || _changedByCode)
                return;
            
            _changedByCode = true;
            try
            {
                // The order matters: the new value is taken from the widget that changed, the
                // other widget is brought in line, and listeners are told only after both agree.
                CollectDataFromUI(sender);
                UpdateUI();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            // Reached even after an error, because the catch above handles every exception.
            _changedByCode = false;
        }
        private void spinAlpha_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '\r' is the Enter key, so Enter in the box requests an OK close.
                if (e.KeyChar == '\r')
                {
                    FireEvent_AskForClose(DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion

        #region Public methods and properties
        public int Value
        {
            get
            {
                // Reading the box's Value makes it take text typed but not yet taken, raising
                // DataChanged first: under Mono the drop-down closes on Enter before the box does.
                _ = spinAlpha.Value;
                return _alphaValue;
            }
            set
            {
                // Clamped before it reaches the widgets, whose ranges are 0..255.
                _alphaValue = UtilValueRange.ClampToByte(value);

                // Assigning Value from code does not raise DataChanged, because the flag
                // suppresses the widgets' change handler.
                _changedByCode = true;
                try
                {
                    spinAlpha.Value = _alphaValue;
                    sliderAlpha.Value = _alphaValue;
                }
                finally
                {
                    _changedByCode = false;
                }
            }
        }
        /// <summary>
        /// Used only by DrawContent to tint the gradient; setting it does not repaint the slider.
        /// </summary>
        public Color Color
        {
            get { return _cr; }
            set
            {
                _cr = value;
            }
        }
        public bool CaptionVisible
        {
            get { return lblAlpha.Visible; }
            set { lblAlpha.Visible = value; }
        }
        #endregion

        #region Build-in event
        public event EventHandler DataChanged;
        #endregion

        #region Close request event
        public event AskToCloseEventHandler AskForClose;
        #endregion

        #region Update UI
        private void UpdateUI()
        {
            sliderAlpha.Value = _alphaValue;
            spinAlpha.Value = _alphaValue;
        }
        #endregion

        #region Collect data from UI
        void CollectDataFromUI(object objDataChanged)
        {
            // The sender picks the source. The box holds a decimal that is cast to int, and any
            // other sender is read from the slider.
            if (objDataChanged == spinAlpha)
            {
                _alphaValue = (int)spinAlpha.Value;
            }
            else
            {
                _alphaValue = sliderAlpha.Value;
            }
        }
        #endregion

        #region Event wrapper
        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, new EventArgs());
        }
        private void FireEvent_AskForClose(DialogResult result)
        {
            if (AskForClose != null)
                AskForClose(this, new AskToCloseEventArgs(result));
        }
        #endregion

        #region Implement IContentPainter Interface
        /// <summary>
        /// Called by the slider through IContentPainter. The gradient runs from alpha 0 to alpha
        /// 255 of _cr, so the checkerboard shows through on the left and the colour is solid on the
        /// right.
        /// </summary>
        public void DrawContent(Graphics g, Rectangle r)
        {
            //1. Draw checkerboard
            //
            UtilDrawTiling.FillRectWithPlaid(g, r);

            //2. Draw filling gradient
            //
            Color crStart = Color.FromArgb(0, _cr);
            Color crEnd = Color.FromArgb(255, _cr);
            UtilDrawing.FillRectangleWithLinearGradientBrush(g, r, crStart, crEnd, LinearGradientMode.Horizontal);
        }
        /// <summary>
        /// Only stored here; DrawContent does not use it.
        /// </summary>
        public Padding ContentPadding
        {
            get { return _padding; }
            set { _padding = value; }
        }
        #endregion

        #region Component Designer generated code
        private IContainer components = null;
        private NumericUpDown spinAlpha;
        private CustomSlider sliderAlpha;
        private Label lblAlpha;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlphaControl));
            this.spinAlpha = new NumericUpDown();
            this.lblAlpha = new Label();
            this.sliderAlpha = new CustomSlider();
            ((ISupportInitialize)(this.spinAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // spinAlpha
            // 
            resources.ApplyResources(this.spinAlpha, "spinAlpha");
            this.spinAlpha.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.spinAlpha.Name = "spinAlpha";
            this.spinAlpha.ValueChanged += new EventHandler(this.OnAlphaDataChanged);
            this.spinAlpha.KeyPress += new KeyPressEventHandler(this.spinAlpha_KeyPress);
            // 
            // lblAlpha
            // 
            resources.ApplyResources(this.lblAlpha, "lblAlpha");
            this.lblAlpha.Name = "lblAlpha";
            // 
            // sliderAlpha
            // 
            this.sliderAlpha.AdjustPointerPosition = 0;
            this.sliderAlpha.ContentPainter = null;
            this.sliderAlpha.Cursor = Cursors.Arrow;
            resources.ApplyResources(this.sliderAlpha, "sliderAlpha");
            this.sliderAlpha.MaxValue = 100;
            this.sliderAlpha.MinValue = 0;
            this.sliderAlpha.Name = "sliderAlpha";
            this.sliderAlpha.SlideBarPadding = new Padding(6, 2, 6, 13);
            this.sliderAlpha.TabStop = false;
            this.sliderAlpha.Value = 0;
            this.sliderAlpha.DataChanged += new EventHandler(this.OnAlphaDataChanged);
            // 
            // AlphaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblAlpha);
            this.Controls.Add(this.sliderAlpha);
            this.Controls.Add(this.spinAlpha);
            this.Name = "AlphaControl";
            ((ISupportInitialize)(this.spinAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
