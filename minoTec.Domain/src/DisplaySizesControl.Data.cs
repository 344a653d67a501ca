/*
 * Wraps the interface display size so that setting Name, Width or Height raises PropertyChanged,
 * which lets a bound grid refresh the item's row when code changes it. Only the setters are
 * overridden, so the getters come from the base type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class DisplaySizeItem : Interface.DisplaySize, INotifyPropertyChanged
    {
        public override string Name
        {
            set
            {
                base.Name = value;
                NotifyPropertyChanged();
            }
        }
        public override int Width
        {
            set
            {
                base.Width = value;
                NotifyPropertyChanged();
            }
        }
        public override int Height
        {
            set
            {
                base.Height = value;
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The default empty name means, by the INotifyPropertyChanged convention, that every
        /// property may have changed, so listeners reread the whole item.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
