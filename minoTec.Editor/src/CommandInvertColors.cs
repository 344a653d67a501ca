using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor {
	/// <summary> Operation um die Farben der Grafik zu invertieren. </summary>
	class CommandInvertColors : CommandImageOperation {
		/// <summary> Übergibt die Grafik. </summary>
		public CommandInvertColors(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandChangeNegative_Name;
		}

		public override void Execute() {
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);

			// This is a toggle, so running the command twice gives back the original colours.
			_imageSettingsNew.IsNegative = !_imageSettingsNew.IsNegative;

			// Image neu übergeben
			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		}
	}

}
