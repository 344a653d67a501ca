using System.ComponentModel;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a <see cref="LineStyle"/> that can be shown in a gallery control.
    /// </summary>
    public class LineStyleGalleryItem : INotifyPropertyChanged, IGalleryItem
    {
        private LineStyle _data;
        private string _name;

        /// <summary>
        /// Gets or sets the name of this item.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the line pattern of this item.
        /// </summary>
        public LineStyle Data
        {
            get { return _data; }
            set
            {
                _data = value;
                NotifyPropertyChanged("Data");
            }
        }

        /// <summary>
        /// Occurs when a value of a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of <see cref="LineStyleGalleryItem"/>.
        /// </summary>
        public LineStyleGalleryItem()
        {
            _data = new LineStyle();
            _name = "";
        }

        /// <summary>
        /// Initializes a new instance of <see cref="LineStyleGalleryItem"/> with the specified data.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="name"></param>
        public LineStyleGalleryItem(LineStyle data, string name)
        {
            // The given style is stored by reference, not copied, and may be null; CopyFrom on
            // this instance would then throw.
            _data = data;
            _name = name;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        public void CopyFrom(LineStyleGalleryItem data)
        {
            // The style is copied into the existing LineStyle instance, so the Data reference
            // stays the same. The empty property name tells listeners that all properties changed.
            if (data != null && data != this)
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
