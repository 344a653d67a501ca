/*
 * Fills a page-size list with standard sizes and defines a page-size item that raises
 * PropertyChanged whenever its name, size or display size is set.
 */
using minoTec.Interface;
using System.ComponentModel;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal static class PageSizeHelper
    {
        /// <summary>
        /// A null list is ignored; otherwise the list is cleared and refilled with width and height
        /// in inches, such as Letter 8.5 by 11 and A4 8.268 by 11.693.
        /// </summary>
        public static void InitWithSystemPageSizes(PageSizes data)
        {
            if (data != null)
            {
                data.Clear();

                data.AddItem(Properties.Resources.PageSizeHelper_Letter, 8.5, 11);
                data.AddItem(Properties.Resources.PageSizeHelper_Legal, 8.5, 14);
                data.AddItem(Properties.Resources.PageSizeHelper_Tabloid, 11, 17);
                data.AddItem("A2", 16.535, 23.386);
                data.AddItem("A3", 11.693, 16.535);
                data.AddItem("A4", 8.268, 11.693);
                data.AddItem("A5", 5.827, 8.268);
                data.AddItem("B5", 6.929, 9.843);
                data.AddItem("B6", 4.921, 6.929);

                // The photo print sizes 4R to 8R are whole inches, 4 by 6 up to 8 by 10.
                data.AddItem("4R", 4, 6);
                data.AddItem("5R", 5, 7);
                data.AddItem("6R", 6, 8);
                data.AddItem("8R", 8, 10);
            }
        }
    }

    internal class PageSizeItem : PageSize, INotifyPropertyChanged
    {
        private double _displayWidth;
        public double DisplayWidth
        {
            get { return _displayWidth; }
            set
            {
                _displayWidth = value;
                // Negative values become 1 while zero is kept, so -3 is stored as 1 and 0 as 0.
                if (_displayWidth < 0) _displayWidth = 1;
                // An empty property name tells listeners that all properties may have changed.
                NotifyPropertyChanged("");
            }
        }

        private double _displayHeight;
        public double DisplayHeight
        {
            get { return _displayHeight; }
            set
            {
                _displayHeight = value;
                if (_displayHeight < 0) _displayHeight = 1;
                NotifyPropertyChanged("");
            }
        }

        /// <summary>
        /// Only the setter is overridden; reads fall through to the base getter.
        /// </summary>
        public override string Name
        {
            set
            {
                base.Name = value;
                NotifyPropertyChanged("");
            }
        }

        public override double Width
        {
            set
            {
                base.Width = value;
                NotifyPropertyChanged("");
            }
        }

        public override double Height
        {
            set
            {
                base.Height = value;
                NotifyPropertyChanged("");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
