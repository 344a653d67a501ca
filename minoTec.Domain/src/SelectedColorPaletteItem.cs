/*
 * Color palette entry with an IsSelected flag that raises PropertyChanged on every set, so bound
 * views can refresh how they show the selection.
 */
using minoTec.Interface;
using System.ComponentModel;

namespace minoTec.Domain
{
    internal class SelectedColorPaletteItem : MyColorPalette, INotifyPropertyChanged
    {
        private bool _isSelected;

        /// 选择状态
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The value is not compared first, so setting the same value still raises the
                // event.
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        #region INotifyPropertyChanged
        //事件
        public event PropertyChangedEventHandler PropertyChanged;

        //定义的方法,用于事件调用  
        private void NotifyPropertyChanged(string propertyName = "")
        {
            // The event is raised only when a handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
