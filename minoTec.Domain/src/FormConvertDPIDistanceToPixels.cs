/*
 * Converts a length typed in the unit named by _unitId into pixels at the image's DPI. Each valid
 * edit of the length box computes pixels as length × DPI and refreshes the conversion label.
 * Setting PixelValue runs the other way: it divides by DPI and rewrites both texts. _changedByCode
 * stops text written by the code from being parsed as user input. OK accepts only pixel values
 * strictly above the given minimum, and the caller then reads PixelValue.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Domain.Properties;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 通过相对精度(DPI)来换算两点之间距离而使用的Form, 方便输入尽量精确的像素距离
    /// </summary>
    internal partial class FormConvertDPIDistanceToPixels : Form
    {
        /// <summary>
        /// Fields are assigned before InitMembers because UpdateScaleInfo reads _unitSettings and,
        /// through the DPI label, _currentImageDPI.
        /// </summary>
        public FormConvertDPIDistanceToPixels(ImageLengthScaleInfo scaleInfo, LengthUnitSettings unitSettings
            , double minPixelsInput, double currentImageDPI, bool roundPixelToInteger = false)
        {
            InitializeComponent();

            _scaleInfo = scaleInfo;
            _unitSettings = unitSettings;

            _minPixelsInput = minPixelsInput;
            _currentImageDPI = currentImageDPI;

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

                // For example, at 300 DPI, setting 150 px gives a length of 0.5, which goes into
                // the box, while the label shows 150.
                _physicalLengthValue = _pixelValue / _currentImageDPI;

                UpdatePhysicalValueText();
                UpdatePixelValueText();
            }
        }
        #endregion public interface

        #region private method
        private void InitMembers()
        {
            // These starting values are not derived from _currentImageDPI. Neither text is written
            // until PixelValue is set.
            _pixelValue = 96.0;
            _physicalLengthValue = 1.0;

            UpdateScaleInfo();

            // Cleared last, so text changes made during construction are ignored and user typing
            // is handled from here on.
            _changedByCode = false;
        }

        private void UpdateScaleInfo()
        {
            // _unitId is never changed in this form, so this always looks up the inch unit's name.
            _unitName = _unitSettings.GetUnitNameByID(_unitId);

            UpdateCurrentImageDPIText();
        }

        private void UpdatePhysicalValueText()
        {
            // The previous flag is saved and restored rather than cleared, so a nested code-driven
            // update keeps it set. The finally block restores it even if formatting throws.
            bool changedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _txtSpatialLength.Text = UnitValueDisplayer.ConvertDistantceToString(_physicalLengthValue);
            }
            finally
            {
                _changedByCode = changedByCode;
            }
        }

        #region 当前所创建图像的精度相关操作
        private void UpdateCurrentImageDPIText()
        {
            // Rounds half up for display, so 299.6 shows as 300 and 72.4 as 72.
            _lblCurrentImageDPI.Text = string.Format(Resources.FormConvertDPIDistanceToPixels_CurrentDPIText, (int)(_currentImageDPI + 0.5)); ;
        }
        #endregion 当前所创建图像的精度相关操作

        private void UpdatePixelValueText()
        {
            string strPixelValue;
            if (_roundPixelToInteger)
            {
                // Adding 0.5 before truncating rounds non-negative values half up, so 149.5
                // becomes 150.
                strPixelValue = ((int)(_pixelValue + 0.5)).ToString();
            }
            else
            {
                strPixelValue = UnitValueDisplayer.ConvertDistantceToString(_pixelValue);
            }

            _lblUnitConversion.Text = string.Format(Resources.FormConvertDPIDistanceToPixels_SpatialConversionInfo, _unitName, strPixelValue);
        }
        #endregion private method

        #region event handler
        private void FormConvertDPIDistanceToPixels_Load(object sender, EventArgs e)
        {
            try
            {
                //确保在这种情况下OK按钮和Cancel按钮水平方向居中
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);

                // This repeats the write already made at construction through UpdateScaleInfo.
                UpdateCurrentImageDPIText();    //更新"当前图像DPI"文本
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The minimum itself is rejected: with a minimum of 1.0, exactly 1 px fails.
                // Non-positive lengths become 0 px, so they fail whenever the minimum is not
                // negative.
                if (_pixelValue <= _minPixelsInput)
                {
                    UtilMsgBox.ShowErrorMsg(string.Format(Resources.FormConvertDPIDistanceToPixels_ErrTooSmall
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

        #region 物理距离相关操作
        private void _txtSpatialLength_TextChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                double spatialLength;
                // Unparsable text leaves the previous length and pixel values in place, so OK
                // judges the last valid entry.
                if (double.TryParse(_txtSpatialLength.Text, out spatialLength))
                {
                    _physicalLengthValue = spatialLength;

                    // For example, 2.5 at 300 DPI gives 750 px, while 0 or −1 gives 0 px.
                    if (_physicalLengthValue <= 0)
                    {
                        _pixelValue = 0.0;
                    }
                    else
                    {
                        _pixelValue = _physicalLengthValue * _currentImageDPI;
                    }

                    UpdatePixelValueText();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion 物理距离相关操作

        #endregion event handler

        #region data member
        /// <summary>
        /// Kept in step as pixels = length × _currentImageDPI, except that non-positive lengths
        /// give 0 px.
        /// </summary>
        private double _pixelValue;
        private double _physicalLengthValue;

        private string _unitName;

        private ImageLengthScaleInfo _scaleInfo;
        private LengthUnitSettings _unitSettings;

        private String _unitId = "Inch";

        /// <summary>
        /// Starts true so that text changes before InitMembers finishes are ignored.
        /// </summary>
        private bool _changedByCode = true;

        /// <summary>
        /// 有效的输入精度, 默认是1.0像素, 但如果是调整图像精度的情况下需要设定为比较小的值
        /// </summary>
        private Double _minPixelsInput = 1.0;

        /// <summary>
        /// 创建该图像时的图像精度(以每英寸的像素数目为单位)
        /// </summary>
        private Double _currentImageDPI;

        /// <summary>
        /// 在针对精度的情况下对操作作出特殊限制若需要规定,使数值结果变成整数
        /// </summary>
        private Boolean _roundPixelToInteger;

        #endregion data member
    }
}
