/*
 * A modal dialog that edits wavy-line settings: a checkbox turns the effect on, six radio buttons
 * choose the wave pattern, and an embedded options control holds the remaining values. The caller
 * uses Init to pass the shape provider, SetData to load settings, shows the form, and then reads
 * the result with GetData. Every user edit goes to OnDataChanged. That handler gathers the
 * controls into _data, enables or disables the groups, copies the settings into each selected
 * shape's bucket and sends a transient preview to the provider. The _changedByCode flag blocks
 * that path while the code itself writes into the controls.
 */
using System;
using System.Windows.Forms;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
	public partial class FormWavyLine : Form
	{
        // Fields
        private IShapeProvider          _shapeProvider;
        /// <summary>
        /// Working copy of the settings. SetData copies values into it and GetData copies them out,
        /// so the caller only sees edits when it asks for them.
        /// </summary>
        private WavyLineSettings        _data;
        /// <summary>
        /// Set on the first user edit and never cleared in this class. It is exposed as
        /// IsDataDirty.
        /// </summary>
        private Boolean                 _dataChanged;
        /// <summary>
        /// While true, control events are treated as code-driven and OnDataChanged ignores them.
        /// </summary>
        private Boolean                 _changedByCode;
        /// <summary>
        /// Maps each pattern radio button to the Int32 value of its WavePatternType.
        /// </summary>
        private RadioButtonGroup        _rgLineType;
        /// <summary>
        /// One setting bucket per selected shape. It stays the empty map from InitMembers unless
        /// Init receives a non-null provider.
        /// </summary>
        private ISettingBucketMap       _orgSettings;

        // Properties
        public Boolean IsDataDirty
        {
            get { return _dataChanged; }
        }


        public FormWavyLine()
		{
			InitializeComponent();

            // Runs after InitializeComponent because it registers the radio buttons created there.
            InitMembers();
		}


        private void InitMembers()
        {
            _orgSettings = new SettingBucketMap();
            _data = new WavyLineSettings();

            _rgLineType = new RadioButtonGroup();
            // IDs are the enum values cast to Int32, so CollecteDataFromUI can cast the selected
            // ID straight back to WavePatternType.
            _rgLineType.AddButton(_rbSmooth, (Int32)WavePatternType.CosineWave);
            _rgLineType.AddButton(_rbSmooth2, (Int32)WavePatternType.SineWave);
            _rgLineType.AddButton(_rbHalfSmooth, (Int32)WavePatternType.HalfWave);
            _rgLineType.AddButton(_rbCorner, (Int32)WavePatternType.ZigZagLine);
            _rgLineType.AddButton(_rbCorner2, (Int32)WavePatternType.ZigZagLine2);
            _rgLineType.AddButton(_rbSquare, (Int32)WavePatternType.SquareLine);
        }


        /// <summary>
        /// With a null provider nothing is synchronized and no preview is sent, because
        /// _orgSettings stays empty and the preview step checks for null.
        /// </summary>
        public void Init(IShapeProvider shapeProvider)
        {
            _shapeProvider = shapeProvider;
            if (_shapeProvider != null)
            {
                _orgSettings = ShapeSettingsHelper.GetWavyLineBucketMapForShapes(_shapeProvider.SelectedShapes);
            }
        }

        
        public void SetData(WavyLineSettings data)
        {
            _data.CopyFrom(data);
            _ucWavyLineOptions.SetData(_data);
            UpdateUI();
        }


        public void GetData(WavyLineSettings data)
        {
            // A null target is ignored.
            data?.CopyFrom(_data);
        }


        private void UpdateUI()
        {
            // Restoring the previous value instead of writing false keeps an outer guard in force
            // when calls are nested.
            Boolean backup = _changedByCode;
            _changedByCode = true;

            try
            {
                _cboxUseWavyLine.Checked = _data.UseWavyLine;
                // Selecting a button raises CheckedChanged, which the guard above turns into a
                // no-op.
                _rgLineType.SelectButtonByID((Int32)_data.WavePattern);
            }
            finally { _changedByCode = backup; }
        }


        private void CollecteDataFromUI()
        {
            // The options control writes its own fields first; then the checkbox and the selected
            // pattern overwrite their two fields.
            _ucWavyLineOptions.GetData(_data);
            _data.UseWavyLine = _cboxUseWavyLine.Checked;
            _data.WavePattern = (WavePatternType)_rgLineType.GetSelectedButtonID();
        }


        private void SetControlStatus()
        {
            // Both groups are disabled while the effect is off.
            _gbPattern.Enabled = _data.UseWavyLine;
            _gboxOptions.Enabled = _data.UseWavyLine;
        }


        // synchronize some settings of selected shapes with current options
        private void SynchronizeOriginalData(WavyLineSettings data)
        {
            // One bucket is built from the current settings and copied into the bucket of every
            // shape that supports wavy lines; buckets of other shapes are left unchanged.
            ISettingBucket apply = ShapeSettingsHelper.GetWavyLineButcket(data);

            foreach (var kvp in _orgSettings)
            {
                IShape shape = kvp.Key;
                ISettingBucket orgValue = kvp.Value;

                if (ShapeTypeInfo.SupportWavyLine(shape))
                {
                    orgValue.CopyFrom(apply);
                }
            }
        }

        private void FormWavyLine_Load(object sender, EventArgs e)
        {
            try
            {
                // Reapplies _data to the controls at display time, whether or not SetData ran
                // earlier, and then sets the enabled state to match.
                _ucWavyLineOptions.SetData(_data);
                UpdateUI();
                SetControlStatus();

                // Centers OK and Cancel in the button panel; Resize repeats this step.
                UtilUI.HCenterControls(_pnlButtons, btnOK, btnCancel);

            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than rethrown, so the form still opens.
                LogHelper.ShowError(ex);
            }
        }




        private void FormWavyLine_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlButtons, btnOK, btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

  



        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            try
            {
                // Marks the form dirty before collecting, so the flag is set even if a later step
                // throws.
                _dataChanged = true;
                CollecteDataFromUI();
                SetControlStatus();

                // Runs after collection so the shape buckets and the preview both use the values
                // just read from the controls.
                SynchronizeOriginalData(_data);

                if (_shapeProvider != null)
                {
                    ShapeDataSettings vectorData = ShapeDataSettingsHelper.CreateShapeDataSettings(_data);
                    _shapeProvider.OnTransientDataChanged(vectorData, false);
                }

            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }




	}
}
