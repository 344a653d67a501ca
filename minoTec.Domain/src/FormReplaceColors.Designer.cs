using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Domain;
using minoTec.Document;

namespace minoTec.Domain
{
    partial class FormReplaceColors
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReplaceColors));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._toolbar = new System.Windows.Forms.ToolStrip();
            this._btnPreviewReplacement = new System.Windows.Forms.ToolStripButton();
            this._btnPreviewNoReplacement = new System.Windows.Forms.ToolStripButton();
            this._btnSaveToSystem = new System.Windows.Forms.ToolStripButton();
            this._btnLoadFromSystem = new System.Windows.Forms.ToolStripButton();
            this._pnlRight = new System.Windows.Forms.Panel();
            this._lblMatchingToleranceMax = new System.Windows.Forms.Label();
            this._lblMatchingToleranceMin = new System.Windows.Forms.Label();
            this._trackMatchingTolerance = new System.Windows.Forms.TrackBar();
            this._lblMatchingTolerance = new System.Windows.Forms.Label();
            this._pnlNewColor = new System.Windows.Forms.Panel();
            this._gboxNewColor = new System.Windows.Forms.GroupBox();
            this._pnlPickColorNew = new System.Windows.Forms.Panel();
            this._toolStripPickColorNew = new System.Windows.Forms.ToolStrip();
            this._btnPickColorNew = new System.Windows.Forms.ToolStripButton();
            this._btnNewColor = new minoTec.Utility.SelectColorButton();
            this._btnNewColorAlpha = new minoTec.Utility.SelectAlphaButton();
            this._pnlOldColor = new System.Windows.Forms.Panel();
            this._gbOldColor = new System.Windows.Forms.GroupBox();
            this._pnlPickColorOld = new System.Windows.Forms.Panel();
            this._toolStripPickColorOld = new System.Windows.Forms.ToolStrip();
            this._btnPickColorOld = new System.Windows.Forms.ToolStripButton();
            this._btnOldColor = new minoTec.Utility.SelectColorButton();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gridColors = new System.Windows.Forms.DataGridView();
            this.ColOriginalColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNewColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._pnlControlButtons = new System.Windows.Forms.Panel();
            this._toolStripColorItems = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._btnClone = new System.Windows.Forms.ToolStripButton();
            this._btnEmptyAll = new System.Windows.Forms.ToolStripButton();
            this._btnSwap = new System.Windows.Forms.ToolStripButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlBottom.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._toolbar.SuspendLayout();
            this._pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackMatchingTolerance)).BeginInit();
            this._pnlNewColor.SuspendLayout();
            this._gboxNewColor.SuspendLayout();
            this._pnlPickColorNew.SuspendLayout();
            this._toolStripPickColorNew.SuspendLayout();
            this._pnlOldColor.SuspendLayout();
            this._gbOldColor.SuspendLayout();
            this._pnlPickColorOld.SuspendLayout();
            this._toolStripPickColorOld.SuspendLayout();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridColors)).BeginInit();
            this._pnlControlButtons.SuspendLayout();
            this._toolStripColorItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._toolbar);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _toolbar
            // 
            this._toolbar.BackColor = global::System.Drawing.Color.Transparent;
            this._toolbar.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolbar.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this._btnPreviewReplacement,
            this._btnPreviewNoReplacement,
            this._btnSaveToSystem,
            this._btnLoadFromSystem});
            resources.ApplyResources(this._toolbar, "_toolbar");
            this._toolbar.Name = "_toolbar";
            // 
            // _btnPreviewReplacement
            // 
            this._btnPreviewReplacement.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnPreviewReplacement.Image = global::minoTec.Domain.Properties.Resources.flash_yellow;
            resources.ApplyResources(this._btnPreviewReplacement, "_btnPreviewReplacement");
            this._btnPreviewReplacement.Name = "_btnPreviewReplacement";
            this._btnPreviewReplacement.Click += new global::System.EventHandler(this.btnPreviewReplacement_Click);
            // 
            // _btnPreviewNoReplacement
            // 
            this._btnPreviewNoReplacement.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnPreviewNoReplacement.Image = global::minoTec.Domain.Properties.Resources.undo;
            resources.ApplyResources(this._btnPreviewNoReplacement, "_btnPreviewNoReplacement");
            this._btnPreviewNoReplacement.Name = "_btnPreviewNoReplacement";
            this._btnPreviewNoReplacement.Click += new global::System.EventHandler(this._btnPreviewNoReplacement_Click);
            // 
            // _btnSaveToSystem
            // 
            this._btnSaveToSystem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnSaveToSystem.Image = global::minoTec.Domain.Properties.Resources.floppy_disk2;
            resources.ApplyResources(this._btnSaveToSystem, "_btnSaveToSystem");
            this._btnSaveToSystem.Name = "_btnSaveToSystem";
            this._btnSaveToSystem.Click += new System.EventHandler(this._btnSaveToSystem_Click);
            // 
            // _btnLoadFromSystem
            // 
            this._btnLoadFromSystem.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnLoadFromSystem.Image = global::minoTec.Domain.Properties.Resources.folder_up;
            resources.ApplyResources(this._btnLoadFromSystem, "_btnLoadFromSystem");
            this._btnLoadFromSystem.Name = "_btnLoadFromSystem";
            this._btnLoadFromSystem.Click += new global::System.EventHandler(this._btnLoadFromSystem_Click);
            // 
            // _pnlRight
            // 
            this._pnlRight.Controls.Add(this._lblMatchingToleranceMax);
            this._pnlRight.Controls.Add(this._lblMatchingToleranceMin);
            this._pnlRight.Controls.Add(this._trackMatchingTolerance);
            this._pnlRight.Controls.Add(this._lblMatchingTolerance);
            this._pnlRight.Controls.Add(this._pnlNewColor);
            this._pnlRight.Controls.Add(this._pnlOldColor);
            resources.ApplyResources(this._pnlRight, "_pnlRight");
            this._pnlRight.Name = "_pnlRight";
            // 
            // _lblMatchingToleranceMax
            // 
            resources.ApplyResources(this._lblMatchingToleranceMax, "_lblMatchingToleranceMax");
            this._lblMatchingToleranceMax.Name = "_lblMatchingToleranceMax";
            // 
            // _lblMatchingToleranceMin
            // 
            resources.ApplyResources(this._lblMatchingToleranceMin, "_lblMatchingToleranceMin");
            this._lblMatchingToleranceMin.Name = "_lblMatchingToleranceMin";
            // 
            // _trackMatchingTolerance
            // 
            resources.ApplyResources(this._trackMatchingTolerance, "_trackMatchingTolerance");
            this._trackMatchingTolerance.Name = "_trackMatchingTolerance";
            this._trackMatchingTolerance.ValueChanged += new global::System.EventHandler(this.OnDataChanged);
            // 
            // _lblMatchingTolerance
            // 
            resources.ApplyResources(this._lblMatchingTolerance, "_lblMatchingTolerance");
            this._lblMatchingTolerance.Name = "_lblMatchingTolerance";
            // 
            // _pnlNewColor
            // 
            this._pnlNewColor.Controls.Add(this._gboxNewColor);
            resources.ApplyResources(this._pnlNewColor, "_pnlNewColor");
            this._pnlNewColor.Name = "_pnlNewColor";
            // 
            // _gboxNewColor
            // 
            this._gboxNewColor.Controls.Add(this._pnlPickColorNew);
            this._gboxNewColor.Controls.Add(this._btnNewColor);
            this._gboxNewColor.Controls.Add(this._btnNewColorAlpha);
            resources.ApplyResources(this._gboxNewColor, "_gboxNewColor");
            this._gboxNewColor.Name = "_gboxNewColor";
            this._gboxNewColor.TabStop = false;
            // 
            // _pnlPickColorNew
            // 
            this._pnlPickColorNew.Controls.Add(this._toolStripPickColorNew);
            resources.ApplyResources(this._pnlPickColorNew, "_pnlPickColorNew");
            this._pnlPickColorNew.Name = "_pnlPickColorNew";
            // 
            // _toolStripPickColorNew
            // 
            this._toolStripPickColorNew.BackColor = global::System.Drawing.Color.Transparent;
            this._toolStripPickColorNew.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripPickColorNew.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this._btnPickColorNew});
            resources.ApplyResources(this._toolStripPickColorNew, "_toolStripPickColorNew");
            this._toolStripPickColorNew.Name = "_toolStripPickColorNew";
            // 
            // _btnPickColorNew
            // 
            this._btnPickColorNew.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnPickColorNew.Image = global::minoTec.Domain.Properties.Resources.color_picker16;
            resources.ApplyResources(this._btnPickColorNew, "_btnPickColorNew");
            this._btnPickColorNew.Name = "_btnPickColorNew";
            this._btnPickColorNew.Click += new global::System.EventHandler(this._btnPickColorNew_Click);
            // 
            // _btnNewColor
            // 
            this._btnNewColor.Arrow = global::minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnNewColor.BackColor = global::System.Drawing.Color.Transparent;
            this._btnNewColor.ColorBarHeight = 13;
            this._btnNewColor.ColorBarLeft = 4;
            this._btnNewColor.ColorBarTop = 4;
            this._btnNewColor.ColorBarWidth = 15;
            this._btnNewColor.ColorBase = global::System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnNewColor.ColorBaseStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnNewColor.ColorOn = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnNewColor.ColorOnStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnNewColor.ColorPress = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnNewColor.ColorPressStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnNewColor.CurrentColor = global::System.Drawing.Color.Black;
            this._btnNewColor.FadingSpeed = 35;
            this._btnNewColor.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnNewColor, "_btnNewColor");
            this._btnNewColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Bottom;
            this._btnNewColor.HasColor = true;
            this._btnNewColor.HasNoColorOption = false;
            this._btnNewColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnNewColor.ImageOffsetX = 4;
            this._btnNewColor.ImageOffsetY = -1;
            this._btnNewColor.IsPressed = false;
            this._btnNewColor.KeepPress = false;
            this._btnNewColor.MaxImageSize = new global::System.Drawing.Point(0, 0);
            this._btnNewColor.MenuPos = new global::System.Drawing.Point(0, 0);
            this._btnNewColor.Name = "_btnNewColor";
            this._btnNewColor.NoColorOptionCaption = "No Color";
            this._btnNewColor.Radius = 6;
            this._btnNewColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnNewColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnNewColor.SplitDistance = 13;
            this._btnNewColor.Title = "";
            this._toolTip.SetToolTip(this._btnNewColor, resources.GetString("_btnNewColor.ToolTip"));
            this._btnNewColor.UseVisualStyleBackColor = true;
            this._btnNewColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnNewColorAlpha
            // 
            this._btnNewColorAlpha.AlphaValue = 255;
            this._btnNewColorAlpha.Arrow = global::minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnNewColorAlpha.BackColor = global::System.Drawing.Color.Transparent;
            this._btnNewColorAlpha.ColorBase = global::System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnNewColorAlpha.ColorBaseStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnNewColorAlpha.ColorOn = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnNewColorAlpha.ColorOnStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnNewColorAlpha.ColorPress = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnNewColorAlpha.ColorPressStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnNewColorAlpha.FadingSpeed = 35;
            this._btnNewColorAlpha.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnNewColorAlpha, "_btnNewColorAlpha");
            this._btnNewColorAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Bottom;
            this._btnNewColorAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnNewColorAlpha.ImageOffsetX = 3;
            this._btnNewColorAlpha.ImageOffsetY = 0;
            this._btnNewColorAlpha.IsPressed = false;
            this._btnNewColorAlpha.KeepPress = false;
            this._btnNewColorAlpha.MaxImageSize = new global::System.Drawing.Point(0, 0);
            this._btnNewColorAlpha.MenuPos = new global::System.Drawing.Point(0, 0);
            this._btnNewColorAlpha.Name = "_btnNewColorAlpha";
            this._btnNewColorAlpha.Radius = 6;
            this._btnNewColorAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnNewColorAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnNewColorAlpha.SplitDistance = 13;
            this._btnNewColorAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnNewColorAlpha, resources.GetString("_btnNewColorAlpha.ToolTip"));
            this._btnNewColorAlpha.UseVisualStyleBackColor = true;
            this._btnNewColorAlpha.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlOldColor
            // 
            this._pnlOldColor.Controls.Add(this._gbOldColor);
            resources.ApplyResources(this._pnlOldColor, "_pnlOldColor");
            this._pnlOldColor.Name = "_pnlOldColor";
            // 
            // _gbOldColor
            // 
            this._gbOldColor.Controls.Add(this._pnlPickColorOld);
            this._gbOldColor.Controls.Add(this._btnOldColor);
            resources.ApplyResources(this._gbOldColor, "_gbOldColor");
            this._gbOldColor.Name = "_gbOldColor";
            this._gbOldColor.TabStop = false;
            // 
            // _pnlPickColorOld
            // 
            this._pnlPickColorOld.Controls.Add(this._toolStripPickColorOld);
            resources.ApplyResources(this._pnlPickColorOld, "_pnlPickColorOld");
            this._pnlPickColorOld.Name = "_pnlPickColorOld";
            // 
            // _toolStripPickColorOld
            // 
            this._toolStripPickColorOld.BackColor = global::System.Drawing.Color.Transparent;
            this._toolStripPickColorOld.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripPickColorOld.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this._btnPickColorOld});
            resources.ApplyResources(this._toolStripPickColorOld, "_toolStripPickColorOld");
            this._toolStripPickColorOld.Name = "_toolStripPickColorOld";
            // 
            // _btnPickColorOld
            // 
            this._btnPickColorOld.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnPickColorOld.Image = global::minoTec.Domain.Properties.Resources.color_picker16;
            resources.ApplyResources(this._btnPickColorOld, "_btnPickColorOld");
            this._btnPickColorOld.Name = "_btnPickColorOld";
            this._btnPickColorOld.Click += new global::System.EventHandler(this._btnPickColorOld_Click);
            // 
            // _btnOldColor
            // 
            this._btnOldColor.Arrow = global::minoTec.Utility.RibbonMenuButton.EArrow.Right;
            this._btnOldColor.BackColor = global::System.Drawing.Color.Transparent;
            this._btnOldColor.ColorBarHeight = 13;
            this._btnOldColor.ColorBarLeft = 4;
            this._btnOldColor.ColorBarTop = 4;
            this._btnOldColor.ColorBarWidth = 15;
            this._btnOldColor.ColorBase = global::System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnOldColor.ColorBaseStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnOldColor.ColorOn = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnOldColor.ColorOnStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnOldColor.ColorPress = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnOldColor.ColorPressStroke = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnOldColor.CurrentColor = global::System.Drawing.Color.Black;
            this._btnOldColor.FadingSpeed = 35;
            this._btnOldColor.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this._btnOldColor, "_btnOldColor");
            this._btnOldColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Bottom;
            this._btnOldColor.HasColor = true;
            this._btnOldColor.HasNoColorOption = false;
            this._btnOldColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnOldColor.ImageOffsetX = 4;
            this._btnOldColor.ImageOffsetY = -1;
            this._btnOldColor.IsPressed = false;
            this._btnOldColor.KeepPress = false;
            this._btnOldColor.MaxImageSize = new global::System.Drawing.Point(0, 0);
            this._btnOldColor.MenuPos = new global::System.Drawing.Point(0, 0);
            this._btnOldColor.Name = "_btnOldColor";
            this._btnOldColor.NoColorOptionCaption = "No Color";
            this._btnOldColor.Radius = 6;
            this._btnOldColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.No;
            this._btnOldColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnOldColor.SplitDistance = 13;
            this._btnOldColor.Title = "";
            this._toolTip.SetToolTip(this._btnOldColor, resources.GetString("_btnOldColor.ToolTip"));
            this._btnOldColor.UseVisualStyleBackColor = true;
            this._btnOldColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gridColors);
            this._pnlMain.Controls.Add(this._pnlControlButtons);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gridColors
            // 
            this._gridColors.AllowUserToAddRows = false;
            this._gridColors.AllowUserToDeleteRows = false;
            this._gridColors.AllowUserToResizeColumns = false;
            this._gridColors.AllowUserToResizeRows = false;
            this._gridColors.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._gridColors.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.ColOriginalColor,
            this.ColNewColor});
            resources.ApplyResources(this._gridColors, "_gridColors");
            this._gridColors.MultiSelect = false;
            this._gridColors.Name = "_gridColors";
            this._gridColors.ReadOnly = true;
            this._gridColors.RowHeadersVisible = false;
            this._gridColors.RowTemplate.Height = 30;
            this._gridColors.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._gridColors.CellPainting += new global::System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._gridColors_CellPainting);
            this._gridColors.CurrentCellChanged += new global::System.EventHandler(this._gridColors_CurrentCellChanged);
            // 
            // ColOriginalColor
            // 
            resources.ApplyResources(this.ColOriginalColor, "ColOriginalColor");
            this.ColOriginalColor.Name = "ColOriginalColor";
            this.ColOriginalColor.ReadOnly = true;
            this.ColOriginalColor.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColNewColor
            // 
            resources.ApplyResources(this.ColNewColor, "ColNewColor");
            this.ColNewColor.Name = "ColNewColor";
            this.ColNewColor.ReadOnly = true;
            this.ColNewColor.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _pnlControlButtons
            // 
            this._pnlControlButtons.Controls.Add(this._toolStripColorItems);
            resources.ApplyResources(this._pnlControlButtons, "_pnlControlButtons");
            this._pnlControlButtons.Name = "_pnlControlButtons";
            // 
            // _toolStripColorItems
            // 
            this._toolStripColorItems.BackColor = global::System.Drawing.Color.Transparent;
            this._toolStripColorItems.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStripColorItems.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this._btnAdd,
            this._btnDelete,
            this._btnMoveUp,
            this._btnMoveDown,
            this._btnClone,
            this._btnEmptyAll,
            this._btnSwap});
            resources.ApplyResources(this._toolStripColorItems, "_toolStripColorItems");
            this._toolStripColorItems.Name = "_toolStripColorItems";
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new global::System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new global::System.EventHandler(this._btnDelete_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new global::System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new global::System.EventHandler(this._btnMoveDown_Click);
            // 
            // _btnClone
            // 
            this._btnClone.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new global::System.EventHandler(this._btnClone_Click);
            // 
            // _btnEmptyAll
            // 
            this._btnEmptyAll.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnEmptyAll.Image = global::minoTec.Domain.Properties.Resources.garbage;
            resources.ApplyResources(this._btnEmptyAll, "_btnEmptyAll");
            this._btnEmptyAll.Name = "_btnEmptyAll";
            this._btnEmptyAll.Click += new global::System.EventHandler(this._btnEmptyAll_Click);
            // 
            // _btnSwap
            // 
            this._btnSwap.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._btnSwap, "_btnSwap");
            this._btnSwap.Name = "_btnSwap";
            this._btnSwap.Click += new global::System.EventHandler(this._btnSwap_Click);
            // 
            // FormReplaceColors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlRight);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReplaceColors";
            this.Load += new global::System.EventHandler(this.FormReplaceColors_Load);
            this.Resize += new System.EventHandler(this.FormReplaceColors_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._toolbar.ResumeLayout(false);
            this._toolbar.PerformLayout();
            this._pnlRight.ResumeLayout(false);
            this._pnlRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trackMatchingTolerance)).EndInit();
            this._pnlNewColor.ResumeLayout(false);
            this._gboxNewColor.ResumeLayout(false);
            this._pnlPickColorNew.ResumeLayout(false);
            this._pnlPickColorNew.PerformLayout();
            this._toolStripPickColorNew.ResumeLayout(false);
            this._toolStripPickColorNew.PerformLayout();
            this._pnlOldColor.ResumeLayout(false);
            this._gbOldColor.ResumeLayout(false);
            this._pnlPickColorOld.ResumeLayout(false);
            this._pnlPickColorOld.PerformLayout();
            this._toolStripPickColorOld.ResumeLayout(false);
            this._toolStripPickColorOld.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridColors)).EndInit();
            this._pnlControlButtons.ResumeLayout(false);
            this._pnlControlButtons.PerformLayout();
            this._toolStripColorItems.ResumeLayout(false);
            this._toolStripColorItems.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlRight;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.DataGridView _gridColors;
        private System.Windows.Forms.Panel _pnlControlButtons;
        private System.Windows.Forms.ToolStrip _toolStripColorItems;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnClone;
        private System.Windows.Forms.GroupBox _gbOldColor;
        private System.Windows.Forms.Panel _pnlOldColor;
        private SelectAlphaButton _btnNewColorAlpha;
        private System.Windows.Forms.Panel _pnlNewColor;
        private System.Windows.Forms.GroupBox _gboxNewColor;


        private SelectColorButton _btnNewColor;
        private SelectColorButton _btnOldColor;
        private System.Windows.Forms.Label _lblMatchingToleranceMax;
        private System.Windows.Forms.Label _lblMatchingToleranceMin;
        private System.Windows.Forms.TrackBar _trackMatchingTolerance;
        private System.Windows.Forms.Label _lblMatchingTolerance;
        private System.Windows.Forms.ToolStripButton _btnSwap;
        private System.Windows.Forms.Panel _pnlPickColorNew;
        private System.Windows.Forms.ToolStrip _toolStripPickColorNew;
        private System.Windows.Forms.ToolStripButton _btnPickColorNew;
        private System.Windows.Forms.Panel _pnlPickColorOld;
        private System.Windows.Forms.ToolStrip _toolStripPickColorOld;
        private System.Windows.Forms.ToolStripButton _btnPickColorOld;
        private ToolTip _toolTip;
        private System.Windows.Forms.ToolStripButton _btnEmptyAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColOriginalColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNewColor;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.ToolStrip _toolbar;
        private System.Windows.Forms.ToolStripButton _btnPreviewReplacement;
        private System.Windows.Forms.ToolStripButton _btnPreviewNoReplacement;
        private System.Windows.Forms.ToolStripButton _btnSaveToSystem;
        private System.Windows.Forms.ToolStripButton _btnLoadFromSystem;
    }
}
