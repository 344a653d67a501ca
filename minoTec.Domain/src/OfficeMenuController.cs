/*
 * Builds a context menu at the mouse pointer that lets the user choose between a new Office item
 * and one of the open ones. A ConstructMenuFor... call clears the previous items, then adds a "New
 * ..." entry, a separator and one entry per name, each carrying an OpenOfficeDocAction in its Tag.
 * A click passes that action to the IOpenOfficeDocument given at construction. The same
 * ContextMenuStrip is reused across calls and disposed with this controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class OfficeMenuController : IDisposable
    {
        /// <summary>
        /// Receiver of every click; it is not disposed here.
        /// </summary>
        private IOpenOfficeDocument _openOfficeDocument;
        /// <summary>
        /// Reused by every ConstructMenuFor... call and disposed, then nulled, by ReleaseResources.
        /// </summary>
        private ContextMenuStrip _menu;

        private bool _disposed;

        public OfficeMenuController(IOpenOfficeDocument openOfficeDocument)
        {
            _openOfficeDocument = openOfficeDocument;

            _menu = new ContextMenuStrip();
        }

        ~OfficeMenuController()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the menu and its items only when called from Dispose(); the flag makes later
        /// calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    this.ReleaseResources();
                }

                _disposed = true;
            }
        }

        #region public methods

        /// <summary>
        /// Does nothing for a null or empty list, so no menu appears and the previous items stay.
        /// For example, two open documents give four items: "New Word Document", a separator, then
        /// both names in list order.
        /// </summary>
        public void ConstructMenuForDocuments(List<string> documents)
        {
            int nCount = ((documents != null) ? documents.Count : 0);

            if (nCount > 0)
            {
                this.ReleaseSubMenuItems();

                this.AddMenuItemForWord(true, "");
                this.AddMenuSeparator();

                for (int i = 0; i < nCount; i++)
                {
                    this.AddMenuItemForWord(false, documents[i]);
                }

                // Cursor.Position is in screen coordinates, so the menu opens at the mouse
                // pointer.
                _menu.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Same layout as the Word menu, with Excel texts and icons.
        /// </summary>
        public void ConstructMenuForWorkbooks(List<string> workbooks)
        {
            int nCount = ((workbooks != null) ? workbooks.Count : 0);

            if (nCount > 0)
            {
                this.ReleaseSubMenuItems();

                this.AddMenuItemForExcel(true, "");
                this.AddMenuSeparator();

                for (int i = 0; i < nCount; i++)
                {
                    this.AddMenuItemForExcel(false, workbooks[i]);
                }

                _menu.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Same layout as the Word menu, with PowerPoint texts and icons.
        /// </summary>
        public void ConstructMenuForPresentations(List<string> presentations)
        {
            int nCount = ((presentations != null) ? presentations.Count : 0);

            if (nCount > 0)
            {
                this.ReleaseSubMenuItems();

                this.AddMenuItemForPowerPoint(true, "");
                this.AddMenuSeparator();

                for (int i = 0; i < nCount; i++)
                {
                    this.AddMenuItemForPowerPoint(false, presentations[i]);
                }

                _menu.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        public void ConstructMenuForEmails(List<string> emails)
        {
            int nCount = ((emails != null) ? emails.Count : 0);

            if (nCount > 0)
            {
                this.ReleaseSubMenuItems();

                this.AddMenuItemForPowerPoint(true, "");
                this.AddMenuSeparator();

                for (int i = 0; i < nCount; i++)
                {
                    this.AddMenuItemForPowerPoint(false, emails[i]);
                }

                _menu.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Items go first, then the strip itself; nulling the field makes a later
        /// ReleaseSubMenuItems do nothing.
        /// </summary>
        private void ReleaseResources()
        {
            this.ReleaseSubMenuItems();

            if (_menu != null)
            {
                _menu.Dispose();
                _menu = null;
            }
        }

        /// <summary>
        /// Unhooks and disposes every item from the last index down, then empties the collection.
        /// Walking backwards keeps the remaining indices valid if an item leaves the collection as
        /// it is disposed.
        /// </summary>
        private void ReleaseSubMenuItems()
        {
            if (_menu != null)
            {
                for (int i = (_menu.Items.Count - 1); i >= 0; i--)
                {
                    this.RemoveEventHandler(_menu.Items[i]);
                    _menu.Items[i].Dispose();
                }
                _menu.Items.Clear();
            }
        }

        private void RemoveEventHandler(ToolStripItem item)
        {
            // Only items tagged with an action had the click handler attached, so separators are
            // passed over.
            if ((item != null) && (item.Tag as OpenOfficeDocAction != null))
            {
                item.Click -= this.OnItem_Click;
            }
        }

        private void AddMenuSeparator()
        {
            ToolStripSeparator sep = new ToolStripSeparator();
            _menu.Items.Add(sep);
        }

        /// <summary>
        /// A true newDoc, or a null or empty docName, gives the "New Word Document" entry with
        /// CreateNew set; otherwise the entry shows the document name and carries it as
        /// OpenDocumentName.
        /// </summary>
        private void AddMenuItemForWord(bool newDoc, string docName = "")
        {
            string name = string.Empty;
            Bitmap img = null;
            OpenOfficeDocAction action = new OpenOfficeDocAction();
            action.ProductType = OfficeProductType.Word;

            if (newDoc || string.IsNullOrEmpty(docName))
            {
                action.CreateNew = true;

                name = "New Word Document";
                img = Properties.Resources.OfficeWord;
            }
            else
            {
                action.CreateNew = false;
                action.OpenDocumentName = docName;

                name = docName;
                img = Properties.Resources.OfficeDocWord;
            }

            ToolStripItem item = _menu.Items.Add(name, img);
            // The handler and the Tag are both in place before the menu is shown, so a click on
            // this item always finds its action.
            item.Click += this.OnItem_Click;
            item.Tag = action;
        }

        /// <summary>
        /// Same rule as AddMenuItemForWord: a true newWorkbook or an empty name gives the
        /// new-workbook entry.
        /// </summary>
        private void AddMenuItemForExcel(bool newWorkbook, string workbookName = "")
        {
            string name = string.Empty;
            Bitmap img = null;
            OpenOfficeDocAction action = new OpenOfficeDocAction();
            action.ProductType = OfficeProductType.Excel;

            if (newWorkbook || string.IsNullOrEmpty(workbookName))
            {
                action.CreateNew = true;

                name = "New Excel Workbook";
                img = Properties.Resources.OfficeExcel;
            }
            else
            {
                action.CreateNew = false;
                action.OpenDocumentName = workbookName;

                name = workbookName;
                img = Properties.Resources.OfficeDocExcel;
            }

            ToolStripItem item = _menu.Items.Add(name, img);
            item.Click += this.OnItem_Click;
            item.Tag = action;
        }

        /// <summary>
        /// Same rule as AddMenuItemForWord: a true newPresentation or an empty name gives the
        /// new-presentation entry.
        /// </summary>
        private void AddMenuItemForPowerPoint(bool newPresentation, string presentationName = "")
        {
            string name = string.Empty;
            Bitmap img = null;
            OpenOfficeDocAction action = new OpenOfficeDocAction();
            action.ProductType = OfficeProductType.PowerPoint;

            if (newPresentation || string.IsNullOrEmpty(presentationName))
            {
                action.CreateNew = true;

                name = "New PowerPoint Presentation";
                img = Properties.Resources.OfficePowerPoint;
            }
            else
            {
                action.CreateNew = false;
                action.OpenDocumentName = presentationName;

                name = presentationName;
                img = Properties.Resources.OfficeDocPowerPoint;
            }

            ToolStripItem item = _menu.Items.Add(name, img);
            item.Click += this.OnItem_Click;
            item.Tag = action;
        }

        #endregion

        #region private event handlers

        /// <summary>
        /// A sender that is not a ToolStripItem, or a Tag without an action, gives null, which
        /// OpenDocument ignores. Exceptions from exporting are logged and shown here, so they do
        /// not escape the menu's click event.
        /// </summary>
        private void OnItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenOfficeDocAction action = null;
                ToolStripItem item = sender as ToolStripItem;
                if (item != null)
                {
                    action = item.Tag as OpenOfficeDocAction;
                }

                _openOfficeDocument.OpenDocument(action);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Suppressing finalization after a full dispose keeps the finalizer from running
        /// Dispose(false) again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
