using System.ComponentModel;

namespace minoTec.Interface
{
    /// <summary>
    /// The style item data collection
    /// </summary>
    public class StyleItem : INotifyPropertyChanged
    {
        #region Const

        /// <summary>
        /// Property names sent with PropertyChanged, so listeners can compare against them.
        /// </summary>
        public const string PropertyData = "Data";
        public const string PropertyName = "Name";

        #endregion

        #region Member Data

        private string _name;
        /// <summary>
        /// Style item name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Notifies on every assignment, even when the value is unchanged.
                _name = value;
                this.NotifyPropertyChanged(StyleItem.PropertyName);
            }
        }

        private IStyleData _data;
        /// <summary>
        /// Style data holder
        /// </summary>
        public IStyleData Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                this.NotifyPropertyChanged(StyleItem.PropertyData);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Construction

        /// <summary>
        /// Construction
        /// </summary>
        public StyleItem()
        {
        }

        /// <summary>
        /// Construction with spefiied values
        /// </summary>
        /// <param name="name">A string value</param>
        /// <param name="data">A style data object</param>
        public StyleItem(string name, IStyleData data)
        {
            // Fields are set directly, so construction raises no PropertyChanged.
            _name = name;
            _data = data;
        }

        #endregion

        #region Method

        /// <summary>
        /// Copy values from a source
        /// </summary>
        /// <param name="data">Source data object</param>
        public void CopyFrom(StyleItem data)
        {
            if (data != null)
            {
                // Raises two notifications, Name first and then Data.
                this.Name = data.Name;
                if (data.Data == null)
                {
                    this.Data = null;
                }
                else
                {
                    // The style data is cloned, so editing the copy does not change the source.
                    this.Data = (IStyleData)data.Data.Clone();
                }
            }
        }
        #endregion
        #region Protected Member Functions

        /// <summary>
        /// To notify changes to who is related.
        /// </summary>
        /// <param name="propertyName">property name</param>
        protected void NotifyPropertyChanged(string propertyName = "")
        {
            // With no listeners, no event is raised. An empty name is the usual way to signal that
            // all properties changed.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
