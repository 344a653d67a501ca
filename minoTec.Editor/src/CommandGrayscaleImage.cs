/*
 * Makes the document image grayscale as an undoable step: Execute saves the current display
 * settings for the inherited Unexecute, then applies a copy with grayscale on and sepia off.
 */
using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor {
	class CommandGrayscaleImage : CommandImageOperation {
		public CommandGrayscaleImage(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandGrayscale_Name;
		}

		public override void Execute() {
			// Image-Einstellungen kopieren und manipulieren
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);

			_imageSettingsNew.IsGrayscale = true;
			_imageSettingsNew.IsSepia = false;

			// Image neu übergeben
			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		}
	}
}
