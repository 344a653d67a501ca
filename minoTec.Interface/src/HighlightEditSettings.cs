/*
 * Extends the highlight settings with a flag for popping up the highlight settings, true by
 * default, and extends copy, reset and clone to carry that flag.
 */
namespace minoTec.Interface
{
    public class HighlightEditSettings : HighlightSettings
    {
        private bool _popupHighlightSettings = true;

        public HighlightEditSettings() :
            base()
        {
        }

        public bool PopupHighlightSettings
        {
            get { return _popupHighlightSettings; }
            set { _popupHighlightSettings = value; }
        }

        public override void CopyFrom(IDataSettings data)
        {
            base.CopyFrom(data);

            // Base fields are copied for any HighlightSettings, but the flag only when data is
            // this derived type.
            if (data is HighlightEditSettings)
            {
                this.PopupHighlightSettings = ((HighlightEditSettings)data).PopupHighlightSettings;
            }
        }

        public override void Reset()
        {
            base.Reset();

            this.PopupHighlightSettings = true;
        }

        public override object Clone()
        {
            // Creating the derived type keeps the flag in the clone.
            HighlightEditSettings item = new HighlightEditSettings();
            item.CopyFrom(this);
            return item;
        }
    }
}
