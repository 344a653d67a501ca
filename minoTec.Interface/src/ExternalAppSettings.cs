/*
 * Keeps an ordered list of ExternalApp entries in which the first entry has its own accessors,
 * FirstExternalApp and SetFirstItemValue. CopyFrom rebuilds the list from copy-constructed
 * entries, so the two settings objects share no ExternalApp instances. Enumeration yields the
 * entries in list order.
 */
using System.Collections.Generic;


namespace minoTec.Interface
{
    public class ExternalAppSettings : IEnumerable<ExternalApp>
    {
        List<ExternalApp> _items;

        /// <summary>
        /// The constructor creates _items and nothing in this class sets it to null, so this is
        /// true exactly when at least one entry exists.
        /// </summary>
        public bool HasItems
        {
            get
            {
                if (_items != null)
                {
                    return _items.Count > 0;
                }
                return false;
            }
        }

        public ExternalApp this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public ExternalApp FirstExternalApp
        {
            get
            {
                if (!HasItems)
                {
                    return null;
                }
                return _items[0];
            }
        }

 
        public ExternalAppSettings()
        {
            _items = new List<ExternalApp>();
        }

        /// <summary>
        /// Accepts null. Such an entry becomes an ExternalApp with null strings when another
        /// instance copies this one, through the copy constructor.
        /// </summary>
        public void AddItem(ExternalApp item)
        {
            _items.Add(item);
        }

        public void AddItem(string name, string file, string parameters)
        {
            ExternalApp item = new ExternalApp(name, file, parameters);
            _items.Add(item);
        }

        /// <summary>
        /// Set the data as the first item in the list. 
        /// If the list has no items, a copy of data is added
        /// </summary>
        /// <param name="data"></param>
        public void SetFirstItemValue(ExternalApp data)
        {
            // Null data is ignored. An existing first entry is updated in place, so anyone holding
            // it sees the change; on an empty list a copy is added, never data itself.
            if (data != null)
            {
                if (HasItems)
                {
                    _items[0].CopyFrom(data);
                }
                else
                {
                    ExternalApp newItem = new ExternalApp(data);
                    _items.Add(newItem);
                }
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void CopyFrom(ExternalAppSettings data)
        {
            // Unlike DisplaySizes.CopyFrom, a null source returns before clearing, leaving the
            // current entries intact.
            if (data == null)
                return;
            
            _items.Clear();
            
            foreach(ExternalApp item in data)
            {
                ExternalApp newApp = new ExternalApp(item);
                _items.Add(newApp);
            }
        }

        public IEnumerator<ExternalApp> GetEnumerator()
        {
            foreach (ExternalApp item in _items)
            {
                yield return item;
            }
        }

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
