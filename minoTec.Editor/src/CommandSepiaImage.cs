/*
 * Turns sepia on and grayscale off in the document's image settings, keeps a copy of the prior
 * settings in _imageSettingsOld, and pushes the result to the picture box.
 */
using minoTec.Interface;

namespace minoTec.Editor
{
    class CommandSepiaImage : CommandImageOperation
    {
        public CommandSepiaImage(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandSepia_Name;
        }

        public override void Execute()
        {
            _imageSettingsOld.CopyFrom(_doc.ImageSettings);
            _imageSettingsNew.CopyFrom(_doc.ImageSettings);

            _imageSettingsNew.IsSepia     = true;
            _imageSettingsNew.IsGrayscale = false;

            _doc.ImageSettings.CopyFrom(_imageSettingsNew);

            _picBox.SetImageSettings(_imageSettingsNew);
        }
    }
}
