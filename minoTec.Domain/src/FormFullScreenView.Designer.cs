namespace minoTec.Domain
{
    partial class FormFullScreenView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFullScreenView));
            this._timerIdleChecker = new System.Windows.Forms.Timer(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._btnZoomToFit = new minoTec.Utility.RibbonMenuButton();
            this._btnZoomOut = new minoTec.Utility.RibbonMenuButton();
            this._btnZoomIn = new minoTec.Utility.RibbonMenuButton();
            this._btnExit = new minoTec.Utility.RibbonMenuButton();
            this._panelControl = new minoTec.Utility.RoundConerPanel();
            this._panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _timerIdleChecker
            // 
            this._timerIdleChecker.Interval = 250;
            this._timerIdleChecker.Tick += new System.EventHandler(this.OnTimerIdleChecker_Tick);
            // 
            // _btnZoomToFit
            // 
            resources.ApplyResources(this._btnZoomToFit, "_btnZoomToFit");
            this._btnZoomToFit.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnZoomToFit.BackColor = System.Drawing.Color.Transparent;
            this._btnZoomToFit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnZoomToFit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnZoomToFit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomToFit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnZoomToFit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomToFit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnZoomToFit.DropDownControl = null;
            this._btnZoomToFit.FadingSpeed = 20;
            this._btnZoomToFit.FlatAppearance.BorderSize = 0;
            this._btnZoomToFit.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnZoomToFit.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Right;
            this._btnZoomToFit.Image = global::minoTec.Domain.Properties.Resources.Zoom2Fit24;
            this._btnZoomToFit.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnZoomToFit.ImageOffsetX = 3;
            this._btnZoomToFit.ImageOffsetY = 4;
            this._btnZoomToFit.IsPressed = false;
            this._btnZoomToFit.KeepPress = false;
            this._btnZoomToFit.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnZoomToFit.MenuPos = new System.Drawing.Point(0, 0);
            this._btnZoomToFit.Name = "_btnZoomToFit";
            this._btnZoomToFit.Radius = 8;
            this._btnZoomToFit.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnZoomToFit.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnZoomToFit.SplitDistance = 0;
            this._btnZoomToFit.Title = "";
            this._toolTip.SetToolTip(this._btnZoomToFit, resources.GetString("_btnZoomToFit.ToolTip"));
            this._btnZoomToFit.UseVisualStyleBackColor = true;
            this._btnZoomToFit.Click += new System.EventHandler(this._btnZoomToFit_Click);
            // 
            // _btnZoomOut
            // 
            resources.ApplyResources(this._btnZoomOut, "_btnZoomOut");
            this._btnZoomOut.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnZoomOut.BackColor = System.Drawing.Color.Transparent;
            this._btnZoomOut.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnZoomOut.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnZoomOut.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomOut.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnZoomOut.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomOut.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnZoomOut.DropDownControl = null;
            this._btnZoomOut.FadingSpeed = 20;
            this._btnZoomOut.FlatAppearance.BorderSize = 0;
            this._btnZoomOut.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnZoomOut.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnZoomOut.Image = global::minoTec.Domain.Properties.Resources.zoom_out24;
            this._btnZoomOut.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnZoomOut.ImageOffsetX = 3;
            this._btnZoomOut.ImageOffsetY = 4;
            this._btnZoomOut.IsPressed = false;
            this._btnZoomOut.KeepPress = false;
            this._btnZoomOut.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnZoomOut.MenuPos = new System.Drawing.Point(0, 0);
            this._btnZoomOut.Name = "_btnZoomOut";
            this._btnZoomOut.Radius = 8;
            this._btnZoomOut.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnZoomOut.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnZoomOut.SplitDistance = 0;
            this._btnZoomOut.Title = "";
            this._toolTip.SetToolTip(this._btnZoomOut, resources.GetString("_btnZoomOut.ToolTip"));
            this._btnZoomOut.UseVisualStyleBackColor = true;
            this._btnZoomOut.Click += new System.EventHandler(this._btnZoomOut_Click);
            // 
            // _btnZoomIn
            // 
            resources.ApplyResources(this._btnZoomIn, "_btnZoomIn");
            this._btnZoomIn.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnZoomIn.BackColor = System.Drawing.Color.Transparent;
            this._btnZoomIn.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnZoomIn.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnZoomIn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomIn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnZoomIn.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnZoomIn.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnZoomIn.DropDownControl = null;
            this._btnZoomIn.FadingSpeed = 20;
            this._btnZoomIn.FlatAppearance.BorderSize = 0;
            this._btnZoomIn.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnZoomIn.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Left;
            this._btnZoomIn.Image = global::minoTec.Domain.Properties.Resources.zoom_in24;
            this._btnZoomIn.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnZoomIn.ImageOffsetX = 3;
            this._btnZoomIn.ImageOffsetY = 4;
            this._btnZoomIn.IsPressed = false;
            this._btnZoomIn.KeepPress = false;
            this._btnZoomIn.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnZoomIn.MenuPos = new System.Drawing.Point(0, 0);
            this._btnZoomIn.Name = "_btnZoomIn";
            this._btnZoomIn.Radius = 8;
            this._btnZoomIn.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnZoomIn.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnZoomIn.SplitDistance = 0;
            this._btnZoomIn.Title = "";
            this._toolTip.SetToolTip(this._btnZoomIn, resources.GetString("_btnZoomIn.ToolTip"));
            this._btnZoomIn.UseVisualStyleBackColor = true;
            this._btnZoomIn.Click += new System.EventHandler(this._btnZoomIn_Click);
            // 
            // _btnExit
            // 
            resources.ApplyResources(this._btnExit, "_btnExit");
            this._btnExit.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnExit.BackColor = System.Drawing.Color.Transparent;
            this._btnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnExit.DropDownControl = null;
            this._btnExit.FadingSpeed = 20;
            this._btnExit.FlatAppearance.BorderSize = 0;
            this._btnExit.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnExit.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnExit.Image = global::minoTec.Domain.Properties.Resources.exit;
            this._btnExit.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnExit.ImageOffsetX = 3;
            this._btnExit.ImageOffsetY = 5;
            this._btnExit.IsPressed = false;
            this._btnExit.KeepPress = false;
            this._btnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnExit.MenuPos = new System.Drawing.Point(0, 0);
            this._btnExit.Name = "_btnExit";
            this._btnExit.Radius = 8;
            this._btnExit.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnExit.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnExit.SplitDistance = 0;
            this._btnExit.Title = "";
            this._toolTip.SetToolTip(this._btnExit, resources.GetString("_btnExit.ToolTip"));
            this._btnExit.UseVisualStyleBackColor = false;
            this._btnExit.Click += new System.EventHandler(this._btnExit_Click);
            // 
            // _panelControl
            // 
            resources.ApplyResources(this._panelControl, "_panelControl");
            this._panelControl.BackColor = System.Drawing.Color.Transparent;
            this._panelControl.BorderColor = System.Drawing.Color.DarkGray;
            this._panelControl.Controls.Add(this._btnZoomToFit);
            this._panelControl.Controls.Add(this._btnZoomOut);
            this._panelControl.Controls.Add(this._btnZoomIn);
            this._panelControl.Controls.Add(this._btnExit);
            this._panelControl.Name = "_panelControl";
            this._panelControl.PanelColor = System.Drawing.Color.LightGray;
            this._panelControl.Radius = 4;
            this._toolTip.SetToolTip(this._panelControl, resources.GetString("_panelControl.ToolTip"));
            // 
            // FormFullScreenView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._panelControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormFullScreenView";
            this.ShowInTaskbar = false;
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFullScreenView_FormClosed);
            this.Load += new System.EventHandler(this.FormFullScreenView_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormFullScreenView_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFullScreenView_KeyDown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.FormFullScreenView_Layout);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormFullScreenView_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormFullScreenView_MouseMove);
            this._panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer _timerIdleChecker;
        private Utility.RoundConerPanel _panelControl;
        private Utility.RibbonMenuButton _btnExit;
        private Utility.RibbonMenuButton _btnZoomIn;
        private Utility.RibbonMenuButton _btnZoomOut;
        private System.Windows.Forms.ToolTip _toolTip;
        private Utility.RibbonMenuButton _btnZoomToFit;

    }
}
