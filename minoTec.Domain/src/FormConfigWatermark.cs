/*
 * Edits one watermark through a private working copy of WatermarkInfo, which is shared by
 * reference with the embedded watermark control. That copy's shape serves as both the current
 * shape and the only selected shape, so property editors apply their settings to it. A caller runs
 * Init, then SetData; Load then fills the name box and the control from the copy. OK collects the
 * values back into the copy and rejects an empty name before closing with DialogResult.OK, after
 * which GetData copies them out. Every applied setting change, and every change the control
 * reports, is relayed through this form's DataChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Render;

using minoTec.Interface;
using minoTec.Domain.Properties;
using minoTec.Document;

namespace minoTec.Domain
{
    /// <summary>
    /// 配置虚化图表的Form
    /// </summary>
    internal partial class FormConfigWatermark : Form, IShapeProvider
                                                     , IPropertyEventListener
    {
        public FormConfigWatermark()
        {
            InitializeComponent();

            InitMembers();
        }

        #region data member

        /// <summary>
        /// Working copy owned by this form. It is created in InitMembers, filled and read only by
        /// copying in SetData and GetData, and disposed when the form is disposed.
        /// </summary>
        WatermarkInfo _data;

        #endregion data member

        #region properties
        public IShape CurrentShape { get { return _data.ShapeInfo.Shape; } }
        /// <summary>
        /// A new one-element list is built on every read, so changing the returned list does not
        /// affect the form.
        /// </summary>
        public List<IShape> SelectedShapes { get { return new List<IShape>() { _data.ShapeInfo.Shape }; } }
        /// <summary>
        /// This form offers no angular dimension support, so consumers receive null.
        /// </summary>
        public IAngularDimensionProvider AngularDimensionProvider { get { return null; } }
        #endregion properties

        #region interface of IPropertyEventListener

        /// <summary>
        /// Raised only through FireEvent_DataChanged, once per applied change or batch.
        /// </summary>
        public event EventHandler DataChanged;
        #endregion data interface of IPropertyEventListener

        #region interface of IShapeProvider
        /// <summary>
        /// With a single shape, z-order makes no difference and the same one-element list is
        /// returned.
        /// </summary>
        public List<IShape> GetSelectedShapesInZOrder()
        {
            return SelectedShapes;
        }
        #endregion interface of IShapeProvider

        #region interface of IPropertyEventListener
        /// <summary>
        /// For UCProperyEditorManager
        /// </summary>
        /// <param name="settingBucketNew"></param>
        /// <param name="settingBucketOld"></param>
        public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
        {
        }

        /// <summary>
        /// Acts only when a current shape exists and both settings objects are non-null. The old
        /// settings are checked for null but not otherwise used. After the shape is configured, its
        /// text auto-size is rechecked before listeners are told.
        /// </summary>
        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            try
            {
                IShape shape = this.CurrentShape;
                if (null != shape && null != settingsNew && null != settingsOld)
                {
                    ShapeDataSettingsHelper.ConfigShapeWithSettings(shape, settingsNew);
                    UtilShape.CheckShapeAutoSizeForText(shape);
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than rethrown, so callers of this listener
                // never see the exception.
                LogHelper.ShowError(ex);
            }
        }

        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {
            try
            {
                IShape shape = this.CurrentShape;
                List<IShape> selectedShapes = this.SelectedShapes;

                // Puts the recorded old settings back onto the watermark's shape, then rechecks
                // auto-size and notifies listeners just as a real change would.
                ShapeSettingsHelper.UpdateShapesSettings(selectedShapes, settingBucketOld);

                UtilShape.CheckShapesAutoSizeForText(selectedShapes);
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// For UCEmbededSimpleShapeConfig
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="bGroupLevel"></param>
        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {
            try
            {
                IShape shape = this.CurrentShape;
                // Null settings are ignored and raise no notification. bGroupLevel is passed
                // through unchanged.
                if (null != settings)
                {
                    ShapeSettingsHelper.UpdateShapeSettings(shape, settings, bGroupLevel);
                    UtilShape.CheckShapeAutoSizeForText(shape);
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
        {
            try
            {
                // A null or empty map returns before any notification is raised.
                if (null == settingBucket || settingBucket.Count <= 0)
                {
                    return;
                }

                // Uses the map's own shapes as keys rather than CurrentShape, rechecking auto-size
                // for each one. DataChanged is raised once after the whole batch.
                foreach (KeyValuePair<IShape, ISettingBucket> kvp in settingBucket)
                {
                    IShape shape = kvp.Key;
                    ISettingBucket settings = kvp.Value;

                    ShapeSettingsHelper.UpdateShapeSettings(shape, settings, bGroupLevel);

                    UtilShape.CheckShapeAutoSizeForText(shape);
                }

                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion interface of IPropertyEventListener

        #region private method
        /// <summary>
        /// 初始化自己的成员
        /// </summary>
        private void InitMembers()
        {
            // Starting from a default watermark means CurrentShape and SelectedShapes work even
            // before SetData is called.
            _data = WatermarkHelper.ConstructDefaultWatermark();

            // Edits made inside the embedded control surface as this form's DataChanged.
            _ucConfigWatermark.DataChanged += new EventHandler(_ucConfigWatermark_DataChanged);
        }

        public void Init(IPicDocument picDoc, IFileService fileService, IDialogFactory dialogFactory
            , IGradientCollections gradients, IDashCollections dashCollections, ISpecialCharSymbolSettings specialCharSymbols
            , IStyleItemCollection lineArrowHeads, ILineStyleCollection lineStyles)
        {
            // The form itself is passed as the second argument, alongside the services.
            _ucConfigWatermark.Init(picDoc, this, fileService, dialogFactory, gradients, dashCollections, specialCharSymbols, lineArrowHeads, lineStyles);
        }

        /// <summary>
        /// 设置结构体数据
        /// </summary>
        public void SetData(WatermarkInfo data)
        {
            // Copies into the existing _data instead of keeping the caller's object, so edits stay
            // off the caller's data until GetData. The control is then pointed at the working
            // copy.
            WatermarkHelper.CopyWatermark(data, _data);
            _ucConfigWatermark.SetDataReference(_data);
        }

        public void GetData(WatermarkInfo data)
        {
            // Copies the working copy out into the caller's object. After OK, this includes the
            // trimmed name and the control's collected values.
            WatermarkHelper.CopyWatermark(_data, data);
        }

        private void UpdateUI()
        {
            _txtName.Text = _data.Name;

            // The control refreshes from the same _data that was handed to it in SetData.
            _ucConfigWatermark.UpdateUI();
        }

        private void CollectData()
        {
            // The name is trimmed, so a name made only of spaces becomes empty and is rejected by
            // ValidateData.
            _data.Name = _txtName.Text.Trim();

            _ucConfigWatermark.CollectDataFromUI();
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns>true: 正确, 可以继续操作; false: 不正确, 不能继续操作</returns>
        private bool ValidateData()
        {
            bool bResult = true;

            //检测名称是否为空
            if (string.IsNullOrEmpty(_data.Name))
            {
                UtilMsgBox.ShowErrorMsg(Resources.FormConfigWatermark_ErrEmptyName);
                _txtName.Focus();
                bResult = false;
            }

            return bResult;
        }

        private void FireEvent_DataChanged()
        {
            if (null != DataChanged)
            {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion private method

        #region event handler

        private void FormConfigWatermark_Load(object sender, EventArgs e)
        {
            try
            {
                // Running on Load makes the values from SetData, or the defaults, visible when the
                // dialog opens.
                UpdateUI();

                //确保在这种情况下OK按钮和Cancel按钮水平方向居中
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormConfigWatermark_Resize(object sender, EventArgs e)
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

        private void _ucConfigWatermark_DataChanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_DataChanged();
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
                // Values are collected before validation because ValidateData checks _data.Name,
                // not the text box. On failure, _data already holds the collected values and the
                // dialog stays open.
                CollectData();

                if (ValidateData())
                {
                    this.DialogResult = DialogResult.OK;
                    // Cancel needs no handler, because the designer sets CancelButton to a button
                    // whose DialogResult is Cancel.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion event handler
    }
}
