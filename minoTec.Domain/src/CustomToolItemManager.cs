/*
 * Builds and serves the toolbox's custom tool buttons. Categories of items are copied from the
 * application environment, each item gets an image, and the result answers the
 * IExtendedButtonsProvider queries and the enumeration. Two pieces of state are kept in step: the
 * category copy in _data and the image map keyed by item ID. Items that end up with no image are
 * pruned from the copy, so each listed button has a picture. SetupButtonsResource fills both; for
 * unknown categories, items or indexes the queries return null, an empty string, zero, an empty
 * list or Guid.Empty. Changing the default button marks the manager dirty, while DataChanged is
 * raised only when a caller asks for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain {
    internal class CustomToolItemManager : IExtendedButtonsProvider, IEnumerable<ExtendedButtonCategoryInfo> {
        #region Data
        AppEnvironment _appEnv;
        /// <summary>
        /// Image per item ID. An item has an entry only if its image could be created, and
        /// RemoveItemsWithoutImage relies on that to decide which items to drop.
        /// </summary>
        private Dictionary<Guid, ImageStorage> _vImages;
        /// <summary>
        /// Working copy filled from _appEnv.CustomToolItemCategories by SetupButtonsResource, then
        /// pruned to items that have an image.
        /// </summary>
        private CustomToolItemCategories _data;
        /// <summary>
        /// Set by SetDefaultButton; nothing in this class clears it, so callers reset it through
        /// the IsDirty setter.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Background used when a shape has no special icon and is drawn into a 16×16 bitmap
        /// instead.
        /// </summary>
        private Color _toolboxBackColor;
        #endregion
        #region Properties
        public int CategoryCount => _data.Count;
        public bool IsDirty {
            get { return _isDirty; }
            set { _isDirty = value; }
        }
        #endregion
        #region Event
        public event EventHandler DataChanged;
        #endregion
        public CustomToolItemManager(AppEnvironment appEnv, Color toolboxBackColor) {
            _appEnv = appEnv;
            _vImages = new Dictionary<Guid, ImageStorage>();
            _data = new CustomToolItemCategories();
            _toolboxBackColor = toolboxBackColor;
        }
        #region IExtendedButtonsProvider interface
        /// <summary>
        /// Returns null when index is outside 0..CategoryCount-1. Otherwise it builds a new info
        /// object from the category's ID and name, so nothing done to it reaches _data.
        /// </summary>
        public ExtendedButtonCategoryInfo GetButtonCategory(int index) {
            ExtendedButtonCategoryInfo rtn = null;
            if (IsIndexValid(index)) {
                rtn = new ExtendedButtonCategoryInfo(
                    _data[index].ID,
                    _data[index].Name
                    );
            }
            return rtn;
        }

        /// <summary>
        /// A category's picture is its default item's image. The result is null if the category is
        /// unknown or that item has no entry in _vImages.
        /// </summary>
        public Image GetImageForCategory(Guid idCat) {
            Image rtn = null;
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat != null) {
                Guid idItem = cat.DefaultItem;
                rtn = GetImageForButton(idItem);
            }
            return rtn;
        }
        /// <summary>
        /// Shows the default item's name. An unknown category, or a default ID that matches no
        /// item, gives an empty string.
        /// </summary>
        public string GetDisplayTextForCategory(Guid idCat) {
            string strRtn = "";
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat != null) {
                Guid idItem = cat.DefaultItem;
                CustomToolItem item2 = cat.SearchItem(idItem);
                if (item2 != null) {
                    strRtn = item2.Name;
                }
            }
            return strRtn;
        }
        /// <summary>
        /// Counts the items left after pruning; 0 for an unknown category.
        /// </summary>
        public int GetButtonNumForCategory(Guid idCat) {
            int rtn = 0;
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat != null) {
                rtn = cat.Count;
            }
            return rtn;
        }
        /// <summary>
        /// One info per item, in the category's own order. An unknown category yields an empty
        /// list, not null.
        /// </summary>
        public List<ExtendedButtonInfo> GetButtonsForCategory(Guid idCat) {
            var rtn = new List<ExtendedButtonInfo>();
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat == null) {
                return rtn;
            }
            foreach (CustomToolItem item in cat) {
                ExtendedButtonInfo btnInfo = new ExtendedButtonInfo(
                        item.ID,
                        item.Name
                    );
                rtn.Add(btnInfo);
            }
            return rtn;
        }
        public Image GetImageForButton(Guid idButton) {
            if (_vImages.ContainsKey(idButton)) {
                return _vImages[idButton].Image;
            }
            return null;
        }
        public Guid GetDefaultButton(Guid idCat) {
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat == null) return Guid.Empty;
            return cat.DefaultItem;
        }
        /// <summary>
        /// The button must belong to that category, otherwise the call is ignored and nothing is
        /// marked dirty. A valid change sets _isDirty but does not raise DataChanged.
        /// </summary>
        public void SetDefaultButton(Guid idCat, Guid idButton) {
            CustomToolItemCategory cat = _data.SearchCategory(idCat);
            if (cat == null) return;
            if (cat.SearchItem(idButton) == null) return;
            cat.DefaultItem = idButton;
            _isDirty = true;
        }
        #endregion

        #region other 
        public CustomToolItem SearchItem(Guid idItem) {
            return _data.SearchItem(idItem);
        }
        /// <summary>
        /// No method in this class raises the event; callers invoke this after they change data.
        /// </summary>
        public void TriggerEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion
        #region manager of image resource in memory
        /// <summary>
        /// Each ImageStorage gets its own Clear call before the map and the category copy are
        /// emptied.
        /// </summary>
        public void Clear() {
            foreach (var pair in _vImages) {
                pair.Value.Clear();
            }
            _vImages.Clear();
            _data.Clear();
        }
        /// <summary>
        /// Order matters: the copy must exist before defaults are checked and images are built, and
        /// pruning must come last because it removes each item whose ID has no entry in _vImages.
        /// Calling this again starts over from the environment's current data.
        /// </summary>
        public void SetupButtonsResource() {
            this.Clear();
            _data.CopyFrom(_appEnv.CustomToolItemCategories);
            CheckDefaultItems();
            SetupResource();
            RemoveItemsWithoutImage();
        }
        #endregion
        #region IEnumerable<ExtendedButtonCategoryInfo> Members
        /// <summary>
        /// Lazy: each enumeration walks _data as it is at that moment and creates fresh info
        /// objects.
        /// </summary>
        public IEnumerator<ExtendedButtonCategoryInfo> GetEnumerator() {
            foreach (CustomToolItemCategory cat in _data) {
                yield return new ExtendedButtonCategoryInfo(cat.ID, cat.Name);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        #endregion
        #region private
        private void SetupResource() {
            foreach (CustomToolItemCategory c in _data) {
                foreach (CustomToolItem item in c) {
                    SetupResourceForItem(item);
                }
            }
        }
        /// <summary>
        /// Skips null items and items for which no image could be made. A repeated ID overwrites
        /// the earlier entry instead of throwing, as Dictionary.Add would.
        /// </summary>
        private void SetupResourceForItem(CustomToolItem item) {
            if (item == null) {
                return;
            }
            ImageStorage imgStorage = CreateImageResource(item);
            if (imgStorage.Image == null) {
                return;
            }
            if (_vImages.ContainsKey(item.ID)) {
                _vImages[item.ID] = imgStorage;
            } else {
                _vImages.Add(item.ID, imgStorage);
            }
        }

        /// <summary>
        /// Image items use their stored bytes directly and Shape items are rendered. Any other
        /// ItemType leaves the storage empty, so that item is pruned later.
        /// </summary>
        private ImageStorage CreateImageResource(CustomToolItem item) {
            var rtn = new ImageStorage();
            switch (item.ItemType) {
                case ExtendedToolboxItemType.Image:
                    rtn.SetImage(item.ImageData);
                    break;
                case ExtendedToolboxItemType.Shape:
                    CreateImageForShape(item.ShapeData, rtn);
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// A shape string that cannot be restored leaves storage untouched. A special shape icon is
        /// preferred and stored as PNG; otherwise the shape is drawn at 16×16 over
        /// _toolboxBackColor and stored as BMP. The restored shape is disposed when the method
        /// exits, on either path.
        /// </summary>
        private void CreateImageForShape(string strShape, ImageStorage storage) {
            using (IShape shapeTemplate = PersistHelper.RestoreShapeFromString(strShape)) {
                if (shapeTemplate == null) {
                    return;
                }
                shapeTemplate.UpdateResource();
                byte[] buf = null;
                //guess it is a special shape, so get it from special shape icon.
                Bitmap srcImage = SpecialShapeIcon.GetInstance().GetIconForShape(shapeTemplate);
                if (srcImage != null) {
                    buf = UtilImage.SaveImageToBytes(srcImage, ImageFormat.Png);
                } else {
                    using (Bitmap rtn = UtilShape.CreateShapeImage(shapeTemplate, 16, 16, _toolboxBackColor)) {
                        buf = UtilImage.SaveImageToBytes(rtn, ImageFormat.Bmp);
                    }
                }
                if (buf != null) {
                    storage.SetImage(buf);
                }
            }
        }
        /// <summary>
        /// IDs are gathered first and removed afterwards, so no collection is modified while it is
        /// being enumerated. A category emptied this way, or one that was empty already, is dropped
        /// too, so CategoryCount counts only categories with at least one button.
        /// </summary>
        private void RemoveItemsWithoutImage() {
            foreach (CustomToolItemCategory cat in _data) {
                var lstRemove = new List<Guid>();
                foreach (CustomToolItem item in cat) {
                    if (!_vImages.ContainsKey(item.ID)) {
                        lstRemove.Add(item.ID);
                    }
                }
                foreach (Guid id in lstRemove) {
                    cat.RemoveItem(id);
                }
            }
            var lstEmptyCat = new List<Guid>();
            foreach (CustomToolItemCategory x in _data) {
                if (x.Count <= 0) {
                    lstEmptyCat.Add(x.ID);
                }
            }
            foreach (Guid id in lstEmptyCat) {
                _data.RemoveCategory(id);
            }
        }

        private bool IsIndexValid(int index) {
            return index >= 0 && index < CategoryCount;
        }
        /// <summary>
        /// Runs each category's own default-item check. This happens before items without images
        /// are pruned.
        /// </summary>
        private void CheckDefaultItems() {
            foreach (CustomToolItemCategory cat in _data) {
                cat.CheckDefaultItem();
            }
        }
        #endregion
    }
}
