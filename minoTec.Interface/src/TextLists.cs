/*
 * Keeps four lists of list styles: built-in bulleted and numbered styles filled by
 * PredefinedTextLists, and user-added bulleted and numbered styles. It also keeps the ID of the
 * default style of each kind and a character-code display format. Lookups by ID search the
 * built-in list first and then the custom one, and the default properties fall back to the first
 * built-in style when the stored ID matches nothing. Adding or copying custom styles always stores
 * new objects filled by CopyFrom, never the caller's instances.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class TextLists
    {
         #region Fields

        private List<BulletedListSettings> _systemBulletedLists;
        private List<BulletedListSettings> _customBulletedLists;

        private List<NumberedListSettings> _systemNumberedLists;
        private List<NumberedListSettings> _customNumberedLists;

        private NumeralSystem _charCodeDisplayFormat;

        /// <summary>
        /// Guid.Empty means no default has been chosen; unless some style carries that ID, the
        /// default properties then resolve to the first built-in entry.
        /// </summary>
        private Guid _defaultBulletID = Guid.Empty;
        private Guid _defaultNumberID = Guid.Empty;
        #endregion

        #region Properties

        public List<BulletedListSettings> SystemBulletedLists
        {
            get { return _systemBulletedLists; }
        }
        public List<BulletedListSettings> CustomBulletedLists
        {
            get { return _customBulletedLists; }
        }

        public List<NumberedListSettings> SystemNumberedLists
        {
            get { return _systemNumberedLists; }
        }
        public List<NumberedListSettings> CustomNumberedLists
        {
            get { return _customNumberedLists; }
        }
        
        public Guid DefaultBulletID
        {
            get { return _defaultBulletID; }
            set { _defaultBulletID = value; }
        }
        public Guid DefaultNumberID
        {
            get { return _defaultNumberID; }
            set { _defaultNumberID = value; }
        }
        // this is a helper function to retrieve the corresponding BulletedListSettings 
        public BulletedListSettings DefaultBulletedList
        {
            get
            {
                BulletedListSettings settings =  FindBulletedListSettingsByID(_defaultBulletID);

                // set to system first item if nothing is found in the list.
                if (settings  == null)
                {
                    // Requires PredefinedTextLists to have supplied at least one bulleted style;
                    // indexing an empty list throws ArgumentOutOfRangeException.
                    settings = _systemBulletedLists[0];
                }
                return settings;
            }
        }

        // this is a helper function to retrieve the corresponding NumberedListSettings 
        public NumberedListSettings DefaultNumberedList
        {
            get
            {
                NumberedListSettings settings = FindNumberedListSettingsByID(_defaultNumberID);

                // set to system first item if nothing is found in the list.
                if (settings == null)
                {
                    // Same requirement for numbered styles: the built-in numbered list must hold
                    // at least one entry.
                    settings = _systemNumberedLists[0];
                }
                return settings;
            }
        }

        
        // this is applicable for Symbol type
        public NumeralSystem SymbolCharCodeDisplayFormat
        {
            get { return _charCodeDisplayFormat; }
            set { _charCodeDisplayFormat = value; }
        }
        #endregion

        #region Constructor

        public TextLists()
        {
            _systemBulletedLists = new List<BulletedListSettings>();
            _customBulletedLists = new List<BulletedListSettings>();

            _systemNumberedLists = new List<NumberedListSettings>();
            _customNumberedLists = new List<NumberedListSettings>();

            // The built-in styles are loaded after the lists exist, because loading fills the
            // system lists in place.
            InitWithPredefinedSettings();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Clears the default IDs and custom styles and sets the display format to Decimal, then
        /// loads the built-in styles through the same path the constructor uses.
        /// </summary>
        public void Reset()
        {
            _defaultBulletID = Guid.Empty;
            _defaultNumberID = Guid.Empty;

            _charCodeDisplayFormat = NumeralSystem.Decimal;

            _customBulletedLists.Clear();
            _customNumberedLists.Clear();

            InitWithPredefinedSettings();
        }

        /// <summary>
        /// A null item is ignored. The ID clash check searches both built-in and custom styles, and
        /// the list receives a copy, so the argument object itself is never stored.
        /// </summary>
        public void AddCustomBulletedList(BulletedListSettings item)
        {
            if (item != null)
            {
                // Need to prevent adding new item with the same ID
                BulletedListSettings sameItem = FindBulletedListSettingsByID(item.Id);
                // this is to make shallow copy of the class 
                // to prevent reference to class associated with BuiltInShape table for custom bulleted list as well!
                BulletedListSettings itemCopy = new BulletedListSettings();
                itemCopy.CopyFrom(item);

                // On a clash the copy gets a new random ID while the caller's item keeps its old
                // one, so a caller that needs the stored ID must read it from the list.
                if (sameItem != null)
                {
                    itemCopy.Id = Guid.NewGuid();
                }

                _customBulletedLists.Add(itemCopy);
            }
        
        }

        /// <summary>
        /// Follows the same rules as AddCustomBulletedList, applied to numbered styles.
        /// </summary>
        public void AddCustomNumberedList(NumberedListSettings item)
        {
            if (item != null)
            {
                // Need to prevent adding new item with the same ID
                NumberedListSettings sameItem = FindNumberedListSettingsByID(item.Id);
                
                //  this is to make shallow copy of the class to prevent reference to class associated with BuiltInShape table 
                // for custom bulleted list as well!
                NumberedListSettings itemCopy = new NumberedListSettings();
                itemCopy.CopyFrom(item);

                if (sameItem != null)
                {
                    itemCopy.Id = Guid.NewGuid();
                }

                _customNumberedLists.Add(itemCopy);
            }
        }
        
        /// <summary>
        /// Takes the custom lists, default IDs and display format from data; the built-in lists
        /// stay as this instance loaded them. A null data changes nothing.
        /// </summary>
        public  void CopyFrom(TextLists data)
        {
            if (data != null)
            {
                UpdateCustomBulletedLists(data.CustomBulletedLists);
                UpdateCustomNumberedLists(data.CustomNumberedLists);

                DefaultBulletID = data.DefaultBulletID;
                DefaultNumberID = data.DefaultNumberID;

                SymbolCharCodeDisplayFormat = data.SymbolCharCodeDisplayFormat;
            }
        }
        /// <summary>
        /// Replaces the custom bulleted styles with copies of data's entries in the same order.
        /// Unlike AddCustomBulletedList, it runs no ID clash check. A null list leaves the current
        /// entries in place.
        /// </summary>
        public void UpdateCustomBulletedLists(List<BulletedListSettings> data)
        {
            if (data == null)
                return;
            // clear out the existing custom bulleted list and then copy them from history item
            _customBulletedLists.Clear();

            int count = data.Count;
            // Set after Clear, because Capacity below Count throws; the value matches the number
            // of items about to be added.
            _customBulletedLists.Capacity = count;
            for (int i = 0; i < count; i++)
            {
                BulletedListSettings newItem = new BulletedListSettings();
                newItem.CopyFrom(data[i]);

                _customBulletedLists.Add(newItem);

            }
        
        }

        /// <summary>
        /// Numbered counterpart of UpdateCustomBulletedLists, with the same null handling and
        /// ordering.
        /// </summary>
        public void UpdateCustomNumberedLists(List<NumberedListSettings> data)
        {
            if (data == null)
                return;
            // clear out the existing custom bulleted list and then copy them from history item
            _customNumberedLists.Clear();

            int count = data.Count;
            _customNumberedLists.Capacity = count;
            for (int i = 0; i < count; i++)
            {
                NumberedListSettings newItem = new NumberedListSettings();
                newItem.CopyFrom(data[i]);

                _customNumberedLists.Add(newItem );

            }
        }
       
        #endregion
        
        #region Supplementary Functions

        /// <summary>
        /// Fills both system lists in place through PredefinedTextLists.
        /// </summary>
        private void InitWithPredefinedSettings()
        {

            PredefinedTextLists.GetBulletedLists(_systemBulletedLists);

            PredefinedTextLists.GetNumberedLists(_systemNumberedLists);
        }


        /// <summary>
        /// Returns the first entry whose Id equals id, or null when there is none.
        /// </summary>
        private NumberedListSettings FindNumberedListSettings(List<NumberedListSettings> list, Guid id)
        {
            foreach (NumberedListSettings data in list)
            {
                if (data.Id == id)
                {
                    return data;
                }
            }
            return null;
        }
        private BulletedListSettings FindBulletedListSettings(List<BulletedListSettings> list, Guid id)
        {

            foreach (BulletedListSettings data in list)
            {
                if (data.Id == id)
                {
                    return data;
                }
            }
            return null;
        }
        /// <summary>
        /// Built-in styles win: an ID present in both lists resolves to the built-in entry, and the
        /// same holds for bulleted lookups below.
        /// </summary>
        private NumberedListSettings FindNumberedListSettingsByID(Guid id)
        {
            NumberedListSettings settings = FindNumberedListSettings(_systemNumberedLists, id);

            if (settings == null)
            {
                settings = FindNumberedListSettings(_customNumberedLists, id);
            }
            return settings;
        }

        private BulletedListSettings FindBulletedListSettingsByID(Guid id)
        {
            BulletedListSettings settings = FindBulletedListSettings(_systemBulletedLists, id);
            if (settings == null)
            {
                settings = FindBulletedListSettings(_customBulletedLists, id);
            }
            return settings;
        }
        #endregion
    }
}
