/*
 * A modal color chooser that keeps one color in two synchronized models: an RGB value in _crRGB
 * and an HSV value in _crHSV. The user edits it through spin boxes, sliders, a hex text box, a
 * color wheel and a screen color picker. Each edit goes through OnDataChanged or OnHSVDataChanged,
 * which copy the sender's value into one model, recompute the other from it, and call UpdateUI to
 * push both back to every control. _bChangeByCode stays set during that push, so the change events
 * the push raises return early instead of recursing. Callers read and write the result through the
 * Color property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class ChooseColorDialog : Form
    {
        /// <summary>
        /// RGB model; Color reads and writes it, and the hex box and sample panel are filled from
        /// it.
        /// </summary>
        private SimpleColor _crRGB = new SimpleColor();
        /// <summary>
        /// HSV model; it is recomputed from _crRGB after every RGB edit, and _crRGB is recomputed
        /// from it after every HSV edit.
        /// </summary>
        private HSVColor _crHSV;

        // indicate the UI is changed by me
        private bool _bChangeByCode = false;

        /// <summary>
        /// Created in InitMembers and released in Dispose; it raises events for preview moves, a
        /// final pick and a cancel request.
        /// </summary>
        private ScreenColorPicker _colorPicker;
        /// <summary>
        /// Color saved when screen picking starts, so that CancelColorPicking can restore it.
        /// </summary>
        private Color _crOrginal;

        #region public propierties

        /// <summary>
        /// Reads and writes only the RGB model; setting it does not recompute _crHSV or refresh the
        /// controls, which SetCurrentColor does afterwards.
        /// </summary>
        public Color Color
        {
            get 
            { 
                return UtilGeneralConversion.SimpleColorToColor( _crRGB ); 
            }
            set 
            { 
                _crRGB = UtilGeneralConversion.ColorToSimpleColor( value );
                // Alpha is forced to 255, so a half-transparent input comes back fully opaque.
                _crRGB.Alpha = 255;
            }
        }

        #endregion

        ///////////////////////////////////////////////////////////////////
        #region construction

        public ChooseColorDialog()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures sliders the designer
            // creates with a null ContentPainter.
            InitMembers();
        }

        void InitMembers()
        {
            // init slider's ContentPainter
            _sliderRed.ContentPainter = new RedBarDrawer();
            _sliderGreen.ContentPainter = new GreenBarDrawer();
            _sliderBlue.ContentPainter = new BlueBarDrawer();

            _sliderHue.ContentPainter = new HueBarDrawer();
            _sliderSaturation.ContentPainter = new SaturationBarDrawer();
            _sliderValue.ContentPainter = new ValueBarDrawer();

            // The picker's three events drive live preview, commit and restore of the dialog's
            // color.
            _colorPicker = new ScreenColorPicker( this );
            _colorPicker.PickerMoved += new EventHandler( _colorPicker_PickerMoved );
            _colorPicker.ColorPicked += new EventHandler( _colorPicker_ColorPicked );
            _colorPicker.AskedForCancel += new EventHandler( _colorPicker_AskedForCancel );
        }

        #endregion


        #region private method

        /// <summary>
        /// Copies both models into every control, then refreshes the wheel and the slider painters.
        /// Setting these values can raise the controls' change events; OnDataChanged,
        /// OnHSVDataChanged and SetCurrentColor set _bChangeByCode before calling this, so those
        /// handlers return early.
        /// </summary>
        void UpdateUI( bool bUpdateColorWheel )
        {
            // RGB part
            _spinRed.Value = _crRGB.R;
            _spinGreen.Value = _crRGB.G;
            _spinBlue.Value = _crRGB.B;

            _sliderRed.Value = _crRGB.R;
            _sliderGreen.Value = _crRGB.G;
            _sliderBlue.Value = _crRGB.B;

            _txtHex.Text = UtilGeneralConversion.ColorToHexString(_crRGB);
          
            _pnlSample.BackColor = UtilGeneralConversion.SimpleColorToColor( _crRGB );

            // HSV part
            _spinHue.Value = _crHSV.Hue;
            _spinSaturation.Value = _crHSV.Saturation;
            _spinValue.Value = _crHSV.Value;

            _sliderHue.Value = _crHSV.Hue;
            _sliderSaturation.Value = _crHSV.Saturation;
            _sliderValue.Value = _crHSV.Value;

            // color wheel
            if ( bUpdateColorWheel )
            {
                _ucColorWheel.SetCurrentColor( _crHSV );
                _ucColorWheel.Invalidate();
            }

            // slider's color
            SaturationBarDrawer d1 = _sliderSaturation.ContentPainter 
                                             as SaturationBarDrawer;
            if ( d1 != null )
            {
                d1.Hue = _crHSV.Hue;
                d1.Value = _crHSV.Value;
            }
            _sliderSaturation.Invalidate();

            ValueBarDrawer d2 = _sliderValue.ContentPainter as ValueBarDrawer;
            if ( d2 != null )
            {
                d2.Hue = _crHSV.Hue;
                d2.Saturation = _crHSV.Saturation;
            }

            _sliderValue.Invalidate();
        }

        /// <summary>
        /// Matches the sender by reference and updates only the channel it controls. The byte casts
        /// fit because the designer limits these spins and sliders to 0..255.
        /// </summary>
        void CollectRGBDataFromUI( Object objDataChanged )
        {
            if ( objDataChanged == _spinRed )
            {
                _crRGB.R = (byte)_spinRed.Value;
            }
            else if ( objDataChanged == _spinGreen )
            {
                _crRGB.G = (byte)_spinGreen.Value;
            }
            else if ( objDataChanged == _spinBlue )
            {
                _crRGB.B = (byte)_spinBlue.Value;
            }
            else if ( objDataChanged == _sliderRed )
            {
                _crRGB.R = (byte)_sliderRed.Value;
            }
            else if ( objDataChanged == _sliderGreen )
            {
                _crRGB.G = (byte)_sliderGreen.Value;
            }
            else if ( objDataChanged == _sliderBlue )
            {
                _crRGB.B = (byte)_sliderBlue.Value;
            }
            else if ( objDataChanged == _txtHex )
            {
                // The parsed number is clamped to the 24-bit RGB range, so a parsed value of
                // 0x1000000 is stored as 0xFFFFFF and a negative one as 0.
                int nColor = UtilConverter.HexStringToInt32( _txtHex.Text );
                if ( nColor < 0 )
                {
                    nColor = 0;
                }
                else if ( nColor > 0xffffff )
                {
                    nColor = 0xffffff;
                }

                _crRGB.SetRGBColor( nColor );
            }
        }

        /// <summary>
        /// Same dispatch for the HSV controls; the wheel is the only source that replaces all three
        /// HSV components at once, through the ref call.
        /// </summary>
        void CollectHSVDataFromUI( Object objDataChanged )
        {
            if ( objDataChanged == _spinHue )
            {
                _crHSV.Hue = (byte)_spinHue.Value;
            }
            else if ( objDataChanged == _spinSaturation )
            {
                _crHSV.Saturation = (byte)_spinSaturation.Value;
            }
            else if ( objDataChanged == _spinValue )
            {
                _crHSV.Value = (byte)_spinValue.Value;
            }
            else if ( objDataChanged == _sliderHue )
            {
                _crHSV.Hue = (byte)_sliderHue.Value;
            }
            else if ( objDataChanged == _sliderSaturation )
            {
                _crHSV.Saturation = (byte)_sliderSaturation.Value;
            }
            else if ( objDataChanged == _sliderValue )
            {
                _crHSV.Value = (byte)_sliderValue.Value;
            }
            if ( objDataChanged == _ucColorWheel )
            {
                _ucColorWheel.GetCurrentColor( ref _crHSV );
            }
        }

        bool ValidateColorHex( String strText )
        {
            // Surrounding spaces are ignored, and empty or all-blank text passes; any other text
            // must satisfy IsValidHexNumber.
            strText = strText.Trim();

            if ( strText.Length <= 0 )
            {
                return true;
            }

            if ( UtilValidation.IsValidHexNumber( strText ) == false )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies a color from outside the normal control flow, for example from the screen
        /// picker. The previous flag value is restored in finally rather than cleared, so a call
        /// made while another update is running keeps its guard on.
        /// </summary>
        void SetCurrentColor( Color cr )
        {
            bool bChangeByMyself = _bChangeByCode;

            try
            {
                _bChangeByCode = true;

                Color = cr;
                
                // Needed here because the Color setter fills only the RGB model.
                _crHSV = ColorConverter.FromSimpleColor2HSV( _crRGB );

                UpdateUI( true );
            }
            finally
            {
                _bChangeByCode = bChangeByMyself;
            }
        }

        /// <summary>
        /// Stops picking, unchecks the toggle and puts back the color saved when picking began.
        /// </summary>
        void CancelColorPicking()
        {
            _colorPicker.StopColorPick();

            cBoxColorPicker.Checked = false;

            SetCurrentColor( _crOrginal );
        }

        #endregion

        /// <summary>
        /// Shows the initial model and centers the OK and Cancel buttons in their panel.
        /// </summary>
        private void ChooseColorDialog_Load( object sender, EventArgs e )
        {
            try
            {
                UpdateUI( true );
                UtilUI.HCenterControls( _pnlButtons, _btnOK, _btnCancel );
            }
            catch ( Exception exc )
            {
                LogHelper.ShowError( exc );
            }
        }

        // event handling when user input data or the data was changed by code

        // the RBG data is changed
        private void OnDataChanged( object sender, EventArgs e )
        {
            // Re-entry from UpdateUI's own control updates ends here.
            if ( _bChangeByCode == true )
            {
                return;
            }

            _bChangeByCode = true;

            try
            {
                // For example, dragging the red slider to 200 sets _crRGB.R to 200 and recomputes
                // HSV; UpdateUI then writes 200 into the red spin, whose event returns at the
                // guard.
                CollectRGBDataFromUI( sender );

                _crHSV = ColorConverter.FromSimpleColor2HSV( _crRGB );

                UpdateUI( true );
            }
            catch ( Exception exc )
            {
                LogHelper.ShowError( exc );
            }

            // The catch swallows errors, so the flag is always cleared here and later edits are
            // not ignored.
            _bChangeByCode = false;
        }

        // the HSV data is changed
        private void OnHSVDataChanged( object sender, EventArgs e )
        {
            if ( _bChangeByCode == true )
            {
                return;
            }

            _bChangeByCode = true;

            try
            {
                CollectHSVDataFromUI( sender );

                _crRGB = ColorConverter.FromHSV2SimpleColor( _crHSV );

                // The reference comparison tells a wheel edit apart from a spin or slider edit.
                bool bUpdateColorWheel = sender != _ucColorWheel;
                UpdateUI( bUpdateColorWheel );
            }
            catch ( Exception exc )
            {
                LogHelper.ShowError( exc );
            }

            _bChangeByCode = false;
        }

        private void _txtHex_Validating( object sender, CancelEventArgs e )
        {
            if ( _bChangeByCode == true )
            {
                return;
            }
            
            _bChangeByCode = true;

            try
            {
                // Cancelling keeps focus in the box and stops Validated, so OnDataChanged never
                // parses text that failed this check.
                if ( ValidateColorHex( _txtHex.Text ) == false )
                {
                    e.Cancel = true;

                    UtilMsgBox.ShowErrorMsg(Properties.Resources.ChooseColorDialog_ErrInvalidNum);
                    _txtHex.SelectAll();
                    _txtHex.Focus();
                }
            }
            catch ( Exception exc )
            {
                LogHelper.ShowError( exc );
            }

            _bChangeByCode = false;
        }

        private void _txtHex_KeyPress( object sender, KeyPressEventArgs e )
        {
            try
            {
                // Enter moves focus to OK, and leaving the box runs its validation and then the
                // update.
                if ( e.KeyChar == '\r' )
                {
                    _btnOK.Focus();
                }
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }

        #region color picker

        private void cBoxColorPicker_CheckedChanged( object sender, EventArgs e )
        {
            try
            {
                // The current color is saved before picking, so the session can be undone.
                if ( cBoxColorPicker.Checked )
                {
                    _crOrginal = Color;
                    _colorPicker.StartColorPick();
                }
                else
                {
                    _colorPicker.StopColorPick();
                }
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }

        private void _colorPicker_AskedForCancel( object sender, EventArgs e )
        {
            try
            {
                CancelColorPicking();
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }

        private void _colorPicker_ColorPicked( object sender, EventArgs e )
        {
            try
            {
                // The pick is applied first; picking then stops and the toggle is unchecked.
                SetCurrentColor( _colorPicker.CurrentColor );

                _colorPicker.StopColorPick();
                cBoxColorPicker.Checked = false;
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }

        private void _colorPicker_PickerMoved( object sender, EventArgs e )
        {
            try
            {
                // Each pointer move previews the color under it in all controls.
                SetCurrentColor( _colorPicker.CurrentColor );
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }

        private void ChooseColorDialog_FormClosing( object sender, FormClosingEventArgs e )
        {
            try
            {
                // Closing during a pick restores the original color and keeps the dialog open; a
                // second close request then proceeds.
                if ( _colorPicker.IsWorking == true )
                {
                    CancelColorPicking();
                    e.Cancel = true;
                }
            }
            catch ( Exception exc )
            {
                LogHelper.LogError( exc );
            }
        }


        #endregion
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
                // The picker is created in code rather than added to components, so it is released
                // here.
                if ( _colorPicker != null )
                {
                    _colorPicker.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
