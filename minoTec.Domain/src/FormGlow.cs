/*
 * Hosts the glow settings control as a fixed dialog and relays its edits to a shape provider for
 * live preview. Init should run before editing so the provider is known and the selected shapes'
 * current glow settings are captured in _orgSettings. A committed change copies the new glow
 * values into each captured shape that supports glow and then previews them. A return to the
 * unchanged state sends the captured settings back so the shapes revert. A transient change is
 * previewed without touching the captured settings.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;
using minoTec.Render;

namespace minoTec.Domain
{
    public partial class FormGlow : Form
    {
        #region Fields
        IShapeProvider _shapeProvider;
        /// <summary>
        /// Per-shape glow buckets captured by Init; it starts as an empty map, so if Init never
        /// gets a provider the synchronisation loop has nothing to visit.
        /// </summary>
        ISettingBucketMap _orgSettings;
        #endregion

        #region Properties
        public bool IsDataDirty
        {
            get { return _ucGlowSettings.IsDirty; }
        }
        #endregion

        #region Constructors
        public FormGlow()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            _orgSettings = new SettingBucketMap();
        }
        #endregion

        #region Methods
        /// <summary>
        /// With a null provider the previous map is kept and every preview call in the handlers is
        /// skipped.
        /// </summary>
        public void Init(IShapeProvider shapeProvider)
        {
            _shapeProvider = shapeProvider;
            if (_shapeProvider != null)
                _orgSettings = ShapeSettingsHelper.GetGlowBucketMapForShapes(_shapeProvider.SelectedShapes);
        }

        public void SetData(GlowSettings data)
        {
            _ucGlowSettings.SetData(data);
        }

        public void GetData(GlowSettings data)
        {
            _ucGlowSettings.GetData(data);
        }

        /// <summary>
        /// Builds one bucket from the dialog values and overwrites each captured shape's bucket
        /// with it, so a later revert sends these values rather than the ones captured at Init.
        /// </summary>
        private void SynchronizeOriginalData(GlowSettings data)
        {
            ISettingBucket vButcket = ShapeSettingsHelper.GetGlowButcket(data);
            //copy vButcket to every origianl settings
            foreach (var item in _orgSettings)
            {
                IShape vShape = item.Key;
                ISettingBucket vUpdated = item.Value;
                // Shapes without glow support keep their captured values.
                if (ShapeTypeInfo.SupportGlow(vShape))
                    vUpdated.CopyFrom(vButcket);
            }
        }
        #endregion

        #region Event handlers
        private void FormGlow_Load(object sender, EventArgs e)
        {
            try
            {
                // Run on load and again on every resize so the two buttons stay centred in the
                // bottom panel.
                UtilUI.HCenterControls(_pnlButtons, new Control[] { btnOK, btnCancel });
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void FormGlow_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlButtons, new Control[] { btnOK, btnCancel });
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult closes the dialog; this handler only lets the control
                // gather its final values first.
                _ucGlowSettings.CollectData();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _ucGlowSettings_DataChanged(object sender, EventArgs e)
        {
            GlowSettings vGlowSettings=new GlowSettings();
            _ucGlowSettings.GetData(vGlowSettings);

            // The captured map is updated before the preview so both carry the same committed
            // values.
            SynchronizeOriginalData(vGlowSettings);

            if (_shapeProvider != null)
            {
                ShapeDataSettings vData = ShapeDataSettingsHelper.CreateShapeDataSettings(vGlowSettings);
                _shapeProvider.OnTransientDataChanged(vData, false);
            }
        }

        private void _ucGlowSettings_DataUnchanged(object sender, EventArgs e)
        {
            if (_shapeProvider != null)
            {
                //revert to original look
                _shapeProvider.OnTransientDataChanged(_orgSettings, false);
            }
        }

        private void _ucGlowSettings_TransientDataChanged(object sender, EventArgs e)
        {
            GlowSettings vGlowSettings = new GlowSettings();
            // Transient values are read with GetTransientData and only previewed.
            _ucGlowSettings.GetTransientData(vGlowSettings);

            if (_shapeProvider != null)
            {
                ShapeDataSettings vData = ShapeDataSettingsHelper.CreateShapeDataSettings(vGlowSettings);
                _shapeProvider.OnTransientDataChanged(vData, false);
            }
        }
        #endregion
    }
}
