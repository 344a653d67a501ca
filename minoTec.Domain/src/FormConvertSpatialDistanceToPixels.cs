/*
 * Converts a length in a real-world unit into pixels, using the image's length scale of a pixel
 * distance measured over a known unit distance. UpdateScaleInfo derives pixels per unit once,
 * during construction, and shows it in a label. Each valid edit of the length box computes pixels
 * as length × pixels-per-unit. Setting PixelValue divides back and rewrites both texts.
 * _changedByCode keeps code-written text from being treated as input, and OK accepts only pixel
 * values strictly above the minimum.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// 精度换算操作图像尺寸时使用的窗体, 需要通过规定图像物理尺寸与像素数量的比例得到新的大小
    /// </summary>
    internal partial class FormConvertSpatialDistanceToPixels : Form
    {
        /// <summary>
        /// Fields are assigned before InitMembers because UpdateScaleInfo reads _scaleInfo and
        /// _unitSettings.
        /// </summary>
        public FormConvertSpatialDistanceToPixels(ImageLengthScaleInfo scaleInfo, LengthUnitSettings unitSettings
            , double minPixelsInput, bool roundPixelToInteger = false)
        {
            InitializeComponent();

            _scaleInfo = scaleInfo;
            _unitSettings = unitSettings;

            _minPixelsInput = minPixelsInput;

            _roundPixelToInteger = roundPixelToInteger;

            InitMembers();
        }

        #region public interface
        public double PixelValue
        {
            get
            {
                return _pixelValue;
            }
            set
            {
                _pixelValue = value;

                // For example, at 50 px per unit, setting 125 px gives 2.5 units in the box and
                // 125 in the label.
                _spatialValue = _pixelValue / _pixelsPerUnit;

                UpdateSpatialValueText();
                UpdatePixelValueText();
            }
        }
        #endregion public interface

        #region private method
        private void InitMembers()
        {
            // This placeholder is replaced by UpdateScaleInfo immediately afterwards.
            _pixelsPerUnit = 1.0;
            _pixelValue = 1.0;
            _spatialValue = 1.0;

            UpdateScaleInfo();            

            // Cleared last, so text changes made during construction are ignored.
            _changedByCode = false;
        }

        private void UpdateScaleInfo()
        {
            // For example, 300 px over 2 units gives 150 px per unit. This is computed only here,
            // so later changes to _scaleInfo are not picked up.
            _pixelsPerUnit = _scaleInfo.DistanceInPixels / _scaleInfo.DistanceInUnits;
            _unitName = _unitSettings.GetUnitNameByID(_scaleInfo.UnitID);

            string scaleInfoValue = UnitValueDisplayer.ConvertDistantceToString(_pixelsPerUnit);
            _lblSpatialInfo.Text = string.Format(Resources.FormConvertSpatialDistanceToPixels_CurrentSpatialInfo, _unitName, scaleInfoValue);
        }

        private void UpdateSpatialValueText()
        {
            // The previous flag is saved and restored rather than cleared, so nested code-driven
            // updates stay suppressed. The finally block restores it even on an exception.
            bool changedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _txtSpatialLength.Text = UnitValueDisplayer.ConvertDistantceToString(_spatialValue);
            }
            finally
            {
                _changedByCode = changedByCode;
            }
        }

        private void UpdatePixelValueText()
        {
            string strPixelValue;
            if (_roundPixelToInteger)
            {
                // Adding 0.5 before truncating rounds non-negative values half up, so 449.5
                // becomes 450.
                strPixelValue = ((int)(_pixelValue + 0.5)).ToString();
            }
            else
            {
                strPixelValue = UnitValueDisplayer.ConvertDistantceToString(_pixelValue);
            }

            _lblUnitConversion.Text = string.Format(Resources.FormConvertSpatialDistanceToPixels_SpatialConversionInfo, _unitName, strPixelValue);
        }
        #endregion private method

        #region event handler
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A value equal to the minimum is rejected too. Non-positive lengths have already
                // become 0 px, so they fail whenever the minimum is not negative.
                if (_pixelValue <= _minPixelsInput)
                {
                    UtilMsgBox.ShowErrorMsg(string.Format(Resources.FormConvertSpatialDistanceToPixels_ErrTooSmall
                        , _minPixelsInput));
                    _txtSpatialLength.SelectAll();
                    _txtSpatialLength.Focus();

                    return;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormConvertSpatialDistanceToPixels_Load(object sender, EventArgs e)
        {
            try
            {
                //确保在这种情况下OK按钮和Cancel按钮水平方向居中
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _txtSpatialLength_TextChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {           
                double spatialLength;
                // Unparsable text keeps the previous length and pixel values, so OK checks the
                // last valid entry.
                if(double.TryParse(_txtSpatialLength.Text, out spatialLength))
                {
                    _spatialValue = spatialLength;

                    if(_spatialValue <= 0)
                    {
                        // Zero or negative lengths map to 0 px instead of a negative pixel count.
                        _pixelValue = 0.0;
                    }
                    else
                    {
                        // For example, 3 units at 150 px per unit gives 450 px.
                        _pixelValue = _spatialValue * _pixelsPerUnit;
                    }

                    UpdatePixelValueText();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion event handler

        #region data member
        /// <summary>
        /// 1: 实际单位数量
        /// </summary>
        private double _pixelsPerUnit;

        /// <summary>
        /// 实际长度单位名称
        /// </summary>
        private string _unitName;

        /// <summary>
        /// Kept in step as pixels = spatial value × _pixelsPerUnit, except that non-positive
        /// lengths give 0 px.
        /// </summary>
        private double _pixelValue;
        private double _spatialValue;

        private ImageLengthScaleInfo _scaleInfo;
        private LengthUnitSettings _unitSettings;

        
        /// <summary>
        /// Starts true so that text changes before InitMembers finishes are ignored.
        /// </summary>
        private bool _changedByCode = true;

        /// <summary>
        /// 有效的输入精度, 默认是1.0像素, 但如果是调整图像精度的情况下需要设定为比较小的值
        /// </summary>
        private Double _minPixelsInput = 1.0;

        /// <summary>
        /// 在针对精度的情况下对操作作出特殊限制若需要规定,使数值结果变成整数
        /// </summary>
        private Boolean _roundPixelToInteger;

        #endregion data member
    }
}
