using minoTec.Interface;
using minoTec.Editor.Properties;

namespace minoTec.Editor {
	/// <summary> Operation um die Grafik zu drehen oder spiegeln. </summary>
	class CommandFlipImage : CommandImageOperation {
		/// <summary> Info für Rotation etc. </summary>
		FlipSettings _data;

		/// <summary> Übergibt die Grafik. </summary>
		public CommandFlipImage(IPicDocument doc)
			: base(doc) {
			_name = Resources.CommandFlipImage_Name;
			_data = new FlipSettings();
		}

		public override void Execute() {
			// The old settings are captured on every Execute, so a redo after an undo saves the
			// state current at that moment.
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);
			// Only the flip part is replaced; every other image setting keeps its current value.
			_imageSettingsNew.ImageFlip.CopyFrom(_data);

			// Image neu übergeben
			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		}


		/// <summary> Übergibt die Daten. </summary>
		public void SetData(FlipSettings dataNew) {
			_data.CopyFrom(dataNew);
		}
	}

}
