using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    public class ImageSizesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabPagePaperSize;
        private System.Windows.Forms.TabPage _tabPageDisplaySize;
        private PageSizesControl     _pageSizesControl;
        private DisplaySizesControl  _displaySizesControl;
        #region Class Events

        public event EventHandler DataChanged;

        void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        public ImageSizesControl()
        {
            InitializeComponent();
        }

        #region public methods

        public void SetData(PageSizes pageSizes, DisplaySizes displaySizes)
        {
            _pageSizesControl.SetData(pageSizes);
            _displaySizesControl.SetData(displaySizes);
        }

        public void GetData(PageSizes pageSizes, DisplaySizes displaySizes)
        {
            _pageSizesControl.GetData(pageSizes);
            _displaySizesControl.GetData(displaySizes);
        }

        #endregion

        #region UI Event handlers

        private void ImageSizesControl_Load(object sender, EventArgs e)
        {
            try
            {
                _tabControl.SelectedTab = _tabPagePaperSize;
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                FireEvent_DataChanged();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }
        
        #endregion

        #region Component Designer generated code
        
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
        /// Required method for Designner support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSizesControl));
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPagePaperSize = new System.Windows.Forms.TabPage();
            this._pageSizesControl = new PageSizesControl();
            this._tabPageDisplaySize = new System.Windows.Forms.TabPage();
            this._displaySizesControl = new DisplaySizesControl();
            this._tabControl.SuspendLayout();
            this._tabPagePaperSize.SuspendLayout();
            this._tabPageDisplaySize.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this._tabPagePaperSize);
            this._tabControl.Controls.Add(this._tabPageDisplaySize);
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            // 
            // _tabPagePaperSize
            // 
            this._tabPagePaperSize.Controls.Add(this._pageSizesControl);
            resources.ApplyResources(this._tabPagePaperSize, "_tabPagePaperSize");
            this._tabPagePaperSize.Name = "_tabPagePaperSize";
            this._tabPagePaperSize.UseVisualStyleBackColor = true;
            // 
            // _pageSizesControl
            // 
            resources.ApplyResources(this._pageSizesControl, "_pageSizesControl");
            this._pageSizesControl.Name = "_pageSizesControl";
            this._pageSizesControl.DataChanged += OnDataChanged;
            // 
            // _tabPageDisplaySize
            // 
            this._tabPageDisplaySize.Controls.Add(this._displaySizesControl);
            resources.ApplyResources(this._tabPageDisplaySize, "_tabPageDisplaySize");
            this._tabPageDisplaySize.Name = "_tabPageDisplaySize";
            this._tabPageDisplaySize.UseVisualStyleBackColor = true;
            // 
            // _displaySizesControl
            // 
            resources.ApplyResources(this._displaySizesControl, "_displaySizesControl");
            this._displaySizesControl.Name = "_displaySizesControl";
            this._displaySizesControl.DataChanged += OnDataChanged;
            // 
            // ImageSizesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Name = "ImageSizesControl";
            this.Load += ImageSizesControl_Load;
            this._tabControl.ResumeLayout(false);
            this._tabPagePaperSize.ResumeLayout(false);
            this._tabPageDisplaySize.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
