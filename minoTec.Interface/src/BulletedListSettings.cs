using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the bulleted list settings.
    /// </summary>
    public class BulletedListSettings
    {
        public const double MinSpacing = 0;
        public const double MaxSpacing = 1000;
        /// <summary>
        /// Limits the vertical position adjustment to the range from -1000 to 1000.
        /// </summary>
        public const double MinVerticalPosition = -1000;
        public const double MaxVerticalPosition = 1000;

        private BulletType _type;
        private string _font;
        private char _symbol;
        private double _spacing;
        /// <summary>
        /// Defaults to 0 through field initialisation; the constructor does not set it.
        /// </summary>
        private double _verticalPosAdjustment;
        private double _sizeFactor;
        private CustomFontSettings _customFontSettings;
        private BasicImageData _bulletImage;
        /// <summary>
        /// Each new instance gets a new Guid, but CopyFrom carries over the source Id, so copies
        /// share the same Id.
        /// </summary>
        private Guid _id = Guid.Empty;


        /// <summary>
        /// Gets or sets the property ID.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the bullet type.
        /// </summary>
        public BulletType BulletType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets the symbol font name.
        /// </summary>
        public string SymbolFont
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary>
        /// Gets or sets the char of symbol.
        /// </summary>
        public char SymbolChar
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Gets the symbol in string format.
        /// </summary>
        public string SymbolString => new string(_symbol, 1);

        /// <summary>
        /// Indicates whether has a bullet.
        /// </summary>
        public bool HasBullet => (_type != BulletType.None);

        /// <summary>
        /// Gets or sets the bullet spacing.
        /// </summary>
        public double Spacing
        {
            get { return _spacing; }
            set
            {
                _spacing = value;
                UtilValueRange.ClampDouble(ref _spacing, MinSpacing, MaxSpacing);
            }
        }

        /// <summary>
        /// Gets or sets the vertical position adjustement factor.
        /// </summary>
        public double VerticalPosAdjustment
        {
            get { return _verticalPosAdjustment; }
            set
            {
                _verticalPosAdjustment = value;
                UtilValueRange.ClampDouble(ref _verticalPosAdjustment, MinVerticalPosition, MaxVerticalPosition);
            }
        }

        /// <summary>
        /// Gets or sets the custom font settings.
        /// </summary>
        public CustomFontSettings CustomFontSettings
        {
            get { return _customFontSettings; }
            set { _customFontSettings = value; }
        }

        /// <summary>
        /// Gets or sets the bullet image.
        /// </summary>
        public BasicImageData BulletImage
        {
            get { return _bulletImage; }
            set { _bulletImage = value; }
        }

        /// <summary>
        /// Gets or sets the size factor.
        /// </summary>
        public double SizeFactor
        {
            get { return _sizeFactor; }
            set
            {
                _sizeFactor = value;
                UtilValueRange.ClampDouble(ref _sizeFactor, 10.0, 1000.0);
            }
        }


        public BulletedListSettings()
        {
            _id = Guid.NewGuid();

            _type = BulletType.Symbol;
            _font = "Wingdings";
            _symbol = 'l';
            _spacing = 5.0;
            _sizeFactor = 100.0;
            _customFontSettings = new CustomFontSettings();
            _bulletImage = new BasicImageData();
        }

        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BulletedListSettings data)
        {
            if (data != null)
            {
                this.BulletType = data.BulletType;
                this.SymbolFont = data.SymbolFont;
                this.SymbolChar = data.SymbolChar;
                this.Spacing = data.Spacing;
                this.VerticalPosAdjustment = data.VerticalPosAdjustment;
                this.SizeFactor = data.SizeFactor;
                CustomFontSettings.CopyFrom(data.CustomFontSettings);
                BulletImage.CopyFrom(data.BulletImage);
                this.Id = data.Id;
            }
        }

        public void Reset()
        {
            _type = BulletType.Symbol;
            _font = "Wingdings";
            _symbol = 'l';
            _spacing = 5.0;
            _verticalPosAdjustment = 0.0;
            _sizeFactor = 100.0;
            _customFontSettings.Reset();
            _bulletImage.Reset();
        }

        /// <summary>
        /// Same as Reset except that the type becomes None, so HasBullet is false afterwards.
        /// </summary>
        public void Clear()
        {
            _type = BulletType.None;
            _font = "Wingdings";
            _symbol = 'l';
            _spacing = 5.0;
            _verticalPosAdjustment = 0.0;
            _sizeFactor = 100.0;
            _customFontSettings.Reset();
            _bulletImage.Reset();
        }

        /// <summary>
        /// Copy an array.
        /// </summary>
        /// <param name="sourceItems"></param>
        /// <param name="destItems"></param>
        public static void CopyArray(System.Collections.Generic.List<BulletedListSettings> sourceItems, System.Collections.Generic.List<BulletedListSettings> destItems)
        {
            if ((sourceItems == null) || (destItems == null))
            {
                return;
            }

            destItems.Clear();
            destItems.Capacity = sourceItems.Count;

            foreach (BulletedListSettings item in sourceItems)
            {
                var newItem = new BulletedListSettings();
                newItem.CopyFrom(item);
                destItems.Add(newItem);
            }
        }

        /// <summary>
        /// Add a copy of item to an array.
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="destItems"></param>
        public static void AddCopyToArray(BulletedListSettings sourceItem, System.Collections.Generic.List<BulletedListSettings> destItems)
        {
            if ((sourceItem == null) || (destItems == null))
            {
                return;
            }

            var newItem = new BulletedListSettings();
            newItem.CopyFrom(sourceItem);
            destItems.Add(newItem);
        }

        /// <summary>
        /// Add a copy of array to other array.
        /// </summary>
        /// <param name="sourceItems"></param>
        /// <param name="destItems"></param>
        public static void AddCopyToArray(System.Collections.Generic.List<BulletedListSettings> sourceItems, System.Collections.Generic.List<BulletedListSettings> destItems)
        {
            if ((sourceItems == null) || (destItems == null))
            {
                return;
            }

            // If both arguments are the same list, the loop adds to the list it is enumerating and
            // throws.
            destItems.Capacity = sourceItems.Count + destItems.Count;

            foreach (BulletedListSettings item in sourceItems)
            {
                var newItem = new BulletedListSettings();
                newItem.CopyFrom(item);
                destItems.Add(newItem);
            }
        }
    }
}
