/*
 * Creates a custom toolbox item from a user choice: an image read from a file, or a shape picked
 * from the active layer of the current document. CreateNewItem shows an option dialog and
 * dispatches on the selected id to one of two builders; each returns null when the user cancels or
 * gives nothing usable, and that null is passed back. The owner window given to the constructor
 * parents the dialogs.
 */
using minoTec.Document;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace minoTec.Domain
{
    class NewToolBoxItemController
    {
        public NewToolBoxItemController(IFileService service, IPicDocument picDoc, DialogFactory dialogFactory, IImageProjectManager projectManager, IWin32Window frmOwner)
        {
            _service = service;
            _picDoc = picDoc;
            _dialogFactory = dialogFactory;
            _projectManager = projectManager;
            _frmOwner = frmOwner;
        }

        //Prompt a dialog to create a new item.
        public CustomToolItem CreateNewItem()
        {
            CustomToolItem item = null;
            using (FormChooseOption frm = CreateDialog())
            {
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    // Ids match those given to ChoiceItemDef in CreateDialog; any other result
                    // leaves item null.
                    switch (frm.GetSelectedItem())
                    {
                        case 0:
                            {
                                item = CreateImageItem();
                                break;
                            }
                        case 1:
                            {
                                item = CreateShapeItem();
                                break;
                            }
                    }
                }
            }
            return item;
        }

        private FormChooseOption CreateDialog()
        {
            FormChooseOption frm = new FormChooseOption();
            frm.DialogTitle = Properties.Resources.NewToolBoxItemController_DialogTitle;
            frm.TextInfo = Properties.Resources.NewToolBoxItemController_DialogInfo;
            List<ChoiceItemDef> vItems = new List<ChoiceItemDef>();
            ChoiceItemDef itemImage = new ChoiceItemDef(0, Properties.Resources.NewToolBoxItemController_ChoiceImage, true);
            // The third argument is true for the image choice and HasProject for the shape choice,
            // tying the shape option to whether a project is open.
            ChoiceItemDef itemShape = new ChoiceItemDef(1, Properties.Resources.NewToolBoxItemController_ChoiceShape, _projectManager.HasProject);
            vItems.Add(itemImage);
            vItems.Add(itemShape);            
            frm.SetList(vItems);
            // Id 0, the image option, is preselected.
            frm.SetDefaultChoice(0);
            return frm;
        }

        private CustomToolItem CreateImageItem()
        {
            CustomToolItem item = null;
            byte[] data = null;            
            string fileName;
            _service.ChooseOpenImage(out fileName, out data, false);
            // An item is made only when data came back and passes the image-data check; a
            // cancelled open leaves data null and the method returns null.
            if (data != null && UtilImage.IsImageData(data))
            {
                item = new CustomToolItem();
                item.ItemType = ExtendedToolboxItemType.Image;
                item.ImageData = data;
                // The item is named after the chosen file, without its extension.
                item.Name = Path.GetFileNameWithoutExtension(fileName);                
            }
            return item;
        }

        private CustomToolItem CreateShapeItem()
        {
            CustomToolItem item = null;
            IShape shape = null;
            // The dialog is made by the factory from its registered key and cast with as.
            using (FormChooseShape frm = _dialogFactory.CreateNewDialog("Dialog_ChooseShape") as FormChooseShape)
            {
                frm.Init(_picDoc.ActiveLayerShapes);
                if (frm.ShowDialog(_frmOwner) == DialogResult.OK)
                {
                    shape = frm.GetSelectedShape();
                }
            }
            // The shape object is still used after the dialog is disposed; only what
            // GetSelectedShape returned is needed.
            if ( shape != null)
            {
                item = new CustomToolItem();
                item.ItemType = ExtendedToolboxItemType.Shape;
                item.Rotation = shape.Rotation;
                // The shape is stored as a persisted string plus its rotation, and the item is
                // named by the shape type.
                item.ShapeData = PersistHelper.PersistShapeToString(shape);
                item.Name = NameTypeConverter.GetShapeTypeName((ShapeType)shape.Type);
            }
            return item;
        }

        private IFileService _service = null;
        private IPicDocument _picDoc = null;
        private IImageProjectManager _projectManager = null;
        private IWin32Window _frmOwner = null;
        private DialogFactory _dialogFactory = null;
    }
}
