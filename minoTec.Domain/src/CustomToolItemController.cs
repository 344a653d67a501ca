/*
 * Manages the user's custom toolbox items kept in the application environment. Config edits all
 * categories in a dialog, while AddCurrentShapesToToolbox turns the shapes selected in the editor
 * into new items in a category the user picks. Every change is written to the extended toolbox
 * items file and, except for the default button update, followed by a DataChanged event on the
 * buttons provider so the toolbox can rebuild. SaveDataWithExtendedButtonsProvider copies the
 * default buttons chosen in the toolbox back into the categories before saving.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Domain
{
    internal class CustomToolItemController
    {
        public CustomToolItemController(AppEnvironment env, IFileService fileService, DialogFactory dialogFactory, IExtendedButtonsProvider extendedButtonsProvider, IEditController editController, IWin32Window frmOwner)
        {
            _env = env;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _extendedButtonsProvider = extendedButtonsProvider;
            _editController = editController;
            _frmOwner = frmOwner;
        }

        public bool Config()
        {
            var result = false;
            // The dialog comes from the factory by its key and is cast directly to
            // FormExtendedToolboxItems.
            var dlg = (FormExtendedToolboxItems)_dialogFactory.FetchDialog("Dialog_CustomToolItems");
            dlg.SetData(_env.CustomToolItemCategories);
            if (dlg.ShowDialog(_frmOwner) == DialogResult.OK)
            {
                // The edited data is copied back into the same category collection held by the
                // environment, then saved and announced.
                dlg.GetData(_env.CustomToolItemCategories);
                SaveData(_env.CustomToolItemCategories);
                _extendedButtonsProvider.TriggerEvent_DataChanged();
                result = true;
            }
            return result;
        }

        public void SaveDataWithExtendedButtonsProvider(IExtendedButtonsProvider extendedButtonsProvider)
        {
            var data = _env.CustomToolItemCategories;
            // Nothing is saved unless the provider reports unsaved changes.
            if (data == null || extendedButtonsProvider == null || !extendedButtonsProvider.IsDirty)
            {
                return;
            }

            foreach (var category in data)
            {
                var defaultBtnID = extendedButtonsProvider.GetDefaultButton(category.ID);
                // Guid.Empty means the provider has no default button for that category, so the
                // stored default item is left as it was.
                if (!defaultBtnID.Equals(System.Guid.Empty))
                {
                    category.DefaultItem = defaultBtnID;
                }
            }

            SaveData(data);
        }

        public bool AddCurrentShapesToToolbox()
        {
            string categoryName = "";
            var shapes = _editController.SelectedShapes;
            if (shapes == null || shapes.Count<=0)
            {
                return false;
            }

            List<string> itemNames;
            if (!InputCategoryAndItemName(shapes, out categoryName, out itemNames))
            {
                return false;
            }

            // Each shape needs its own name at the same index; a count mismatch aborts before
            // anything is added.
            if (itemNames == null || itemNames.Count!=shapes.Count)
            {
                return false;
            }

            var count = shapes.Count;
            // Each shape is added and saved separately, so three selected shapes cause three file
            // writes and three DataChanged events.
            for (var i = 0; i < count; i++)
            {
                AddShapeToToolbox(shapes[i], categoryName, itemNames[i]);
            }

            return true;
        }

        #region Private Functions

        private void SaveData(CustomToolItemCategories data)
        {
            CustomToolItemPersister.SaveItemsToFile(UtilAppFilePath.GetExtendedToolboxItemsFile(), data);
        }

        private bool InputCategoryAndItemName(List<IShape> shapes, out string nameCategory, out List<string> vNames)
        {
            bool result = false;
            string name = "";
            var existingCategories = GetCustomToolboxCategories();
            nameCategory = "";
            vNames = null;
            // A null list counts as zero shapes.
            var count = shapes?.Count??0;
            if (count <=0)
            {
                return false;
            }

            var isMultiple = count > 1;

            vNames = new List<string>();
            // Each default item name is the display name of the shape's type.
            foreach (var shape in shapes)
            {
                name = NameTypeConverter.GetShapeTypeName((ShapeType) (shape.Type));
                vNames.Add(name);
            }

            nameCategory = "";
            using (FormAddShapeToToolbox dlg = new FormAddShapeToToolbox())
            {
                dlg.SetExistingCategoryList(existingCategories);
                // With several shapes the item name field is blank and disabled, so each item
                // keeps its type name; with one shape the user's entry replaces it.
                dlg.ItemName = isMultiple ? "" : vNames[0];
                dlg.AllowItemName = !isMultiple;

                if (dlg.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    nameCategory = dlg.Category;
                    if (count==1)
                    {
                        vNames[0] = dlg.ItemName;
                    }

                    result = true;
                }
            }

            return result;
        }

        private void AddShapeToToolbox(IShape shape, string nameCategory, string nameItem)
        {
            // The target category is obtained by its name through CheckCategoryByName before the
            // new item is added to it.
            var cat = _env.CustomToolItemCategories.CheckCategoryByName(nameCategory);
            var item = CreateCustomToolItemForShape(shape, nameItem);
            cat.AddItem(item);
            SaveData(_env.CustomToolItemCategories);
            _extendedButtonsProvider.TriggerEvent_DataChanged();
        }

        private CustomToolItem CreateCustomToolItemForShape(IShape shape, string nameItem)
        {
            // The shape is stored as a persisted string, and its rotation is copied onto the item
            // as a separate property.
            var persistStr = PersistHelper.PersistShapeToString(shape);
            return new CustomToolItem(nameItem, persistStr)
            {
                Rotation = shape.Rotation
            };
        }

        /// <summary>
        /// Returns the existing category names for the dialog's list, or null when the environment
        /// has no category data.
        /// </summary>
        private List<string> GetCustomToolboxCategories()
        {
            var categories = _env.CustomToolItemCategories.Data;
            if (categories == null)
            {
                return null;
            }
            var names = new List<string>();
            foreach (var cat in categories)
            {
                names.Add(cat.Name);
            }

            return names;
        }

        private AppEnvironment _env;
        private IFileService _fileService;
        private DialogFactory _dialogFactory;
        private IExtendedButtonsProvider _extendedButtonsProvider;
        private IEditController _editController;
        private IWin32Window _frmOwner;
        #endregion
    }
}
