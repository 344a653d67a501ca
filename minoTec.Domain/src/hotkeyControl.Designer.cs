namespace minoTec.Domain
{
    partial class HotkeyControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotkeyControl));
            this._lblError = new System.Windows.Forms.Label();
            this._dataGridCommands = new System.Windows.Forms.DataGridView();
            this.colCommandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHotkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReset = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this._pnlNote = new System.Windows.Forms.Panel();
            this._pnlShortcutKey = new System.Windows.Forms.Panel();
            this.gboxShortCut = new System.Windows.Forms.GroupBox();
            this._hotkeyEditor = new minoTec.Controls.ShortcutKeysEditor();
            this.panelMain = new System.Windows.Forms.Panel();
            this.gboxCommands = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridCommands)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this._pnlNote.SuspendLayout();
            this._pnlShortcutKey.SuspendLayout();
            this.gboxShortCut.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.gboxCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblError
            // 
            resources.ApplyResources(this._lblError, "_lblError");
            this._lblError.ForeColor = System.Drawing.Color.Red;
            this._lblError.Name = "_lblError";
            // 
            // _dataGridCommands
            // 
            resources.ApplyResources(this._dataGridCommands, "_dataGridCommands");
            this._dataGridCommands.AllowUserToAddRows = false;
            this._dataGridCommands.AllowUserToDeleteRows = false;
            this._dataGridCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCommandName,
            this.colHotkey});
            this._dataGridCommands.MultiSelect = false;
            this._dataGridCommands.Name = "_dataGridCommands";
            this._dataGridCommands.ReadOnly = true;
            this._dataGridCommands.RowHeadersVisible = false;
            this._dataGridCommands.CurrentCellChanged += new System.EventHandler(this._dataGridCommands_CurrentCellChanged);
            // 
            // colCommandName
            // 
            resources.ApplyResources(this.colCommandName, "colCommandName");
            this.colCommandName.Name = "colCommandName";
            this.colCommandName.ReadOnly = true;
            // 
            // colHotkey
            // 
            resources.ApplyResources(this.colHotkey, "colHotkey");
            this.colHotkey.Name = "colHotkey";
            this.colHotkey.ReadOnly = true;
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Controls.Add(this._pnlNote);
            this.pnlBottom.Controls.Add(this.btnReset);
            this.pnlBottom.Name = "pnlBottom";
            // 
            // _pnlNote
            // 
            resources.ApplyResources(this._pnlNote, "_pnlNote");
            this._pnlNote.Controls.Add(this._lblError);
            this._pnlNote.Name = "_pnlNote";
            // 
            // _pnlShortcutKey
            // 
            resources.ApplyResources(this._pnlShortcutKey, "_pnlShortcutKey");
            this._pnlShortcutKey.Controls.Add(this.gboxShortCut);
            this._pnlShortcutKey.Name = "_pnlShortcutKey";
            // 
            // gboxShortCut
            // 
            resources.ApplyResources(this.gboxShortCut, "gboxShortCut");
            this.gboxShortCut.Controls.Add(this._hotkeyEditor);
            this.gboxShortCut.Name = "gboxShortCut";
            this.gboxShortCut.TabStop = false;
            // 
            // _hotkeyEditor
            // 
            resources.ApplyResources(this._hotkeyEditor, "_hotkeyEditor");
            this._hotkeyEditor.Name = "_hotkeyEditor";
            this._hotkeyEditor.DataChanged += new System.EventHandler(this._hotkeyEditor_DataChanged);
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.gboxCommands);
            this.panelMain.Name = "panelMain";
            // 
            // gboxCommands
            // 
            resources.ApplyResources(this.gboxCommands, "gboxCommands");
            this.gboxCommands.Controls.Add(this._dataGridCommands);
            this.gboxCommands.Name = "gboxCommands";
            this.gboxCommands.TabStop = false;
            // 
            // HotkeyControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this._pnlShortcutKey);
            this.Name = "HotkeyControl";
            this.Load += new System.EventHandler(this.HotkeyControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridCommands)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this._pnlNote.ResumeLayout(false);
            this._pnlShortcutKey.ResumeLayout(false);
            this.gboxShortCut.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.gboxCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _lblError;
        private System.Windows.Forms.DataGridView _dataGridCommands;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel _pnlNote;
        private System.Windows.Forms.Panel _pnlShortcutKey;
        private System.Windows.Forms.GroupBox gboxShortCut;
        private minoTec.Controls.ShortcutKeysEditor _hotkeyEditor;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.GroupBox gboxCommands;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommandName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHotkey;
    }
}
