using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor {
	/// <summary> Basisklasse für Manipulierungen an der Grafik. </summary>
	class CommandImageOperation : Command {
		/// <summary> Das Manipulationsobjekt. </summary>
		protected IPicBox _picBox;

		/// <summary> Die Bilddisplayeinstellungen des Dokuments, um rückgängig zu machen. </summary>
		protected IImageDisplaySettings _imageSettingsOld;

		/// <summary> Der Bilddisplayeinstellungen die folgen sollen. </summary>
		protected IImageDisplaySettings _imageSettingsNew;

		/// <summary>
		/// Both settings objects exist from construction on, so subclasses only copy into them.
		/// </summary>
		public CommandImageOperation(IPicDocument doc) : base(doc) {
			_imageSettingsOld = new ImageDisplaySettings();
			_imageSettingsNew = new ImageDisplaySettings();
		}

		/// <summary>
		/// Init must have been called before Execute or Unexecute, because both use _picBox.
		/// </summary>
		public override void Unexecute() {
			_doc.ImageSettings.CopyFrom(_imageSettingsOld);
			_picBox.SetImageSettings(_imageSettingsOld);
		}

		public virtual void Init(IPicBox picBox) {
			_picBox = picBox;
		}
	}
}
