/*
 * Drives a drop-down of line spacing choices and keeps two LineSpacing copies: _data holds the
 * committed values and _transientData a preview. Moving the selection over an item resets the
 * preview from _data and then applies that item's action to it, while clicking applies the same
 * action to _data. Both paths read the LineSpacingMenuItemAction stored in each item's Tag. The
 * last item opens a settings dialog whose result is written into _data only on OK, and
 * OnDataChanged lets values from elsewhere reach the preview. Callers push values in through
 * SetData and read them back through GetData or GetTransientData.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls
{
    class LineSpacingMenuController : ButtonMenuController, IDataEventListener
    {
        /// <summary>
        /// Both copies are created before SetMenuItems runs, and the menu is filled before it is
        /// passed to _menuItemMonitor.Init.
        /// </summary>
        public LineSpacingMenuController(RibbonMenuButton btn, ContextMenuStrip menu) : base(btn, menu)
        {
            _data = new LineSpacing();
            _transientData = new LineSpacing();

            SetMenuItems();
            _menuItemMonitor.Init(_menu);
            _menuItemMonitor.SelectedMenuItemChanged += _menuItemMonitor_SelectedMenuItemChanged;
        }

        public void SetOwner(IWin32Window owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Copies the values in, then resets the preview to match, so GetTransientData returns the
        /// same values as GetData until the selection moves.
        /// </summary>
        public void SetData(LineSpacing data)
        {
            _data.CopyFrom(data);
            SynchronizeData();
        }

        /// <summary>
        /// Copies the committed values into the caller's object; a null target is ignored.
        /// </summary>
        public void GetData(LineSpacing data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// Same as GetData but reads the preview copy, which differs from _data while an item is
        /// hovered.
        /// </summary>
        public void GetTransientData(LineSpacing data)
        {
            if (data != null)
            {
                data.CopyFrom(_transientData);
            }
        }

        /// <summary>
        /// Builds the items in menu order: seven fixed factors from 0.9 to 3.0, a Standard item,
        /// two pairs of paragraph spacing items with images, and More Options, with separators
        /// between the groups. The fixed factors carry UseStandardLineSpacing false, so picking 1.0
        /// and picking Standard both give factor 1.0 but differ in that flag.
        /// </summary>
        protected override void SetMenuItems()
        {
            AddMenuItem(0.9);
            AddMenuItem(1.0);
            AddMenuItem(1.2);
            AddMenuItem(1.5);
            AddMenuItem(2.0);
            AddMenuItem(2.5);
            AddMenuItem(3.0);

            var act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.SetLineSpacingFactor, 1.0, true);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_Standard, act);

            _menu.Items.Add(new ToolStripSeparator());

            // The 1.0 given to the paragraph spacing and More Options actions is never read for
            // these types; both handlers switch on Action only and use the fixed amounts 8 or 0.
            act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.AddBeforeParagraphSpacing, 1.0);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_AddSpaceBeforeParagraph, act, Properties.Resources.paragraph_before_spacing);
            act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.RemoveBeforeParagraphSpacing, 1.0);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_RemoveSpaceBeforeParagraph, act, Properties.Resources.paragraph_no_before_spacing);

            act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.AddAfterParagraphSpacing, 1.0);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_AddSpaceAfterParagraph, act, Properties.Resources.paragraph_after_spacing);
            act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.RemoveAfterParagraphSpacing, 1.0);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_RemoveSpaceAfterParagraph, act, Properties.Resources.paragraph_no_after_spacing);

            _menu.Items.Add(new ToolStripSeparator());

            act = new LineSpacingMenuItemAction(LineSpacingMenuItemActionType.MoreOptions, 1.0);
            AddMenuItem(Properties.Resources.LineSpacingMenuController_MoreOptions, act);
        }

        /// <summary>
        /// Separators have no Tag, so they give a null action and nothing happens. Only the fields
        /// named by the action change; for example Add space before sets BeforeParagraphSpacing to
        /// 8 and leaves the factor and the after spacing as they were. More Options reports its own
        /// outcome from ShowMoreOptions. Exceptions, including one from a Tag that is not a
        /// LineSpacingMenuItemAction, go to LogHelper.ShowError.
        /// </summary>
        protected override void OnMenuItem_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                LineSpacingMenuItemAction act = e.ClickedItem == null ? null : (LineSpacingMenuItemAction)e.ClickedItem.Tag;
                if (act != null)
                {
                    // data is the same object as _data, not a copy, so the assignments below
                    // change the committed values; _transientData is not touched here.
                    LineSpacing data = _data;
                    switch (act.Action)
                    {
                        case LineSpacingMenuItemActionType.SetLineSpacingFactor:
                            data.LineSpacingFactor = act.Data.LineSpacingFactor;
                            data.UseStandardLineSpacing = act.Data.UseStandardLineSpacing;

                            FireEvent_DataChanged();
                            break;
                        case LineSpacingMenuItemActionType.AddBeforeParagraphSpacing:
                            data.BeforeParagraphSpacing = 8;

                            FireEvent_DataChanged();
                            break;
                        case LineSpacingMenuItemActionType.RemoveBeforeParagraphSpacing:
                            data.BeforeParagraphSpacing = 0;

                            FireEvent_DataChanged();
                            break;
                        case LineSpacingMenuItemActionType.AddAfterParagraphSpacing:
                            data.AfterParagraphSpacing = 8;

                            FireEvent_DataChanged();
                            break;
                        case LineSpacingMenuItemActionType.RemoveAfterParagraphSpacing:
                            data.AfterParagraphSpacing = 0;

                            FireEvent_DataChanged();
                            break;
                        case LineSpacingMenuItemActionType.MoreOptions:
                            ShowMoreOptions();
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Adds a numeric factor item whose text comes from UtilConverter.ToString with 1 as its
        /// second argument and whose action is SetLineSpacingFactor with UseStandardLineSpacing
        /// false.
        /// </summary>
        void AddMenuItem(double lineSpacineFactor)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = UtilConverter.ToString(lineSpacineFactor, 1);

            LineSpacingMenuItemAction act = new LineSpacingMenuItemAction(lineSpacineFactor);
            item.Tag = act;

            _menu.Items.Add(item);
        }

        void AddMenuItem(string text, LineSpacingMenuItemAction action)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = text;
            item.Tag = action;

            _menu.Items.Add(item);
        }

        void AddMenuItem(string text, LineSpacingMenuItemAction action, Image image)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = text;
            item.Tag = action;
            item.Image = image;

            _menu.Items.Add(item);
        }

        /// <summary>
        /// Opens the dialog modally over _owner, which stays null until SetOwner is called. The
        /// dialog is given this controller and seeded with _data; only an OK result writes back
        /// into _data and reports a change, and any other result reports no change. The using block
        /// disposes the form either way.
        /// </summary>
        void ShowMoreOptions()
        {
            using (FormLineSpacingSettings frm = new FormLineSpacingSettings(this))
            {
                frm.SetData(_data);
                if (frm.ShowDialog(_owner) == DialogResult.OK)
                {
                    frm.GetData(_data);
                    FireEvent_DataChanged();
                }
                else
                {
                    FireEvent_DataUnchanged();
                }
            }
        }

        /// <summary>
        /// Every selection change starts from here so that earlier hovered items leave no trace:
        /// hovering Add space before and then 2.0 previews 2.0 with the committed before spacing,
        /// not 8.
        /// </summary>
        private void SynchronizeData()
        {
            _transientData.CopyFrom(_data);
        }

        /// <summary>
        /// Mirrors OnMenuItem_Clicked on _transientData instead of _data and reports through
        /// FireEvent_TransientDataChanged. When nothing or a separator is selected, the preview is
        /// still reset to _data but no event is fired; More Options likewise only resets.
        /// </summary>
        private void _menuItemMonitor_SelectedMenuItemChanged(object sender, EventArgs e)
        {
            try
            {
                SynchronizeData();

                ToolStripItem item = _menuItemMonitor.CurrentItem;
                LineSpacingMenuItemAction act = item == null ? null : (LineSpacingMenuItemAction)item.Tag;
                if (act != null)
                {
                    var data = _transientData;
                    switch (act.Action)
                    {
                        case LineSpacingMenuItemActionType.SetLineSpacingFactor:
                            data.LineSpacingFactor = act.Data.LineSpacingFactor;
                            data.UseStandardLineSpacing = act.Data.UseStandardLineSpacing;

                            FireEvent_TransientDataChanged();
                            break;
                        case LineSpacingMenuItemActionType.AddBeforeParagraphSpacing:
                            data.BeforeParagraphSpacing = 8;

                            FireEvent_TransientDataChanged();
                            break;
                        case LineSpacingMenuItemActionType.RemoveBeforeParagraphSpacing:
                            data.BeforeParagraphSpacing = 0;

                            FireEvent_TransientDataChanged();
                            break;
                        case LineSpacingMenuItemActionType.AddAfterParagraphSpacing:
                            data.AfterParagraphSpacing = 8;

                            FireEvent_TransientDataChanged();
                            break;
                        case LineSpacingMenuItemActionType.RemoveAfterParagraphSpacing:
                            data.AfterParagraphSpacing = 0;

                            FireEvent_TransientDataChanged();
                            break;
                        case LineSpacingMenuItemActionType.MoreOptions:
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        /// <summary>
        /// Copies the incoming values into the preview only and reports that; _data is unchanged.
        /// The argument is cast with as, so anything other than a LineSpacing reaches CopyFrom as
        /// null, and any exception goes to LogHelper.ShowError.
        /// </summary>
        public void OnDataChanged(object data)
        {
            try
            {
                _transientData.CopyFrom(data as LineSpacing);
                FireEvent_TransientDataChanged();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        #region class members

        /// <summary>
        /// _owner is the parent window for the More Options dialog.
        /// </summary>
        IWin32Window _owner;
        LineSpacing _data;
        LineSpacing _transientData;

        #endregion
    }
}
