/*
 * Holds toolbar button metadata in three layers. ToolButtonCategories is an ordered list of
 * ToolButtonCategory objects, looked up by ButtonCategoryType. Each category holds ToolButtonItem
 * entries keyed by ImageActionType and tracks one default item. ToolButtonInfoManager maps each
 * ToolStripButton to a ButtonItemInfo that records its category. Categories are filled through
 * AddItem, which also makes the first added action the default, and the Default* properties read
 * back that item's image and name. Lookups never throw when nothing matches; they return null,
 * None, Unknown, an empty string or 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// 保存特定类别的按钮，如挑选、编辑和文本类别
    /// </summary>
    public class ToolButtonCategories : IEnumerable<ToolButtonCategory>
    {
        /// <summary>
        /// Kept in insertion order; nothing stops two categories from sharing a ButtonCategoryType.
        /// </summary>
        private List<ToolButtonCategory> _vCategories = new List<ToolButtonCategory>();

        public ToolButtonCategories()
        { }

        public void AddCategory(ToolButtonCategory category)
        {
            _vCategories.Add(category);
        }

        /// <summary>
        /// Linear scan that returns the first category whose type matches, so with duplicate types
        /// the earliest added wins; returns null when none matches.
        /// </summary>
        public ToolButtonCategory SearchCategory(ButtonCategoryType type)
        {
            foreach (ToolButtonCategory category in _vCategories)
            {
               if (category.ButtonCategoryType == type)
                   return category;
            }

            return null;
        }
        #region IEnumerable<ToolButtonCategory> Members

        /// <summary>
        /// Yields lazily from the live list, so adding a category while enumerating makes
        /// List&lt;T&gt; throw on the next step.
        /// </summary>
        public IEnumerator<ToolButtonCategory> GetEnumerator()
        {
            foreach (ToolButtonCategory category in _vCategories)
        	{
                yield return category;
        	}
         }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// 保存属于相同组的按钮，如同一按钮组
    /// </summary>
    public class ToolButtonCategory : IEnumerable<ToolButtonItem>
    {
        /// <summary>
        /// Holds at most one item per ImageActionType, because AddItem updates an existing entry
        /// instead of appending a second one.
        /// </summary>
        private List<ToolButtonItem> _vItems = new List<ToolButtonItem>();
        private ButtonCategoryType _type;
        /// <summary>
        /// None means no default yet; AddItem replaces it with the first action added.
        /// </summary>
        private ImageActionType _defaultButton = ImageActionType.None;
        public ButtonCategoryType ButtonCategoryType
        {
            get { return _type; }
        }

        public ToolButtonItem DefaultItem
        {
            get
            {
                if (_defaultButton == ImageActionType.None)
                    return null;
                else
                    return SearchItem(_defaultButton);
            }
        }

        public ImageActionType DefaultButton
        {
            get
            {
                return _defaultButton;
            }
            // Silently ignores an action that no item carries, so the default stays either None or
            // an action present in the list, since items are never removed.
            set
            {
                if (SearchItem(value) != null)
                    _defaultButton = value;
            }
        }

        public Image DefaultButtonImage
        {
            get
            {
                Image img = null;
                ToolButtonItem item = DefaultItem;
                if (item != null)
                    img = item.Image;

                return img;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when there is no default item.
        /// </summary>
        public string DefaultButtonName
        {
            get
            {
                string name = "";
                ToolButtonItem item = DefaultItem;
                if (item != null)
                    name = item.DisplayName;

                return name;
            }
        }

        public int ButtonCounts
        {
            get { return _vItems.Count; }
        }

        public ToolButtonCategory(ButtonCategoryType type)
        {
            this._type = type;
        }

        /// <summary>
        /// Example: adding action A then action B gives two items with A as default; adding A again
        /// with a new image only replaces A's image and name, keeps its position and leaves the
        /// default unchanged.
        /// </summary>
        public void AddItem(ImageActionType action, Image img, string displayName)
        {
            ToolButtonItem buttonItem = SearchItem(action);
            if (buttonItem == null)
            {
                buttonItem = new ToolButtonItem(action, img, displayName);
                _vItems.Add(buttonItem);
            }
            else
            {
                buttonItem.Image = img;
                buttonItem.DisplayName = displayName;
            }

            if (_defaultButton == ImageActionType.None)
                _defaultButton = buttonItem.Action;
        }

        /// <summary>
        /// Index follows the order in which actions were first added; out-of-range values,
        /// including negatives, yield None, e.g. with three items index 3 returns None.
        /// </summary>
        public ImageActionType GetActionByIndex(int index)
        {
            if (index >= 0 && index < ButtonCounts)
                return _vItems[index].Action;

            return ImageActionType.None;
        }

        private ToolButtonItem SearchItem(ImageActionType action)
        {
            foreach (ToolButtonItem item in _vItems)
            {
                if (item.Action == action)
                    return item;
            }

            return null;
        }

        #region IEnumerable<ToolButtonItem> Members

        public IEnumerator<ToolButtonItem> GetEnumerator()
        {
            foreach (ToolButtonItem item in _vItems)
            {                 
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members
       
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }

    /// <summary>
    /// 保存更改按钮项的信息
    /// </summary>
    class ToolButtonInfoManager
    {
        /// <summary>
        /// Keyed by the button instance, so each button can be registered only once.
        /// </summary>
        Dictionary<ToolStripButton, ButtonItemInfo> _vButtons = new Dictionary<ToolStripButton, ButtonItemInfo>();

        public ToolButtonInfoManager()
        {
        }

        /// <summary>
        /// Dictionary.Add throws if btn is already registered; the third constructor argument is
        /// always 1 here.
        /// </summary>
        public void AddButtonInfo(ToolStripButton btn, ButtonCategoryType type)
        {
            ButtonItemInfo bInfo = new ButtonItemInfo(type, btn, 1);
            _vButtons.Add(btn, bInfo);
        }

        /// <summary>
        /// Returns the first button of the given type in dictionary enumeration order, or null;
        /// SearchButtonItem runs the same scan but returns the info instead of the key.
        /// </summary>
        public ToolStripButton SearchButton(ButtonCategoryType type)
        {
            foreach (var button in _vButtons)
            {
                if (button.Value._type == type)
                    return button.Key;
            }

            return null;
        }

        public ButtonItemInfo SearchButtonItem(ButtonCategoryType type)
        {
            foreach (var button in _vButtons)
            {
                if (button.Value._type == type)
                    return button.Value;
            }

            return null;
        }

        public ButtonCategoryType GetButtonCategoryType(ToolStripButton btn)
        {
            // Unregistered buttons report ButtonCategoryType.Unknown.
            ButtonCategoryType type = ButtonCategoryType.Unknown;
            ButtonItemInfo info = null;
            if (_vButtons.ContainsKey(btn))
                info = _vButtons[btn];

            if (info != null)
                type = info._type;

            return type;
        }

        /// <summary>
        /// Returns 0 for a button that was never registered, otherwise the stored _numSubButtons
        /// value.
        /// </summary>
        public int GetSubButtonNumbers(ToolStripButton btn)
        {
            ButtonItemInfo info = null;
            if(_vButtons.ContainsKey(btn))
                info = _vButtons[btn];

            return info == null? 0: info._numSubButtons;
        }

        public bool ContainButton(ToolStripButton btn)
        {
            return _vButtons.ContainsKey(btn);
        }
    }
}
