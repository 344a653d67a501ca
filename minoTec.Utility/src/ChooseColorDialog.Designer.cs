namespace minoTec.Utility
{
    partial class ChooseColorDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ChooseColorDialog ) );
            this._txtHex = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._spinBlue = new System.Windows.Forms.NumericUpDown();
            this._spinGreen = new System.Windows.Forms.NumericUpDown();
            this._spinRed = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._pnlSample = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._sliderRed = new minoTec.Utility.CustomSlider();
            this._sliderBlue = new minoTec.Utility.CustomSlider();
            this._sliderGreen = new minoTec.Utility.CustomSlider();
            this.panel2 = new System.Windows.Forms.Panel();
            this._sliderHue = new minoTec.Utility.CustomSlider();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._spinHue = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this._sliderValue = new minoTec.Utility.CustomSlider();
            this._spinSaturation = new System.Windows.Forms.NumericUpDown();
            this._spinValue = new System.Windows.Forms.NumericUpDown();
            this._sliderSaturation = new minoTec.Utility.CustomSlider();
            this.cBoxColorPicker = new System.Windows.Forms.CheckBox();
            this._toolTip = new System.Windows.Forms.ToolTip();
            this._ucColorWheel = new minoTec.Utility.UCColorWheel();
            this._uiSeparatorHSV = new minoTec.Utility.UISeparator();
            this._uiSeparatorRGB = new minoTec.Utility.UISeparator();
            ( (System.ComponentModel.ISupportInitialize)( this._spinBlue ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinGreen ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinRed ) ).BeginInit();
            this._pnlButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this._spinHue ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinSaturation ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinValue ) ).BeginInit();
            this.SuspendLayout();
            // 
            // _txtHex
            // 
            resources.ApplyResources( this._txtHex, "_txtHex" );
            this._txtHex.Name = "_txtHex";
            this._txtHex.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this._txtHex_KeyPress );
            this._txtHex.Validating += new System.ComponentModel.CancelEventHandler( this._txtHex_Validating );
            this._txtHex.Validated += new System.EventHandler( this.OnDataChanged );
            // 
            // label4
            // 
            resources.ApplyResources( this.label4, "label4" );
            this.label4.Name = "label4";
            // 
            // _spinBlue
            // 
            resources.ApplyResources( this._spinBlue, "_spinBlue" );
            this._spinBlue.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinBlue.Name = "_spinBlue";
            this._spinBlue.ValueChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _spinGreen
            // 
            resources.ApplyResources( this._spinGreen, "_spinGreen" );
            this._spinGreen.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinGreen.Name = "_spinGreen";
            this._spinGreen.ValueChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _spinRed
            // 
            resources.ApplyResources( this._spinRed, "_spinRed" );
            this._spinRed.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinRed.Name = "_spinRed";
            this._spinRed.ValueChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // label3
            // 
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources( this._btnOK, "_btnOK" );
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this._btnCancel, "_btnCancel" );
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _pnlSample
            // 
            this._pnlSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources( this._pnlSample, "_pnlSample" );
            this._pnlSample.Name = "_pnlSample";
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add( this._btnCancel );
            this._pnlButtons.Controls.Add( this._btnOK );
            resources.ApplyResources( this._pnlButtons, "_pnlButtons" );
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this._sliderRed );
            this.panel1.Controls.Add( this._txtHex );
            this.panel1.Controls.Add( this.label3 );
            this.panel1.Controls.Add( this.label2 );
            this.panel1.Controls.Add( this.label4 );
            this.panel1.Controls.Add( this._spinRed );
            this.panel1.Controls.Add( this.label1 );
            this.panel1.Controls.Add( this._sliderBlue );
            this.panel1.Controls.Add( this._spinGreen );
            this.panel1.Controls.Add( this._spinBlue );
            this.panel1.Controls.Add( this._sliderGreen );
            resources.ApplyResources( this.panel1, "panel1" );
            this.panel1.Name = "panel1";
            // 
            // _sliderRed
            // 
            this._sliderRed.AdjustPointerPosition = 0;
            this._sliderRed.ContentPainter = null;
            this._sliderRed.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderRed, "_sliderRed" );
            this._sliderRed.MaxValue = 255;
            this._sliderRed.MinValue = 0;
            this._sliderRed.Name = "_sliderRed";
            this._sliderRed.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderRed.TabStop = false;
            this._sliderRed.Value = 0;
            this._sliderRed.DataChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _sliderBlue
            // 
            this._sliderBlue.AdjustPointerPosition = 0;
            this._sliderBlue.ContentPainter = null;
            this._sliderBlue.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderBlue, "_sliderBlue" );
            this._sliderBlue.MaxValue = 255;
            this._sliderBlue.MinValue = 0;
            this._sliderBlue.Name = "_sliderBlue";
            this._sliderBlue.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderBlue.TabStop = false;
            this._sliderBlue.Value = 0;
            this._sliderBlue.DataChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _sliderGreen
            // 
            this._sliderGreen.AdjustPointerPosition = 0;
            this._sliderGreen.ContentPainter = null;
            this._sliderGreen.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderGreen, "_sliderGreen" );
            this._sliderGreen.MaxValue = 255;
            this._sliderGreen.MinValue = 0;
            this._sliderGreen.Name = "_sliderGreen";
            this._sliderGreen.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderGreen.TabStop = false;
            this._sliderGreen.Value = 0;
            this._sliderGreen.DataChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this._sliderHue );
            this.panel2.Controls.Add( this.label5 );
            this.panel2.Controls.Add( this.label6 );
            this.panel2.Controls.Add( this._spinHue );
            this.panel2.Controls.Add( this.label8 );
            this.panel2.Controls.Add( this._sliderValue );
            this.panel2.Controls.Add( this._spinSaturation );
            this.panel2.Controls.Add( this._spinValue );
            this.panel2.Controls.Add( this._sliderSaturation );
            resources.ApplyResources( this.panel2, "panel2" );
            this.panel2.Name = "panel2";
            // 
            // _sliderHue
            // 
            this._sliderHue.AdjustPointerPosition = 0;
            this._sliderHue.ContentPainter = null;
            this._sliderHue.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderHue, "_sliderHue" );
            this._sliderHue.MaxValue = 255;
            this._sliderHue.MinValue = 0;
            this._sliderHue.Name = "_sliderHue";
            this._sliderHue.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderHue.TabStop = false;
            this._sliderHue.Value = 0;
            this._sliderHue.DataChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // label5
            // 
            resources.ApplyResources( this.label5, "label5" );
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources( this.label6, "label6" );
            this.label6.Name = "label6";
            // 
            // _spinHue
            // 
            resources.ApplyResources( this._spinHue, "_spinHue" );
            this._spinHue.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinHue.Name = "_spinHue";
            this._spinHue.ValueChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // label8
            // 
            resources.ApplyResources( this.label8, "label8" );
            this.label8.Name = "label8";
            // 
            // _sliderValue
            // 
            this._sliderValue.AdjustPointerPosition = 0;
            this._sliderValue.ContentPainter = null;
            this._sliderValue.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderValue, "_sliderValue" );
            this._sliderValue.MaxValue = 255;
            this._sliderValue.MinValue = 0;
            this._sliderValue.Name = "_sliderValue";
            this._sliderValue.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderValue.TabStop = false;
            this._sliderValue.Value = 0;
            this._sliderValue.DataChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // _spinSaturation
            // 
            resources.ApplyResources( this._spinSaturation, "_spinSaturation" );
            this._spinSaturation.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinSaturation.Name = "_spinSaturation";
            this._spinSaturation.ValueChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // _spinValue
            // 
            resources.ApplyResources( this._spinValue, "_spinValue" );
            this._spinValue.Maximum = new decimal( new int[] { 255, 0, 0, 0 } );
            this._spinValue.Name = "_spinValue";
            this._spinValue.ValueChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // _sliderSaturation
            // 
            this._sliderSaturation.AdjustPointerPosition = 0;
            this._sliderSaturation.ContentPainter = null;
            this._sliderSaturation.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources( this._sliderSaturation, "_sliderSaturation" );
            this._sliderSaturation.MaxValue = 255;
            this._sliderSaturation.MinValue = 0;
            this._sliderSaturation.Name = "_sliderSaturation";
            this._sliderSaturation.SlideBarPadding = new System.Windows.Forms.Padding( 4, 2, 4, 13 );
            this._sliderSaturation.TabStop = false;
            this._sliderSaturation.Value = 0;
            this._sliderSaturation.DataChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // cBoxColorPicker
            // 
            resources.ApplyResources( this.cBoxColorPicker, "cBoxColorPicker" );
            this.cBoxColorPicker.Image = global::minoTec.Utility.Properties.Resources.color_picker;
            this.cBoxColorPicker.Name = "cBoxColorPicker";
            this._toolTip.SetToolTip( this.cBoxColorPicker, resources.GetString( "cBoxColorPicker.ToolTip" ) );
            this.cBoxColorPicker.UseVisualStyleBackColor = true;
            this.cBoxColorPicker.CheckedChanged += new System.EventHandler( this.cBoxColorPicker_CheckedChanged );
            // 
            // _ucColorWheel
            // 
            resources.ApplyResources( this._ucColorWheel, "_ucColorWheel" );
            this._ucColorWheel.Name = "_ucColorWheel";
            this._ucColorWheel.NeedDrawSelectionCircle = true;
            this._ucColorWheel.DataChanged += new System.EventHandler( this.OnHSVDataChanged );
            // 
            // _uiSeparatorHSV
            // 
            this._uiSeparatorHSV.GapBetweenTitleAndLine = 4;
            resources.ApplyResources( this._uiSeparatorHSV, "_uiSeparatorHSV" );
            this._uiSeparatorHSV.Name = "_uiSeparatorHSV";
            this._uiSeparatorHSV.Title = "HSV";
            // 
            // _uiSeparatorRGB
            // 
            this._uiSeparatorRGB.GapBetweenTitleAndLine = 4;
            resources.ApplyResources( this._uiSeparatorRGB, "_uiSeparatorRGB" );
            this._uiSeparatorRGB.Name = "_uiSeparatorRGB";
            this._uiSeparatorRGB.Title = "RGB";
            // 
            // ChooseColorDialog
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add( this.cBoxColorPicker );
            this.Controls.Add( this._pnlSample );
            this.Controls.Add( this._ucColorWheel );
            this.Controls.Add( this.panel2 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this._uiSeparatorHSV );
            this.Controls.Add( this._uiSeparatorRGB );
            this.Controls.Add( this._pnlButtons );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseColorDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ChooseColorDialog_FormClosing );
            this.Load += new System.EventHandler( this.ChooseColorDialog_Load );
            ( (System.ComponentModel.ISupportInitialize)( this._spinBlue ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinGreen ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinRed ) ).EndInit();
            this._pnlButtons.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout( false );
            this.panel2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this._spinHue ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinSaturation ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this._spinValue ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private CustomSlider _sliderBlue;
        private CustomSlider _sliderGreen;
        private System.Windows.Forms.NumericUpDown _spinBlue;
        private System.Windows.Forms.NumericUpDown _spinGreen;
        private System.Windows.Forms.NumericUpDown _spinRed;
        private CustomSlider _sliderRed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.TextBox _txtHex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel _pnlSample;
        private System.Windows.Forms.Panel _pnlButtons;
        private UISeparator _uiSeparatorRGB;
        private UISeparator _uiSeparatorHSV;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private CustomSlider _sliderHue;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown _spinHue;
        private System.Windows.Forms.Label label8;
        private CustomSlider _sliderValue;
        private System.Windows.Forms.NumericUpDown _spinSaturation;
        private System.Windows.Forms.NumericUpDown _spinValue;
        private CustomSlider _sliderSaturation;
        private UCColorWheel _ucColorWheel;
        private System.Windows.Forms.CheckBox cBoxColorPicker;
        private System.Windows.Forms.ToolTip _toolTip;
    }
}
