/*
 * Shows the items of an IStyleItemsProvider in an owner-drawn list box and lets the user add,
 * delete and reorder them with toolbar buttons or the Delete key. Setting DataProvider refills the
 * list from the provider and selects the first item. The provider also creates new items and
 * paints each row. DataChanged is raised after adds, deletes and moves, and CurrentItemChanged
 * after every selection change. SetControlStatus recomputes which buttons are enabled after each
 * action, and hosts read the edited order back with GetItems.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
  public partial class UCConfigItems : UserControl
  {
    public UCConfigItems()
    {
      InitializeComponent();
      InitMembers();
    }

    public event EventHandler CurrentItemChanged;
    public event EventHandler DataChanged;

    public IStyleItemsProvider DataProvider
    {
      get { return _dataProvider; }
      set
      {
        // Refill happens before selecting, so index 0 refers to the new contents; with a null or
        // empty provider the list ends empty and TrySelectItem selects nothing.
        _dataProvider = value;

        InitItemsFromProvider();

        TrySelectItem(0);
      }
    }

    IStyleItemsProvider _dataProvider;

    public int ItemHeight
    {
      get { return _lstBoxLayers.ItemHeight; }
      set { _lstBoxLayers.ItemHeight = value; }
    }

    public int CurrentItemIndex
    {
      get { return _lstBoxLayers.SelectedIndex; }
      set { _lstBoxLayers.SelectedIndex = value; }
    }

    public IDataSettings CurrentItem
    {
      // Returns null when nothing is selected (SelectedIndex is -1) or the selected object is not
      // an IDataSettings.
      get
      {
        IDataSettings item = null;

        int index = CurrentItemIndex;
        if (IsIndexValid(index))
        {
          item = this[index];
        }

        return item;
      }
    }

    public int Count { get => _lstBoxLayers.Items.Count; }

    /// <summary>
    /// The setter replaces the entry in place, which the move handlers use to swap neighbours; the
    /// getter yields null for entries that are not IDataSettings.
    /// </summary>
    public IDataSettings this[int index]
    {
      get
      {
        return _lstBoxLayers.Items[index] as IDataSettings;
      }
      set
      {
        _lstBoxLayers.Items[index] = value;
      }
    }

    public Padding ItemPadding
    {
      get { return _paddingItem; }
      set { _paddingItem = value; }
    }

    /// <summary>
    /// Inset applied to each row's bounds before the provider draws it; InitMembers sets 3 pixels
    /// on every side.
    /// </summary>
    Padding _paddingItem;

    private void InitMembers()
    {
      _paddingItem = new Padding(3, 3, 3, 3);
      _toolStrip.Renderer = new CustomToolStripSystemRenderer();
      UtilUI.SetDoubleBuffer(_lstBoxLayers);
    }

    /// <summary>
    /// trySelectItem
    /// </summary>
    public void TrySelectItem(int index)
    {
      // Clamps into range before selecting: with Count 3, index 5 selects 2 and -1 selects 0; with
      // Count 0 the index becomes -1 and nothing is selected.
      if (index < 0)
      {
        index = 0;
      }
      else if (index >= Count)
      {
        index = Count - 1;
      }

      if (IsIndexValid(index))
      {
        _lstBoxLayers.SelectedIndex = index;
      }
    }

    public List<IDataSettings> GetItems()
    {
      List<IDataSettings> lstObj = new List<IDataSettings>();
      foreach (object item in _lstBoxLayers.Items)
      {
        // The as cast keeps the list the same length and order as the list box, with null for
        // foreign entries.
        lstObj.Add(item as IDataSettings);
      }

      return lstObj;
    }

    public void RedrawItems()
    {
      _lstBoxLayers.Invalidate();
    }

    private bool IsIndexValid(int index)
    {
      return (index >= 0 && index < _lstBoxLayers.Items.Count);
    }

    private void SetControlStatus()
    {
      int indexItem = CurrentItemIndex;
      _btnDelete.Enabled = IsIndexValid(indexItem);
      // Move down needs a later item: with Count 3, index 2 disables it; move up needs index above
      // 0.
      _btnMoveDown.Enabled = (indexItem >= 0 && indexItem < Count - 1);
      _btnMoveUp.Enabled = indexItem > 0;
    }

    private void InitItemsFromProvider()
    {
      // Clearing runs before the null check, so assigning a null provider still empties the list.
      _lstBoxLayers.Items.Clear();

      _lstBoxLayers.SuspendLayout();
      try
      {
        if (_dataProvider == null || _dataProvider.Count <= 0)
        {
          return;
        }

        foreach (IDataSettings layer in _dataProvider)
        {
          _lstBoxLayers.Items.Add(layer);
        }

      }
      finally
      {
        _lstBoxLayers.ResumeLayout();
      }
    }

    private void DeleteCurrentItem()
    {
      int index = CurrentItemIndex;
      if (IsIndexValid(index))
      {
        _lstBoxLayers.Items.RemoveAt(index);
      }

      // Raised whether or not an item was removed.
      FireEvent_DataChanged();

      // Reselecting the old index picks the item that moved into its place; deleting index 2 of 3
      // leaves Count 2, so the clamp selects index 1.
      TrySelectItem(index);
    }

    #region event handlers

    private void FireEvent_CurrentItemChange()
    {
      if (CurrentItemChanged != null)
      {
        CurrentItemChanged(this, new EventArgs());
      }
    }

    private void FireEvent_DataChanged()
    {
      if (DataChanged != null)
      {
        DataChanged(this, new EventArgs());
      }
    }

    private void _btnAdd_Click(object sender, EventArgs e)
    {
      try
      {
        IDataSettings layerSettings = _dataProvider.CreateNewItem();
        // Appended at the end, so Count - 1 is the new item.
        _lstBoxLayers.Items.Add(layerSettings);

        //select newly added item
        TrySelectItem(Count - 1);

        FireEvent_DataChanged();

        SetControlStatus();
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _btnDelete_Click(object sender, EventArgs e)
    {
      try
      {
        DeleteCurrentItem();

        SetControlStatus();

      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _btnMoveUp_Click(object sender, EventArgs e)
    {
      try
      {
        int indexCurrentItem = CurrentItemIndex;
        if (indexCurrentItem > 0)
        {
          // Swaps the selected item with the one above it, e.g. index 2 with 1.
          IDataSettings itemData = this[indexCurrentItem];
          this[indexCurrentItem] = this[indexCurrentItem - 1];
          this[indexCurrentItem - 1] = itemData;

          // Selection follows the moved item so repeated clicks keep moving it.
          TrySelectItem(indexCurrentItem - 1);
          FireEvent_DataChanged();
          SetControlStatus();
        }
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _btnMoveDown_Click(object sender, EventArgs e)
    {
      try
      {
        int index = CurrentItemIndex;
        // Same condition that enables the move-down button.
        if (index >= 0 && index < Count - 1)
        {
          IDataSettings item = this[index];
          this[index] = this[index + 1];
          this[index + 1] = item;

          TrySelectItem(index + 1);
          FireEvent_DataChanged();
          SetControlStatus();
        }
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _lstBoxLayers_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Button states are updated before listeners are told, so handlers see them current.
        SetControlStatus();

        FireEvent_CurrentItemChange();
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _lstBoxLayers_DrawItem(object sender, DrawItemEventArgs e)
    {
      try
      {
        int index = e.Index;
        IDataSettings item = null;
        // e.Index can be -1 when the list box paints with no items, so those calls draw nothing.
        if (!IsIndexValid(index) || ((item = _lstBoxLayers.Items[index] as IDataSettings) == null))
        {
          return;
        }

        Graphics g = e.Graphics;
        Rectangle rectItem = e.Bounds;

        e.DrawBackground();

        // The clip keeps the provider's drawing inside the full row bounds; padding shrinks the
        // rectangle only after the clip is set.
        using (new ClipRegionSetter(g, rectItem))
        {
          UtilGraphic.AdjustRectangleWithPadding(ref rectItem, _paddingItem);
          _dataProvider.DrawItem(g, rectItem, item);
        }
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    private void _lstBoxLayers_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        Keys keyCode = e.KeyCode;
        //delete
        if (keyCode == Keys.Delete)
        {
          // Removes the selected item the same way as the delete button.
          DeleteCurrentItem();
        }
      }
      catch (Exception ex)
      {
        LogHelper.ShowError(ex);
      }
    }

    #endregion event handlers

  }//end class
}//end namespace
