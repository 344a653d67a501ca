using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// Jagged-edge page of the shape property dialog: for each side of a jagged rectangle a
    /// pattern button and a configure button, each pair run by a JaggedLineSettingsManager.
    /// </summary>
    public class UCJaggedRectSettings : SettingsControl
    {
        #region fields

        private JaggedRectData _data;
        private JaggedRectData _dataTransient;

        private JaggedLineSettingsManager _managerLeft;
        private JaggedLineSettingsManager _managerTop;
        private JaggedLineSettingsManager _managerRight;
        private JaggedLineSettingsManager _managerBottom;

        /// <summary>
        /// The manager that raised the transient change being handled; only its side is taken
        /// from its preview copy.
        /// </summary>
        private JaggedLineSettingsManager _transientSender;

        #endregion

        public UCJaggedRectSettings()
        {
            // The data objects must exist before InitializeComponent, which hands their sides to
            // the per-side managers.
            _data = new JaggedRectData();
            _dataTransient = new JaggedRectData();

            InitializeComponent();
        }

        #region APIs

        public void SetData(JaggedRectData data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();

            UpdateUI();
        }

        public void GetData(JaggedRectData data)
        {
            CollectData();
            // The controls are collected even when data is null; only the copy out is skipped.
            data?.CopyFrom(_data);
        }

        #endregion

        #region class SettingsControl

        public override void CollectData()
        {
            // Each manager writes into its matching side of _data before the transient copy is
            // refreshed from it.
            _managerLeft.GetData(_data.LeftSide);
            _managerTop.GetData(_data.TopSide);
            _managerRight.GetData(_data.RightSide);
            _managerBottom.GetData(_data.BottomSide);

            SynchronizeTransientData();
        }

        protected override void PreprocessTransientDataChangeEvent(object sender)
        {
            // A sender that is not a manager leaves this null, and the transient data then only
            // mirrors _data.
            _transientSender = sender as JaggedLineSettingsManager;
        }

        protected override void CollectTransientData()
        {
            // The whole copy is reset from _data first, so a preview from one side does not linger
            // when another side changes.
            SynchronizeTransientData();
            if (_transientSender == null)
                return;

            if (_transientSender == _managerLeft)
                _managerLeft.GetTransientData(_dataTransient.LeftSide);
            else if (_transientSender == _managerTop)
                _managerTop.GetTransientData(_dataTransient.TopSide);
            else if (_transientSender == _managerRight)
                _managerRight.GetTransientData(_dataTransient.RightSide);
            else if (_transientSender == _managerBottom)
                _managerBottom.GetTransientData(_dataTransient.BottomSide);
        }

        public override void GetSettingsData(IDataSettings data)
        {
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(_dataTransient);
        }

        /// <summary>
        /// The previous flag is restored rather than cleared, so a call from inside a handler keeps
        /// the handler's guard on.
        /// </summary>
        protected override void UpdateUI()
        {
            bool oldChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _managerLeft.SetData(_data.LeftSide);
                _managerTop.SetData(_data.TopSide);
                _managerRight.SetData(_data.RightSide);
                _managerBottom.SetData(_data.BottomSide);

                SetControlStatus();
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        protected override void SetControlStatus()
        {
            _managerLeft.SetControlStatus();
            _managerTop.SetControlStatus();
            _managerRight.SetControlStatus();
            _managerBottom.SetControlStatus();
        }

        public override void Clear()
        {
            // The base state is cleared first, then each side's manager is cleaned up in turn.
            base.Clear();
            _managerLeft.Cleanup();
            _managerTop.Cleanup();
            _managerRight.Cleanup();
            _managerBottom.Cleanup();
        }

        #endregion

        #region implementation

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        private JaggedLineSettingsManager AddSide(string caption, int row, JaggedLineData data)
        {
            // Rows are 34 pixels apart from y 8: row 3 starts at 110 and its 26-pixel button ends
            // at 136, inside the 150-pixel height.
            int y = 8 + row * 34;

            Label lbl = new Label();
            lbl.Text = caption;
            lbl.AutoSize = true;
            lbl.Location = new Point(8, y + 6);

            SelectListItemButton btnPattern = new SelectListItemButton();
            btnPattern.Location = new Point(70, y);
            btnPattern.Size = new Size(150, 26);

            Button btnConfigure = new Button();
            btnConfigure.Text = "Configure...";
            btnConfigure.Location = new Point(228, y + 1);
            btnConfigure.Size = new Size(90, 24);
            btnConfigure.UseVisualStyleBackColor = true;

            this.Controls.Add(lbl);
            this.Controls.Add(btnPattern);
            this.Controls.Add(btnConfigure);

            JaggedLineSettingsManager manager = new JaggedLineSettingsManager(btnPattern, btnConfigure, this, data);
            // All four managers share these handlers; the side is told apart by sender in
            // CollectTransientData.
            manager.DataChanged += OnDataChanged;
            manager.TransientDataChanged += OnTransientDataChanged;
            manager.DataUnchanged += OnDataUnchanged;
            return manager;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            _managerLeft = AddSide("Left:", 0, _data.LeftSide);
            _managerTop = AddSide("Top:", 1, _data.TopSide);
            _managerRight = AddSide("Right:", 2, _data.RightSide);
            _managerBottom = AddSide("Bottom:", 3, _data.BottomSide);
            this.Name = "UCJaggedRectSettings";
            this.Size = new Size(330, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
