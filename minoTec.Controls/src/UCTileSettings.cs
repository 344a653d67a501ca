/*
 * Edits a TileDef through four numeric spinners and a grid-or-diamond radio pair. SetData copies
 * the caller's TileDef into a private working copy, which the controls show once UpdateUI runs,
 * either when called or on Load. Each user edit goes through OnDataChanged, which reads every
 * control back into the working copy and raises DataChanged. GetData then copies the working copy
 * out. UpdateUI and OnDataChanged share _changedByCode so that changes made by code are not read
 * back as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls.Properties;

namespace minoTec.Controls {
	public class UCTileSettings : UserControl {
		private IContainer components;
		private TileDef _data;
		/// <summary>
		/// While true, OnDataChanged ignores change events from the controls.
		/// </summary>
		private bool _changedByCode;

		private RadioButtonGroup _rbGroupTilePattern;

		public event EventHandler DataChanged;

		public UCTileSettings() {
			InitializeComponent();
			// Must follow InitializeComponent, because the spinners and radio buttons configured
			// here are created there.
			InitMembers();
		}
		private void InitMembers() {
			_data = new TileDef();

			_spinOffsetX.Minimum = -1000;
			_spinOffsetX.Maximum = +1000;

			_spinOffsetY.Minimum = -1000;
			_spinOffsetY.Maximum = +1000;

			_spinSeparationX.Minimum = 0;
			_spinSeparationX.Maximum = +1000;

			_spinSeparationY.Minimum = 0;
			_spinSeparationY.Maximum = +1000;

			_rbGroupTilePattern = new RadioButtonGroup();
			_rbGroupTilePattern.AddButton(_rbTileGrid, (int)TilePattern.Grid);
			_rbGroupTilePattern.AddButton(_rbTileDiamond, (int)TilePattern.Diamond);
		}

		/// <summary>
		/// Only the working copy changes; the controls keep their old values until UpdateUI runs.
		/// </summary>
		public void SetData(TileDef data) {
			_data.CopyFrom(data);
		}

		public void GetData(TileDef data) {
			if (data == null)
				return;

			data.CopyFrom(_data);
		}

		public void UpdateUI() {
			// Restoring the saved value in the finally block keeps the flag set if UpdateUI runs
			// inside another update made by code.
			bool changedByCodeBkp = _changedByCode;
			_changedByCode = true; //用来防止修改界面上的选项引发这个函数

			try {
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its
				// Minimum..Maximum, such as an XOffset of 1500. The controls after the failing one
				// then keep their old values.
				_spinOffsetX.Value = (Decimal)_data.XOffset;
				_spinOffsetY.Value = (Decimal)_data.YOffset;

				_spinSeparationX.Value = (Decimal)_data.XSeparation;
				_spinSeparationY.Value = (Decimal)_data.YSeparation;

				_rbGroupTilePattern.SelectButtonByID((int)_data.TilePattern);
			} finally {
				_changedByCode = changedByCodeBkp;
			}
		}


		private void FireEvent_DataChanged() {
			if (DataChanged != null)
				DataChanged(this, new EventArgs());
		}


		private void CollectDataFromUI() {
			// The (Int32) casts truncate decimal values toward zero, so 2.7 becomes 2.
			_data.XOffset = (Int32)_spinOffsetX.Value;
			_data.YOffset = (Int32)_spinOffsetY.Value;

			_data.XSeparation = (Int32)_spinSeparationX.Value;
			_data.YSeparation = (Int32)_spinSeparationY.Value;

			_data.TilePattern = (TilePattern)_rbGroupTilePattern.GetSelectedButtonID();
		}

		/// <summary>
		/// Switching radio buttons raises CheckedChanged on both buttons, so one switch runs this
		/// twice.
		/// </summary>
		private void OnDataChanged(object sender, EventArgs e) {
			if (_changedByCode)
				return;

			try {
				CollectDataFromUI();
				FireEvent_DataChanged();
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}

		private void UCTileSettings_Load(object sender, EventArgs e) {
			try {
				UpdateUI();
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires each spinner's ValueChanged and each radio button's CheckedChanged to
		/// OnDataChanged, and Load to UCTileSettings_Load.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTileSettings));
			this._picBoxGrid = new System.Windows.Forms.PictureBox();
			this._picBoxDiamond = new System.Windows.Forms.PictureBox();
			this._rbTileGrid = new System.Windows.Forms.RadioButton();
			this._rbTileDiamond = new System.Windows.Forms.RadioButton();
			this._gboxTilePattern = new System.Windows.Forms.GroupBox();
			this._gboxOffset = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._spinOffsetY = new System.Windows.Forms.NumericUpDown();
			this._spinOffsetX = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._gboxSeparation = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this._spinSeparationY = new System.Windows.Forms.NumericUpDown();
			this._spinSeparationX = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._picBoxGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxDiamond)).BeginInit();
			this._gboxTilePattern.SuspendLayout();
			this._gboxOffset.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetX)).BeginInit();
			this._gboxSeparation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinSeparationY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spinSeparationX)).BeginInit();
			this.SuspendLayout();
			// 
			// _picBoxGrid
			// 
			resources.ApplyResources(this._picBoxGrid, "_picBoxGrid");
			this._picBoxGrid.Image = global::minoTec.Controls.Properties.Resources.bullet_grid;
			this._picBoxGrid.Name = "_picBoxGrid";
			this._picBoxGrid.TabStop = false;
			// 
			// _picBoxDiamond
			// 
			resources.ApplyResources(this._picBoxDiamond, "_picBoxDiamond");
			this._picBoxDiamond.Image = global::minoTec.Controls.Properties.Resources.bullet_diamond;
			this._picBoxDiamond.Name = "_picBoxDiamond";
			this._picBoxDiamond.TabStop = false;
			// 
			// _rbTileGrid
			// 
			resources.ApplyResources(this._rbTileGrid, "_rbTileGrid");
			this._rbTileGrid.Name = "_rbTileGrid";
			this._rbTileGrid.TabStop = true;
			this._rbTileGrid.UseVisualStyleBackColor = true;
			this._rbTileGrid.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbTileDiamond
			// 
			resources.ApplyResources(this._rbTileDiamond, "_rbTileDiamond");
			this._rbTileDiamond.Name = "_rbTileDiamond";
			this._rbTileDiamond.TabStop = true;
			this._rbTileDiamond.UseVisualStyleBackColor = true;
			this._rbTileDiamond.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _gboxTilePattern
			// 
			resources.ApplyResources(this._gboxTilePattern, "_gboxTilePattern");
			this._gboxTilePattern.Controls.Add(this._rbTileDiamond);
			this._gboxTilePattern.Controls.Add(this._picBoxDiamond);
			this._gboxTilePattern.Controls.Add(this._rbTileGrid);
			this._gboxTilePattern.Controls.Add(this._picBoxGrid);
			this._gboxTilePattern.Name = "_gboxTilePattern";
			this._gboxTilePattern.TabStop = false;
			// 
			// _gboxOffset
			// 
			resources.ApplyResources(this._gboxOffset, "_gboxOffset");
			this._gboxOffset.Controls.Add(this.label4);
			this._gboxOffset.Controls.Add(this.label3);
			this._gboxOffset.Controls.Add(this._spinOffsetY);
			this._gboxOffset.Controls.Add(this._spinOffsetX);
			this._gboxOffset.Controls.Add(this.label2);
			this._gboxOffset.Controls.Add(this.label1);
			this._gboxOffset.Name = "_gboxOffset";
			this._gboxOffset.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _spinOffsetY
			// 
			resources.ApplyResources(this._spinOffsetY, "_spinOffsetY");
			this._spinOffsetY.Name = "_spinOffsetY";
			this._spinOffsetY.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _spinOffsetX
			// 
			resources.ApplyResources(this._spinOffsetX, "_spinOffsetX");
			this._spinOffsetX.Name = "_spinOffsetX";
			this._spinOffsetX.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _gboxSeparation
			// 
			resources.ApplyResources(this._gboxSeparation, "_gboxSeparation");
			this._gboxSeparation.Controls.Add(this.label5);
			this._gboxSeparation.Controls.Add(this.label6);
			this._gboxSeparation.Controls.Add(this._spinSeparationY);
			this._gboxSeparation.Controls.Add(this._spinSeparationX);
			this._gboxSeparation.Controls.Add(this.label7);
			this._gboxSeparation.Controls.Add(this.label8);
			this._gboxSeparation.Name = "_gboxSeparation";
			this._gboxSeparation.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// _spinSeparationY
			// 
			resources.ApplyResources(this._spinSeparationY, "_spinSeparationY");
			this._spinSeparationY.Name = "_spinSeparationY";
			this._spinSeparationY.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _spinSeparationX
			// 
			resources.ApplyResources(this._spinSeparationX, "_spinSeparationX");
			this._spinSeparationX.Name = "_spinSeparationX";
			this._spinSeparationX.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// UCTileSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gboxSeparation);
			this.Controls.Add(this._gboxOffset);
			this.Controls.Add(this._gboxTilePattern);
			this.Name = "UCTileSettings";
			this.Load += new System.EventHandler(this.UCTileSettings_Load);
			((System.ComponentModel.ISupportInitialize)(this._picBoxGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxDiamond)).EndInit();
			this._gboxTilePattern.ResumeLayout(false);
			this._gboxTilePattern.PerformLayout();
			this._gboxOffset.ResumeLayout(false);
			this._gboxOffset.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinOffsetX)).EndInit();
			this._gboxSeparation.ResumeLayout(false);
			this._gboxSeparation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinSeparationY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spinSeparationX)).EndInit();
			this.ResumeLayout(false);

		}

		private PictureBox _picBoxGrid;
		private PictureBox _picBoxDiamond;
		private RadioButton _rbTileGrid;
		private RadioButton _rbTileDiamond;
		private GroupBox _gboxTilePattern;
		private GroupBox _gboxOffset;
		private Label label2;
		private Label label1;
		private Label label4;
		private Label label3;
		private NumericUpDown _spinOffsetY;
		private NumericUpDown _spinOffsetX;
		private GroupBox _gboxSeparation;
		private Label label5;
		private Label label6;
		private NumericUpDown _spinSeparationY;
		private NumericUpDown _spinSeparationX;
		private Label label7;
		private Label label8;
	}
}
