using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor {
	/// <summary> Operation um Farben der Grafik zu ersetzen. </summary>
	class CommandImageReplaceColors : CommandImageOperation {
		/// <summary> Die Information welche Farben getauscht werden sollen. </summary>
		ColorReplacementSettings _data;

		/// <summary> Übergibt die Grafik. </summary>
		public CommandImageReplaceColors(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandImageReplaceColors_Name;
			_data = new ColorReplacementSettings();
		}

		public override void Execute() {
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);
			// Only the colour replacement part is replaced; every other image setting keeps its
			// current value.
			_imageSettingsNew.ColorReplacementSettings.CopyFrom(_data);

			// Image neu übergeben
			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		}


		/// <summary> Übergibt die Daten. </summary>
		public void SetData(ColorReplacementSettings data) {
			// The data is copied, so later changes to the caller's object do not alter this
			// command.
			_data.CopyFrom(data);
		}
	}

}
