/*
 * Lets the user maintain a list of line styles in a fixed dialog: the caller loads a collection
 * with SetData, the user adds, clones, edits, deletes, reorders or resets items in the embedded
 * UCLineStyles gallery, and the caller reads the result back with GetData. Each toolbar action
 * changes the gallery and then calls SetControlStatus to update the toolbar buttons. The shared
 * _changedByCode flag is raised around these code-driven changes so the gallery's
 * CurrentItemChanged handler does not refresh the buttons partway through.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
 public class FormLineStyles : System.Windows.Forms.Form
 {
  #region Default code
#pragma warning disable 1591
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Panel _panelBottom;
  private System.Windows.Forms.Button _btnCancel;
  private System.Windows.Forms.Button _btnOK;
  private System.Windows.Forms.Panel _panelTop;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Panel _panelControls;
  private System.Windows.Forms.Panel _panelButtons;
  private System.Windows.Forms.ToolStrip _toolStrip;
  private System.Windows.Forms.ToolStripButton _btnEdit;
  private System.Windows.Forms.ToolStripButton _btnAdd;
  private System.Windows.Forms.ToolStripButton _btnDelete;
  private System.Windows.Forms.ToolStripButton _btnClone;
  private System.Windows.Forms.ToolStripButton _btnMoveUp;
  private System.Windows.Forms.ToolStripButton _btnMoveDown;
  private System.Windows.Forms.Panel _panelMain;
  private minoTec.Controls.UCLineStyles _ucLineStyles;
  private System.Windows.Forms.Button _btnReset;
  private ToolTip _toolTip;

  /// <summary>
  /// Disposing the components container also disposes the tooltip created with it.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   if (disposing && components != null)
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLineStyles));
   this._panelBottom = new System.Windows.Forms.Panel();
   this._btnCancel = new System.Windows.Forms.Button();
   this._btnOK = new System.Windows.Forms.Button();
   this._panelTop = new System.Windows.Forms.Panel();
   this.label1 = new System.Windows.Forms.Label();
   this._panelControls = new System.Windows.Forms.Panel();
   this._btnReset = new System.Windows.Forms.Button();
   this._panelButtons = new System.Windows.Forms.Panel();
   this._toolStrip = new System.Windows.Forms.ToolStrip();
   this._btnEdit = new System.Windows.Forms.ToolStripButton();
   this._btnAdd = new System.Windows.Forms.ToolStripButton();
   this._btnDelete = new System.Windows.Forms.ToolStripButton();
   this._btnClone = new System.Windows.Forms.ToolStripButton();
   this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
   this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
   this._panelMain = new System.Windows.Forms.Panel();
   this._ucLineStyles = new minoTec.Controls.UCLineStyles();
   this._toolTip = new ToolTip(this.components);
   this._panelBottom.SuspendLayout();
   this._panelTop.SuspendLayout();
   this._panelControls.SuspendLayout();
   this._panelButtons.SuspendLayout();
   this._toolStrip.SuspendLayout();
   this._panelMain.SuspendLayout();
   this.SuspendLayout();
   // 
   // _panelBottom
   // 
   resources.ApplyResources(this._panelBottom, "_panelBottom");
   this._panelBottom.Controls.Add(this._btnCancel);
   this._panelBottom.Controls.Add(this._btnOK);
   this._panelBottom.Name = "_panelBottom";
   this._toolTip.SetToolTip(this._panelBottom, resources.GetString("_panelBottom.ToolTip"));
   // 
   // _btnCancel
   // 
   resources.ApplyResources(this._btnCancel, "_btnCancel");
   this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this._btnCancel.Name = "_btnCancel";
   this._toolTip.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
   this._btnCancel.UseVisualStyleBackColor = true;
   // 
   // _btnOK
   // 
   resources.ApplyResources(this._btnOK, "_btnOK");
   this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
   this._btnOK.Name = "_btnOK";
   this._toolTip.SetToolTip(this._btnOK, resources.GetString("_btnOK.ToolTip"));
   this._btnOK.UseVisualStyleBackColor = true;
   // 
   // _panelTop
   // 
   resources.ApplyResources(this._panelTop, "_panelTop");
   this._panelTop.Controls.Add(this.label1);
   this._panelTop.Name = "_panelTop";
   this._toolTip.SetToolTip(this._panelTop, resources.GetString("_panelTop.ToolTip"));
   // 
   // label1
   // 
   resources.ApplyResources(this.label1, "label1");
   this.label1.Name = "label1";
   this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
   // 
   // _panelControls
   // 
   resources.ApplyResources(this._panelControls, "_panelControls");
   this._panelControls.Controls.Add(this._btnReset);
   this._panelControls.Controls.Add(this._panelButtons);
   this._panelControls.Name = "_panelControls";
   this._toolTip.SetToolTip(this._panelControls, resources.GetString("_panelControls.ToolTip"));
   // 
   // _btnReset
   // 
   resources.ApplyResources(this._btnReset, "_btnReset");
   this._btnReset.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
   this._btnReset.Name = "_btnReset";
   this._toolTip.SetToolTip(this._btnReset, resources.GetString("_btnReset.ToolTip"));
   this._btnReset.UseVisualStyleBackColor = true;
   this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
   // 
   // _panelButtons
   // 
   resources.ApplyResources(this._panelButtons, "_panelButtons");
   this._panelButtons.Controls.Add(this._toolStrip);
   this._panelButtons.Name = "_panelButtons";
   this._toolTip.SetToolTip(this._panelButtons, resources.GetString("_panelButtons.ToolTip"));
   // 
   // _toolStrip
   // 
   resources.ApplyResources(this._toolStrip, "_toolStrip");
   this._toolStrip.BackColor = System.Drawing.Color.Transparent;
   this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
   this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnEdit,
            this._btnAdd,
            this._btnDelete,
            this._btnClone,
            this._btnMoveUp,
            this._btnMoveDown});
   this._toolStrip.Name = "_toolStrip";
   this._toolTip.SetToolTip(this._toolStrip, resources.GetString("_toolStrip.ToolTip"));
    //
    //_btnEdit
    //
   resources.ApplyResources(this._btnEdit, "_btnEdit");
   this._btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnEdit.Image = global::minoTec.Domain.Properties.Resources.edit;
   this._btnEdit.Name = "_btnEdit";
   this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
   // 
   // _btnAdd
   // 
   resources.ApplyResources(this._btnAdd, "_btnAdd");
   this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
   this._btnAdd.Name = "_btnAdd";
   this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
   // 
   // _btnDelete
   // 
   resources.ApplyResources(this._btnDelete, "_btnDelete");
   this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
   this._btnDelete.Name = "_btnDelete";
   this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
   // 
   // _btnClone
   // 
   resources.ApplyResources(this._btnClone, "_btnClone");
   this._btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnClone.Image = global::minoTec.Domain.Properties.Resources.copy;
   this._btnClone.Name = "_btnClone";
   this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
   // 
   // _btnMoveUp
   // 
   resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
   this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
   this._btnMoveUp.Name = "_btnMoveUp";
   this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
   // 
   // _btnMoveDown
   // 
   resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
   this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
   this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
   this._btnMoveDown.Name = "_btnMoveDown";
   this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
   // 
   // _panelMain
   // 
   resources.ApplyResources(this._panelMain, "_panelMain");
   this._panelMain.Controls.Add(this._ucLineStyles);
   this._panelMain.Name = "_panelMain";
   this._toolTip.SetToolTip(this._panelMain, resources.GetString("_panelMain.ToolTip"));
   // 
   // _ucLineStyles
   // 
   resources.ApplyResources(this._ucLineStyles, "_ucLineStyles");
   this._ucLineStyles.CurrentItemIndex = -1;
   this._ucLineStyles.Name = "_ucLineStyles";
   this._ucLineStyles.ShowHeader = true;
   this._ucLineStyles.ShowName = true;
   this._toolTip.SetToolTip(this._ucLineStyles, resources.GetString("_ucLineStyles.ToolTip"));
   this._ucLineStyles.CurrentItemChanged += new System.EventHandler(this._ucLineStyles_CurrentItemChanged);
   this._ucLineStyles.AskToDeleteCurrentItem += new System.EventHandler(this._ucLineStyles_AskToDeleteCurrentItem);
   this._ucLineStyles.AskToEditCurrentItem += new System.EventHandler(this._ucLineStyles_AskToEditCurrentItem);
   // 
   // FormLineStyles
   // 
   resources.ApplyResources(this, "$this");
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.CancelButton = this._btnCancel;
   this.Controls.Add(this._panelMain);
   this.Controls.Add(this._panelControls);
   this.Controls.Add(this._panelBottom);
   this.Controls.Add(this._panelTop);
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "FormLineStyles";
   this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
   this.Load += new System.EventHandler(this.FormLineStyles_Load);
   this.Resize += new System.EventHandler(this.FormLineStyles_Resize);
   this._panelBottom.ResumeLayout(false);
   this._panelTop.ResumeLayout(false);
   this._panelTop.PerformLayout();
   this._panelControls.ResumeLayout(false);
   this._panelButtons.ResumeLayout(false);
   this._panelButtons.PerformLayout();
   this._toolStrip.ResumeLayout(false);
   this._toolStrip.PerformLayout();
   this._panelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }

#pragma warning restore 1591

  #endregion


  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="dialogFactory">An IDialogFactory implementation instance</param>
  public FormLineStyles(IDialogFactory dialogFactory)
  {
   _dialogFactory = dialogFactory;
   InitializeComponent();
   // InitMembers must follow InitializeComponent because it sets the renderer on the tool strip
   // created there.
   InitMembers();
  }

  #region Members and members initialization

  /// <summary>
  /// True while a handler changes the gallery itself; each such handler saves the old value and
  /// restores it after its catch block, so the flag is reset even when an error was shown.
  /// </summary>
  private bool _changedByCode;
  /// <summary>
  /// Form-owned copy filled by SetData and by reset; the gallery is loaded from its Data, while
  /// GetData reads items back from the gallery.
  /// </summary>
  private LineStyleCollection _lineStyles;
  private IDialogFactory _dialogFactory;


  private void InitMembers()
  {
   _lineStyles = new LineStyleCollection();

   _toolStrip.Renderer = new CustomToolStripSystemRenderer();

  }

  #endregion


  private void FormLineStyles_Load(object sender, System.EventArgs e)
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    UtilUI.HCenterControls(_panelBottom, new Control[] { _btnOK, _btnCancel });

    // Selects the first item on opening; because the flag is set, any resulting change event skips
    // the button refresh, and SetControlStatus is called explicitly below.
    _ucLineStyles.CurrentItemIndex = 0;
    _ucLineStyles.Focus();
    SetControlStatus();
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void FormLineStyles_Resize(object sender, System.EventArgs e)
  {
   try
   {
    UtilUI.HCenterControls(_panelBottom, new Control[] { _btnOK, _btnCancel });
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
  }

  private void _btnAdd_Click(object sender, System.EventArgs e)
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    LineStyleGalleryItem item = new LineStyleGalleryItem(LineStyle.ConstructDefaultStyle(), Resources.FormLineStyles_NewStyle);
    _ucLineStyles.AddItem(item);

    // The new item is appended, so the last index selects it: with four items before the add,
    // ItemCount is 5 and index 4 becomes current.
    int index = _ucLineStyles.ItemCount - 1;
    _ucLineStyles.TrySetCurrentItem(index);

    SetControlStatus();
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void _btnClone_Click(object sender, System.EventArgs e)
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    LineStyleGalleryItem item = _ucLineStyles.CurrentItem;
    // With no current item nothing is cloned, but button states are still refreshed.
    if (item != null)
    {
     LineStyleGalleryItem newItem = new LineStyleGalleryItem();
     newItem.CopyFrom(item);
     _ucLineStyles.AddItem(newItem);

     int index = _ucLineStyles.ItemCount - 1;
     _ucLineStyles.TrySetCurrentItem(index);
    }

    SetControlStatus();
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void _btnDelete_Click(object sender, System.EventArgs e)
  {
   DeleteCurrentItem();
  }

  private void _btnEdit_Click(object sender, System.EventArgs e)
  {
   EditCurrentItem();
  }

  private void _btnMoveDown_Click(object sender, System.EventArgs e)
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    int index = _ucLineStyles.CurrentItemIndex;
    _ucLineStyles.MoveDown();
    // The selection follows the moved item: an item at index 2 moves to index 3 and index 3 is
    // selected.
    _ucLineStyles.TrySetCurrentItem(index + 1);

    SetControlStatus();
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void _btnMoveUp_Click(object sender, System.EventArgs e)
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    int index = _ucLineStyles.CurrentItemIndex;
    _ucLineStyles.MoveUp();
    _ucLineStyles.TrySetCurrentItem(index - 1);

    SetControlStatus();
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void _ucLineStyles_CurrentItemChanged(object sender, System.EventArgs e)
  {
   try
   {
    // Only selection changes made by the user refresh the toolbar here; code-driven changes call
    // SetControlStatus themselves.
    if (!_changedByCode)
    {
     SetControlStatus();
    }
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
  }

  private void _ucLineStyles_AskToDeleteCurrentItem(object sender, System.EventArgs e)
  {
   DeleteCurrentItem();
  }

  private void _ucLineStyles_AskToEditCurrentItem(object sender, System.EventArgs e)
  {
   EditCurrentItem();
  }

  private void _btnReset_Click(object sender, System.EventArgs e)
  {
   try
   {
    // Replaces the form's collection with the system line styles and reloads the gallery from it.
    _lineStyles.InitWithSystemLineStyles();
    _ucLineStyles.SetData(_lineStyles.Data);
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
  }

  /// <summary>
  /// SetData
  /// </summary>
  /// <param name="lineStyles">An ILineStyleCollection implementation instance</param>
  public void SetData(ILineStyleCollection lineStyles)
  {
   // The incoming collection is copied into the form's own collection before the gallery is loaded
   // from it.
   _lineStyles.CopyFrom(lineStyles);
   _ucLineStyles.SetData(_lineStyles.Data);
  }

  /// <summary>
  /// GetData
  /// </summary>
  /// <param name="items">A list of LineStyleGalleryItem instances</param>
  public void GetData(List<LineStyleGalleryItem> items)
  {
   // Results come from the gallery's items, which carry adds, edits and reorders; the caller
   // supplies the list to fill.
   _ucLineStyles.GetData(items);
  }

  private void SetControlStatus()
  {
   int index = _ucLineStyles.CurrentItemIndex;
   int count = _ucLineStyles.ItemCount;

   // With three items: index 2 enables edit, delete, clone and move up but disables move down;
   // index 0 disables move up, whose final state comes from the last assignment; index -1 disables
   // all six.
   _btnEdit.Enabled = (index >= 0);
   _btnDelete.Enabled = (index >= 0);
   _btnClone.Enabled = (index >= 0);
   _btnMoveUp.Enabled = (index >= 0);
   _btnMoveDown.Enabled = (index >= 0 && index < count - 1);
   _btnMoveUp.Enabled = (index > 0);
  }

  private void DeleteCurrentItem()
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    int index = _ucLineStyles.CurrentItemIndex;
    if (_ucLineStyles.IsIndexValid(index))
    {
     _ucLineStyles.RemoveCurrentItem();
     // Reusing the index selects the item that moved into the removed slot: deleting index 2 of
     // five items selects the former index 3.
     _ucLineStyles.TrySetCurrentItem(index);
     SetControlStatus();
    }
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }

  private void EditCurrentItem()
  {
   bool oldChangedByCode = _changedByCode;
   _changedByCode = true;
   try
   {
    LineStyleGalleryItem item = _ucLineStyles.CurrentItem;
    if (item != null)
    {
     // The item is changed only when the user confirms with OK; the using block disposes the
     // dialog either way.
     using (FormEditLineStyle dlg = (FormEditLineStyle)_dialogFactory.CreateNewDialog("Dialog_EditLineStyle"))
     {
      dlg.SetData(item);
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
       dlg.GetData(item);
      }
     }
     SetControlStatus();
    }
   }
   catch (System.Exception ex)
   {
    LogHelper.ShowError(ex);
   }
   _changedByCode = oldChangedByCode;
  }
 }
}
