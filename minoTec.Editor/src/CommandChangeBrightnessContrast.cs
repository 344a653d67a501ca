/*
 * Command that replaces only the brightness and contrast part of the document's image settings and
 * pushes the result to the picture box.
 */
using System.Windows.Forms;
using minoTec.Editor.Properties;
using minoTec.Interface;

namespace minoTec.Editor
{
	class CommandChangeBrightnessContrast : CommandImageOperation
	{
		private BrightnessContrastAdjustment _data;

		public CommandChangeBrightnessContrast(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandChangeBrightnessContrast_Name;
			_data = new BrightnessContrastAdjustment();
		} // end constructor CommandChangeBrightnessContrast

		public override void Execute()
		{
			// The old settings are captured before the document changes; the new ones start from
			// the current settings, so every other adjustment is kept.
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.BrightnessContrastAdjustment.CopyFrom(_data);

			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		} // end Execute

		public void SetData(BrightnessContrastAdjustment data)
		{
			_data.CopyFrom(data);
		} // end SetData
	} // end class CommandChangeBrightnessContrast
} // end namespace minoTec.Editor
