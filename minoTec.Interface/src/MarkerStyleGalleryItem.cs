using System.ComponentModel;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a <see cref="MarkerStyle"/> that can be shown in a gallery control.
    /// </summary>
    public class MarkerStyleGalleryItem : INotifyPropertyChanged, IGalleryItem
    {
        private MarkerStyle _data;
        private string _name;

        /// <summary>
        /// Gets or sets the name of this item.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Unlike LineStyleGalleryItem, this setter raises PropertyChanged.
                _name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets the marker style of this item.
        /// </summary>
        public MarkerStyle Data
        {
            get { return _data; }
            set
            {
                _data = value;
                NotifyPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of <see cref="MarkerStyleGalleryItem"/>.
        /// </summary>
        public MarkerStyleGalleryItem()
        {
            _data = new MarkerStyle();
            _name = "";
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MarkerStyleGalleryItem"/> with the specified data.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="name"></param>
        public MarkerStyleGalleryItem(MarkerStyle data, string name)
        {
            // The style is stored by reference and may be null, in which case CopyFrom would
            // throw.
            _data = data;
            _name = name;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        public void CopyFrom(MarkerStyleGalleryItem data)
        {
            // There is no self check here: with itself as source, MarkerStyle.CopyFrom keeps
            // the shared list as it is.
            if (data != null)
            {
                _name = data.Name;
                _data.CopyFrom(data.Data);
                NotifyPropertyChanged("");
            }
        }

        private void NotifyPropertyChanged(string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
