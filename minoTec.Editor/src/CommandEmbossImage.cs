/*
 * Applies emboss settings to the document's image. Execute saves the current image settings as the
 * old state, builds the new state from the current settings with the emboss part replaced by the
 * stored data, then writes that state to both the document and the picture box. SetData copies the
 * given values into the command's own EmbossSettings.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;

namespace minoTec.Editor
{
    internal class CommandEmbossImage : CommandImageOperation
    {
        private EmbossSettings _data;

        public CommandEmbossImage(IPicDocument doc)
            : base(doc)
        {
            _name  = Resources.CommandImageEmboss_Name;
            _data = new EmbossSettings();
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            // The old state is captured on every Execute, so a redo records the settings that are
            // current at that moment.
            _imageSettingsOld.CopyFrom(_doc.ImageSettings);
            _imageSettingsNew.CopyFrom(_doc.ImageSettings);
            _imageSettingsNew.EmbossSettings.CopyFrom(_data);

            _doc.ImageSettings.CopyFrom(_imageSettingsNew);
            _picBox.SetImageSettings(_imageSettingsNew);
        }

        public void SetData(EmbossSettings data)
        {
            _data.CopyFrom(data);
        }
    }
}
