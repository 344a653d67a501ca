/*
 * Edits pixelation settings, a cell size and whether cells are constrained to the boundary, as a
 * SettingsControl. Two PixelationSettings objects are kept: _data holds the collected values and
 * _dataTransient is a copy for preview drawing. Each write to _data is followed by
 * SynchronizeTransientData, so the two stay equal. SetData copies values in and pushes them to the
 * spin box and check box under the _changedByCode guard. User edits come back through
 * OnDataChanged, which collects the controls into _data, marks the control dirty and raises
 * DataChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// Uses _changedByCode, _isDirty and FireEvent_DataChanged from SettingsControl and overrides
    /// its collect, get and UpdateUI members.
    /// </summary>
    public class UCPixelationSettings : SettingsControl
    {
        #region Fields

        /// <summary>
        /// Backing field
        /// </summary>
        private PixelationSettings _data;

        /// <summary>
        /// Backing field
        /// </summary>
        private PixelationSettings _dataTransient;

        #endregion Fields

        #region Constructor
        /// <summary>
        /// Construction method. Initializes controls.
        /// </summary>
        public UCPixelationSettings()
        {
            // Creates the spin box and check box and hooks both change events to OnDataChanged;
            // InitMembers then creates the two settings objects.
            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// Construction method.
        /// </summary>
        private void InitMembers()
        {
            _data = new PixelationSettings();
            _dataTransient = new PixelationSettings();
        }
        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Set the current setting values to the control.
        /// </summary>
        public void SetData(PixelationSettings data)
        {
            // The caller's object is not stored; its values are copied into _data, and the
            // transient copy is refreshed before the controls are updated.
            _data.CopyFrom(data);
            SynchronizeTransientData();

            // UpdateUI sets the controls with _changedByCode raised, so the change events this
            // causes return early in OnDataChanged.
            UpdateUI();
        }

        /// <summary>
        /// Gets current setting values from the control.
        /// </summary>
        public void GetData(PixelationSettings data)
        {
            // Reads the controls first, so the result matches what is on screen even if no change
            // event has run.
            CollectDataFromUI();
            data.CopyFrom(_data);
        }

        public override void CollectData()
        {
            CollectDataFromUI();
        }

        /// <summary>
        /// The transient copy is not read from the controls; it only follows _data through
        /// SynchronizeTransientData.
        /// </summary>
        protected override void CollectTransientData()
        {
            // Collect nothing.
        }

        /// <summary>
        /// Gets settings data by reference.
        /// </summary>
        public override void GetSettingsData(IDataSettings data)
        {
            // Unlike GetData, this does not read the controls first, so it returns the values from
            // the last collect or SetData.
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            // Clone returns a new object; the as cast gives null if that object does not implement
            // IDataSettings.
            data = _data.Clone() as IDataSettings;
        }

        /// <summary>
        /// Updates UI. Collect the member values set by set data, and reflect it to UI.
        /// </summary>
        protected override void UpdateUI()
        {
            // The previous flag is saved and restored in finally. A call made while the flag is
            // already true leaves it true, and an exception while setting the controls cannot
            // leave it stuck.
            bool preChangedByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                // NumericUpDown rejects values outside its Minimum to Maximum range, 2 to 200
                // here, by throwing ArgumentOutOfRangeException.
                spinCellSize.Value = _data.CellSize;
                cboxConstranCells.Checked = _data.ConstrainCellsInBoundary;
            }
            finally
            {
                _changedByCode = preChangedByCode;
            }
        }

        /// <summary>
        /// for transient appearance purposes only.
        /// </summary>
        public override void GetTransientData(out ShapeDataSettings data)
        {
            // A fresh object is filled from the transient copy, so _dataTransient itself is never
            // passed to CreateShapeDataSettings.
            PixelationSettings temp = new PixelationSettings();
            GetTransientData(temp);

            data = ShapeDataSettingsHelper.CreateShapeDataSettings(temp);
        }

        /// <summary>
        /// for transient appearance purposes only.
        /// </summary>
        private void GetTransientData(PixelationSettings data)
        {
            // A null argument is ignored by the null-conditional call.
            data?.CopyFrom(_dataTransient);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Collects setting values from the control to member variables.
        /// </summary>
        private void CollectDataFromUI()
        {
            // The spin box holds a decimal; the cast drops any fraction, and the 2 to 200 range
            // fits in int.
            _data.CellSize = (int)spinCellSize.Value;
            _data.ConstrainCellsInBoundary = cboxConstranCells.Checked;

            // Keeps the preview copy equal to the values just read from the controls.
            SynchronizeTransientData();
        }

        /// <summary>
        /// Synchronize the transient settings data. 
        /// </summary>
        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        } 

        #endregion Private methods

        #region Event handlers

        /// <summary>
        /// On Data changed, Reflect the data from UI to the member variables.
        /// </summary>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            // Events raised while UpdateUI or this handler is setting values are ignored, which
            // stops a write-back loop.
            if (_changedByCode)
                return;

            try
            {
                _changedByCode = true;
                // The dirty flag is set before collecting, so it stays set even if CollectData
                // throws.
                _isDirty = true;

                CollectData();

                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Reset outside the try block so that a logged exception does not leave the guard
            // raised; it is set to false rather than to a saved value.
            _changedByCode = false;
        }

        #endregion Event handlers

        #region Controls

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cell size spin box is limited to 2 to 200 and starts at 2; both input controls route
        /// their change events to OnDataChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPixelationSettings));
            this.lblCellSize = new System.Windows.Forms.Label();
            this.spinCellSize = new System.Windows.Forms.NumericUpDown();
            this.lblPixels = new System.Windows.Forms.Label();
            this.cboxConstranCells = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinCellSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCellSize
            // 
            resources.ApplyResources(this.lblCellSize, "lblCellSize");
            this.lblCellSize.Name = "lblCellSize";
            // 
            // spinCellSize
            // 
            resources.ApplyResources(this.spinCellSize, "spinCellSize");
            this.spinCellSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spinCellSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinCellSize.Name = "spinCellSize";
            this.spinCellSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinCellSize.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // lblPixels
            // 
            resources.ApplyResources(this.lblPixels, "lblPixels");
            this.lblPixels.Name = "lblPixels";
            // 
            // cboxConstranCells
            // 
            resources.ApplyResources(this.cboxConstranCells, "cboxConstranCells");
            this.cboxConstranCells.Name = "cboxConstranCells";
            this.cboxConstranCells.UseVisualStyleBackColor = true;
            this.cboxConstranCells.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // UCPixelationSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboxConstranCells);
            this.Controls.Add(this.lblPixels);
            this.Controls.Add(this.spinCellSize);
            this.Controls.Add(this.lblCellSize);
            this.Name = "UCPixelationSettings";
            ((System.ComponentModel.ISupportInitialize)(this.spinCellSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// spinCellSize backs CellSize and cboxConstranCells backs ConstrainCellsInBoundary in
        /// CollectDataFromUI and UpdateUI.
        /// </summary>
        private Label lblCellSize;
        private NumericUpDown spinCellSize;
        private Label lblPixels;
        private CheckBox cboxConstranCells;

        #endregion Controls
    }
}
