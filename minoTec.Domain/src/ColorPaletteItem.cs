using System.ComponentModel;

using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// A palette with a default flag and a system check. PropertyChanged is declared but never
    /// raised in this class.
    /// </summary>
    public class ColorPaletteItem : MyColorPalette, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value><c>true</c> if this instance is default; otherwise, <c>false</c>.</value>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is system palette.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is system palette; otherwise, <c>false</c>.
        /// </value>
        public bool IsSystemPalette
        {
            get
            {
                bool bRet = false;

                ColorPaletteType type = this.PaletteType;
                // Default and Pantone palettes count as built in; every other type, Custom
                // included, does not.
                if (type == ColorPaletteType.Basic
                    || type == ColorPaletteType.Predefined)
                {
                    bRet = true;
                }

                return bRet;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
