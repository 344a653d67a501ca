/*
 * Names a gradient for a gallery. The item owns a GradientSettings created in the constructor, and
 * CopyFrom copies into it rather than taking the source's settings object.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Gradient gallery item, storing a copy of the gradient settings.
    /// </summary>
    public class GradientGalleryItem : IGalleryItem
    {
        private string _name;
        private GradientSettings _data;

        #region Properties

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public GradientSettings Data
        {
            get { return _data; }
            set { _data = value; }
        }

        #endregion

        public GradientGalleryItem()
        {
            _name = "";
            _data = new GradientSettings();
        }

        public void CopyFrom(GradientGalleryItem data)
        {
            if (data != null)
            {
                _name = data.Name;
                // GradientSettings.CopyFrom builds a new stop list holding copies of each stop.
                _data.CopyFrom(data.Data);
            }
        }

    }
}
