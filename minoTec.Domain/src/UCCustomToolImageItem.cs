/*
 * Edits a single image tool item through a private working copy held in _data. SetData copies an
 * item in, shows its fields and loads its image into storage and both previews, while
 * _bChangeByCode is set so control updates do not echo back as edits. User edits (choosing an
 * image, turning the dial or spin box, picking alpha, typing a name) write into _data, refresh the
 * previews and raise DataChanged, which also marks the control dirty. GetData copies the working
 * copy out. Init must supply the file service before the image button is used.
 */
using System;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// 自定义工具项控件--图片
    /// </summary>
    internal partial class UCCustomToolImageItem : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Name as passed to SetData. Only SetData updates it, so once the name differs, each later
        /// Leave raises AskToUpdateItemName again.
        /// </summary>
        private string _nameOrg; // 项名
        /// <summary>
        /// Null until Init runs; a click before then throws inside the try and is shown as an
        /// error.
        /// </summary>
        private IFileService _service; // 文件服务
        /// <summary>
        /// The control never keeps the caller's object; values move in and out through CopyFrom.
        /// </summary>
        private CustomToolItem _data; // 项数据
        /// <summary>
        /// Holds the image built from _data.ImageData; both preview controls are given its Image.
        /// </summary>
        private ImageStorage _storageImage; // 为图片项准备的图片存储
        /// <summary>
        /// Set by every DataChanged firing; nothing in this class clears it, including Clear.
        /// </summary>
        private bool _isDirty; // 数据修改中
        /// <summary>
        /// While true, the handlers skip their work, so a value assigned from code to one control
        /// does not write back into _data or raise DataChanged again.
        /// </summary>
        private bool _bChangeByCode; // 由代码修改界面
        #endregion

        #region 成员属性
        /// <summary>
        /// 数据修改中
        /// </summary>
        public bool IsDirty { get { return _isDirty; } }
        #endregion

        #region 构造
        /// <summary>
        /// 自定义工具项控件
        /// </summary>
        public UCCustomToolImageItem()
            : base()
        {
            // 初始化
            InitializeComponent();

            // 初始化成员变量
            InitMembers();
        }


        /// <summary>
        /// 初始化成员变量
        /// </summary>
        private void InitMembers()
        {
            _nameOrg = "";
            _data = new CustomToolItem();
            _storageImage = new ImageStorage();

            UtilUI.ConfigTextDirection(_txtName);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(IFileService service)
        {
            // 保存服务
            _service = service;
        }
        #endregion

        #region UI事件
        /// <summary>
        /// 选择图片
        /// </summary>
        private void _btnImage_Click(object sender, EventArgs e)
        {
            try
            {
                // 选择文件
                byte[] data = null;
                string fileName;
                // A null result, as when no file is chosen, leaves the item unchanged.
                _service.ChooseOpenImage(out fileName, out data, false);
                if (data != null)
                {
                    // The bytes are checked as image content; rejected bytes never reach
                    // _data.ImageData.
                    if (UtilImage.IsImageData(data))
                    {
                        _data.ImageData = data;
                        // 准备资源
                        SetupResourceForImage();

                        // 数据修改事件
                        FireEvent_DataChanged();
                    }
                    else
                    {
                        LogHelper.ShowError(
                            string.Format(Properties.Resources.UCImageItem_ErrImageFormat));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// 角度变化
        /// </summary>
        private void _angleControl_ValueChanged(object sender, EventArgs e)
        {
            if (!_bChangeByCode)
            {
                // Set before touching _spinRotation so its ValueChanged handler returns at once
                // instead of writing the same value back.
                _bChangeByCode = true;

                try
                {
                    // 处理数据
                    _data.Rotation = _angleControl.Angle;
                    // The spin box allows 0 to 360, so an angle outside that range throws here;
                    // the catch shows it, and _data.Rotation already holds the new angle. A dial
                    // angle of 90 gives Rotation 90 and spin value 90.
                    _spinRotation.Value = (decimal)(_data.Rotation);

                    // 刷新
                    RefreshPreviewImage();

                    // 数据修改事件
                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                // Reached after the catch, so the flag is cleared even when a step above failed.
                _bChangeByCode = false;
            }
        }


        /// <summary>
        /// 旋转角度变化
        /// </summary>
        private void _spinRotation_ValueChanged(object sender, EventArgs e)
        {
            if (!_bChangeByCode)
            {
                _bChangeByCode = true;

                try
                {
                    // The dial is then set from this value, keeping both controls equal; e.g. spin
                    // 45 gives Rotation 45.0 and dial 45.
                    _data.Rotation = (double)(_spinRotation.Value);
                    _angleControl.Angle = _data.Rotation;

                    // 刷新
                    RefreshPreviewImage();

                    // 数据修改事件
                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _bChangeByCode = false;
            }
        }


        /// <summary>
        /// 透明度变化
        /// </summary>
        private void _btnAlpha_DataChanged(object sender, EventArgs e)
        {
            // Handles the committed alpha choice.
            if (!_bChangeByCode)
            {
                _bChangeByCode = true;

                try
                {
                    // 数据
                    _data.Alpha = _btnAlpha.AlphaValue;

                    // 刷新
                    RefreshPreviewImage();

                    // 数据修改事件
                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _bChangeByCode = false;
            }
        }
        /// <summary>
        /// Handles alpha while it is still being chosen, so the preview follows it live; listeners
        /// receive DataChanged for these values too.
        /// </summary>
        private void _btnAlpha_TransientDataChanged(object sender, EventArgs e)
        {
            if (!_bChangeByCode)
            {
                _bChangeByCode = true;

                try
                {
                    // 数据
                    _data.Alpha = _btnAlpha.TransientAlphaValue;

                    // 刷新
                    RefreshPreviewImage();

                    // 数据修改事件
                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _bChangeByCode = false;
            }
        }


        /// <summary>
        /// 名称变化
        /// </summary>
        private void _txtName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // SetData sets the flag around UpdateUI, so filling the text box from data does
                // not count as an edit. The stored name is trimmed: "  Logo " becomes "Logo".
                if (!_bChangeByCode)
                {
                    // 设置名
                    _data.Name = _txtName.Text.Trim();

                    // 数据修改事件
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// 接收到名称输入
        /// </summary>
        private void _txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // 回车
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter moves input from the name box to the rotation spin box.
                    _spinRotation.Select();
                    _spinRotation.Focus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// 名称修改完毕
        /// </summary>
        private void _txtName_Leave(object sender, EventArgs e)
        {
            try
            {
                // Compares the trimmed name, so original "Logo" and typed "Logo " are equal and
                // raise nothing.
                if (!_nameOrg.Equals(_data.Name))
                {
                    FireEvent_AskToUpdateItemName();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// Tab输入
        /// </summary>
        private void _txtName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // TAB输入
                UtilUI.ConfigTextDirectionOnInput(_txtName);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region 外观
        /// <summary>
        /// 数据修改事件
        /// </summary>
        public event EventHandler DataChanged;


        /// <summary>
        /// 要求更新项目名
        /// </summary>
        public event EventHandler AskToUpdateItemName;
        #endregion

        #region 数据
        /// <summary>
        /// 变更数据
        /// </summary>
        public void SetData(CustomToolItem data)
        {
            // 处理数据
            _data.CopyFrom(data);
            // Taken from the argument; this is the baseline for the Leave comparison.
            _nameOrg = data.Name;

            // The finally clears the flag even if UpdateUI throws, e.g. for a rotation outside 0
            // to 360; the exception itself still reaches the caller.
            _bChangeByCode = true;
            try
            {
                // 显示数据
                UpdateUI();
                // 准备资源
                SetupResourceForImage();
            }
            finally
            {
                _bChangeByCode = false;
            }
        }


        /// <summary>
        /// 获取项数据
        /// </summary>
        public void GetData(CustomToolItem data)
        {
            // A null target is ignored.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }


        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // 清除
            _data.Reset();
            // Only the data and images are cleared; the name box, alpha button, spin box, dial,
            // _nameOrg and IsDirty keep their values.
            _storageImage.Clear();

            // 清除图片预览
            _imgPreview.Clear();
            _imgThumbnail.Clear();
        }


        /// <summary>
        /// 刷新界面
        /// </summary>
        private void UpdateUI()
        {
            // 显示数据
            _txtName.Text = _data.Name;
            // UpdateUI runs before SetupResourceForImage in SetData, so its refresh still shows
            // the previous image; the new one is loaded next.
            _btnAlpha.AlphaValue = _data.Alpha;
            _spinRotation.Value = (decimal)(_data.Rotation);
            _angleControl.Angle = _data.Rotation;

            // 刷新图片
            RefreshPreviewImage();
        }


        /// <summary>
        /// 收集数据
        /// </summary>
        private void CollectData()
        {
            // 处理数据
            _data.Name = _txtName.Text.Trim();
            // Uses the committed AlphaValue, not the transient one, mirroring UpdateUI in reverse.
            _data.Alpha = _btnAlpha.AlphaValue;
            _data.Rotation = (double)(_spinRotation.Value);
        }
        #endregion

        #region 图片资源
        /// <summary>
        /// 准备资源
        /// </summary>
        private void SetupResourceForImage()
        {
            // The preview and the thumbnail are both given _storageImage.Image.
            _storageImage.SetImage(_data.ImageData);

            // 显示图片
            _imgPreview.SetImage(_storageImage.Image, true);
            _imgPreview.SetImageSize(_storageImage.ImageSize, true);

            // 略缩图
            _imgThumbnail.SetImage(_storageImage.Image, true);
            _imgThumbnail.SetImageSize(_storageImage.ImageSize, true);
        }


        /// <summary>
        /// 刷新预览图片
        /// </summary>
        private void RefreshPreviewImage()
        {
            // Alpha and rotation go to the main preview only; the thumbnail is just repainted.
            _imgPreview.ImageAlpha = _data.Alpha;
            _imgPreview.ImageRotation = _data.Rotation;

            _imgPreview.Refresh();
            _imgThumbnail.Refresh();
        }
        #endregion

        #region 事件
        /// <summary>
        /// 发送 数据修改 事件
        /// </summary>
        private void FireEvent_DataChanged()
        {
            // Set before handlers run, so a handler reading IsDirty already sees true.
            _isDirty = true;

            // Skips raising when there are no subscribers.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }


        /// <summary>
        /// 发送 要求更新项目名 事件
        /// </summary>
        public void FireEvent_AskToUpdateItemName()
        {
            // Public, so code outside can ask for a name update without a focus change.
            if (AskToUpdateItemName != null)
            {
                AskToUpdateItemName(this, new EventArgs());
            }
        }
        #endregion
    }
}
