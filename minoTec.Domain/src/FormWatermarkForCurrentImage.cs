/*
 * A dialog that lets the user switch the watermark for the current picture on or off, edit it, or
 * replace it with the application's watermarks. The caller constructs it, calls Init to supply the
 * preview listener and the editor, and calls SetWatermark to load a working group and an untouched
 * original group. Each user change updates the working group and passes it to the listener for
 * preview. Ticking the box on an empty group fills it from the environment's watermarks.
 * CurrentShape is always null and SelectedShapes always empty, so the shape-update callbacks have
 * little to act on, and IsDataValid checks a proposed name against the environment's watermark
 * names.
 */
namespace minoTec.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using minoTec.Document;
    using minoTec.Interface;
    using minoTec.Render;
    using minoTec.Utility;
    using minoTec.Domain.Properties;

    internal partial class FormWatermarkForCurrentImage : Form, IShapeProvider, IPropertyEventListener, IInputValidator
    {
        private AppEnvironment _env;
        private IPicDocument _picDoc;

        /// <summary>
        /// _data is the working group that is edited and previewed, while _originalData keeps the
        /// state loaded by SetWatermark. Both are created in InitMembers and disposed in Dispose.
        /// </summary>
        private WatermarkInfoGroup _data;
        private WatermarkInfoGroup _originalData;

        /// <summary>
        /// Set while UpdateUI changes the checkbox, so the CheckedChanged handler can tell a
        /// programmatic change from a user click.
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Assigned only by Init. PreviewWatermark calls it without a null check, so Init must run
        /// before the user can trigger a preview.
        /// </summary>
        private IWatermarkEventListener _dataListener;

        private IEditWatermarks _editWatermarks;

        #region Properties
        public WatermarkInfoGroup CurrentWatermark
        {
            get { return _data; }
        }

        public WatermarkInfoGroup OriginalWatermark
        {
            get { return _originalData; }
        }

        public IShape CurrentShape
        {
            get { return null; }
        }

        /// <summary>
        /// Returns a new empty list on every call, so changes to the returned list are not kept.
        /// </summary>
        public List<IShape> SelectedShapes
        {
            get { return new List<IShape>(); }
        }

        public IAngularDimensionProvider AngularDimensionProvider
        {
            get { return null; }
        }
        #endregion

        public FormWatermarkForCurrentImage(AppEnvironment env, IPicDocument picDoc)
        {
            _env = env;
            _picDoc = picDoc;

            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new WatermarkInfoGroup();
            _originalData = new WatermarkInfoGroup();
        }

        /// <summary>
        /// Both arguments are used by the event handlers without null checks, so call this before
        /// the form is shown.
        /// </summary>
        public void Init(IWatermarkEventListener listener, IEditWatermarks editWatermarks)
        {
            _dataListener = listener;
            _editWatermarks = editWatermarks;
        }

        /// <summary>
        /// Copies the caller's group into both the working and original groups, so later edits to
        /// the working group leave OriginalWatermark as loaded.
        /// </summary>
        public void SetWatermark(WatermarkInfoGroup data)
        {
            WatermarkHelper.CopyWatermarks(data, _data);
            WatermarkHelper.CopyWatermarks(data, _originalData);
        }

        /// <summary>
        /// The edit and use-system buttons are enabled only while watermarking is switched on.
        /// </summary>
        private void SetControlStatus()
        {
            _btnUseSystemWatermarks.Enabled = (_data.IsValid);
            _btnEditWatermarks.Enabled = (_data.IsValid);
        }

        private void PreviewWatermark()
        {
            _dataListener.OnDataChanged(_data);
        }

        /// <summary>
        /// The previous flag is restored instead of being cleared, so a call made while a
        /// programmatic change is already in progress keeps the outer suppression in place.
        /// </summary>
        private void UpdateUI()
        {
            bool changed = _changedByCode;
            try
            {
                _changedByCode = true;

                _chboxApplyWatermark.Checked = (_data.IsValid);
            }
            finally
            {
                _changedByCode = changed;
            }
        }

        private void UseSystemWatermarks()
        {
            _data.SetWatermarks(_env.Watermarks);
        }

        /// <summary>
        /// Only the on/off flag comes from the controls; the watermark list itself is changed by
        /// the editor or by UseSystemWatermarks.
        /// </summary>
        private void CollectData()
        {
            _data.IsValid = _chboxApplyWatermark.Checked;
        }

        private void FormWatermarkForCurrentImage_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetControlStatus();

                // The OK and Cancel buttons are centred on load and again on every resize.
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormWatermarkForCurrentImage_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _chboxApplyWatermark_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes made through UpdateUI, which would otherwise collect, preview and
            // re-enter this handler.
            if (_changedByCode) return;

            try
            {
                CollectData();

                // Example: the user ticks the box while the group holds 0 watermarks. IsValid
                // becomes true, the environment's watermarks are copied in, and UpdateUI re-syncs
                // the checkbox with IsValid without re-entering this handler. The group is then
                // previewed. A group that already has entries is kept as it is.
                if (_data.IsValid && _data.Count <= 0)
                {
                    UseSystemWatermarks();
                    UpdateUI();
                }

                PreviewWatermark();

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnEditWatermarks_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview is refreshed only when the editor returns true.
                if (_editWatermarks.EditWatermarks(_data))
                {
                    PreviewWatermark();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnUseSystemWatermarks_Click(object sender, EventArgs e)
        {
            try
            {
                UseSystemWatermarks();
                PreviewWatermark();

                // The confirmation text is hidden again by _timer_Tick after the timer's 5000 ms
                // interval. Clicking again restarts the timer.
                _txtResult.Text = Resources.FormWatermarkForCurrentImage_UseSystemWatermarks;
                _txtResult.Visible = true;
                _timer.Start();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                _txtResult.Visible = false;
                // Stopping the timer here makes each Start produce a single tick.
                _timer.Stop();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public List<IShape> GetSelectedShapesInZOrder()
        {
            return this.SelectedShapes;
        }

        /// <summary>
        /// Setting-bucket changes are ignored by this form.
        /// </summary>
        public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
        {
            //do nothing
        }

        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            try
            {
                IShape cur = this.CurrentShape;
                // CurrentShape is always null here, so this branch does not run and no preview is
                // sent.
                if (cur != null && settingsNew != null && settingsOld != null)
                {
                    ShapeDataSettingsHelper.ConfigShapeWithSettings(cur, settingsNew);

                    UtilShape.CheckShapeAutoSizeForText(cur);

                    PreviewWatermark();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {
            try
            {
                IShape cur = this.CurrentShape;
                // With an empty selection the settings update has no shapes to change, but the
                // watermark is still previewed.
                List<IShape> shapes = this.SelectedShapes;
                ShapeSettingsHelper.UpdateShapesSettings(shapes, settingBucketOld);

                UtilShape.CheckShapesAutoSizeForText(shapes);

                PreviewWatermark();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {
            try
            {
                IShape cur = this.CurrentShape;

                if (settings != null)
                {
                    ShapeSettingsHelper.UpdateShapeSettings(cur, settings, bGroupLevel);

                    UtilShape.CheckShapeAutoSizeForText(cur);

                    PreviewWatermark();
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
                // Each shape in the map is updated and re-sized for its text, then a single
                // preview is sent for the whole batch. A null or empty map does nothing.
                if (settingBucket != null && settingBucket.Count > 0)
                {
                    foreach (KeyValuePair<IShape, ISettingBucket> p in settingBucket)
                    {
                        IShape shape = p.Key;

                        ShapeSettingsHelper.UpdateShapeSettings(shape, p.Value, bGroupLevel);

                        UtilShape.CheckShapeAutoSizeForText(shape);
                    }

                    PreviewWatermark();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Trims the input and rejects an empty result, then rejects any case-insensitive match
        /// with an environment watermark name. A null Watermarks list counts as zero names.
        /// Example: the input "Logo " with an existing name "logo" fails with the duplicate message
        /// formatted with "Logo".
        /// </summary>
        public bool IsDataValid(string strInput, out string strErr)
        {
            strErr = string.Empty;

            strInput = strInput.Trim();
            if (string.IsNullOrEmpty(strInput))
            {
                strErr = Resources.FormWatermarkForCurrentImage_EmptyName;
                return false;
            }

            int k = _env.Watermarks == null ? 0 : _env.Watermarks.Count;
            for (int i = 0; i < k; i++)
            {
                if (string.Compare(strInput, _env.Watermarks[i].Name, true) == 0)
                {
                    strErr = string.Format(Resources.FormWatermarkForCurrentImage_DuplicatedName, strInput);
                    return false;
                }
            }

            return true;
        }

        #region IDispose
        /// <summary>
        /// Disposes the container components and both watermark groups, setting the groups to null
        /// so a repeated call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }

                if (_data != null)
                {
                    _data.Dispose();
                    _data = null;
                }

                if (_originalData != null)
                {
                    _originalData.Dispose();
                    _originalData = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
