namespace minoTec.Controls
{
  partial class UCConfigItems
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfigItems));
      this._panelLayersButton = new System.Windows.Forms.Panel();
      this._toolStrip = new System.Windows.Forms.ToolStrip();
      this._btnAdd = new System.Windows.Forms.ToolStripButton();
      this._btnDelete = new System.Windows.Forms.ToolStripButton();
      this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
      this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
      this._lstBoxLayers = new System.Windows.Forms.ListBox();
      this._panelLayersButton.SuspendLayout();
      this._toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // _panelLayersButton
      // 
      resources.ApplyResources(this._panelLayersButton, "_panelLayersButton");
      this._panelLayersButton.Controls.Add(this._toolStrip);
      this._panelLayersButton.Name = "_panelLayersButton";
      // 
      // _toolStrip
      // 
      resources.ApplyResources(this._toolStrip, "_toolStrip");
      this._toolStrip.BackColor = System.Drawing.Color.Transparent;
      this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAdd,
            this._btnDelete,
            this._btnMoveUp,
            this._btnMoveDown});
      this._toolStrip.Name = "_toolStrip";
      // 
      // _btnAdd
      // 
      resources.ApplyResources(this._btnAdd, "_btnAdd");
      this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._btnAdd.Image = global::minoTec.Controls.Properties.Resources.add;
      this._btnAdd.Name = "_btnAdd";
      this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
      // 
      // _btnDelete
      // 
      resources.ApplyResources(this._btnDelete, "_btnDelete");
      this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._btnDelete.Image = global::minoTec.Controls.Properties.Resources.delete;
      this._btnDelete.Name = "_btnDelete";
      this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
      // 
      // _btnMoveUp
      // 
      resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
      this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._btnMoveUp.Image = global::minoTec.Controls.Properties.Resources.arrow_up_green;
      this._btnMoveUp.Name = "_btnMoveUp";
      this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
      // 
      // _btnMoveDown
      // 
      resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
      this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._btnMoveDown.Image = global::minoTec.Controls.Properties.Resources.arrow_down_green;
      this._btnMoveDown.Name = "_btnMoveDown";
      this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
      // 
      // _lstBoxLayers
      // 
      resources.ApplyResources(this._lstBoxLayers, "_lstBoxLayers");
      this._lstBoxLayers.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this._lstBoxLayers.FormattingEnabled = true;
      this._lstBoxLayers.Name = "_lstBoxLayers";
      this._lstBoxLayers.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._lstBoxLayers_DrawItem);
      this._lstBoxLayers.SelectedIndexChanged += new System.EventHandler(this._lstBoxLayers_SelectedIndexChanged);
      this._lstBoxLayers.KeyDown += new System.Windows.Forms.KeyEventHandler(this._lstBoxLayers_KeyDown);
      // 
      // UCConfigItems
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._lstBoxLayers);
      this.Controls.Add(this._panelLayersButton);
      this.Name = "UCConfigItems";
      this._panelLayersButton.ResumeLayout(false);
      this._panelLayersButton.PerformLayout();
      this._toolStrip.ResumeLayout(false);
      this._toolStrip.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
    private System.Windows.Forms.Panel _panelLayersButton;
    private System.Windows.Forms.ToolStrip _toolStrip;
    private System.Windows.Forms.ToolStripButton _btnAdd;
    private System.Windows.Forms.ToolStripButton _btnDelete;
    private System.Windows.Forms.ToolStripButton _btnMoveUp;
    private System.Windows.Forms.ToolStripButton _btnMoveDown;
    private System.Windows.Forms.ListBox _lstBoxLayers;
  }
}
