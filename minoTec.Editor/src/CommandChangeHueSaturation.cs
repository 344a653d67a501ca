/*
 * Command that replaces only the hue and saturation part of the document's image settings and
 * applies the result to the picture box.
 */
using System.Windows.Forms;
using minoTec.Editor.Properties;
using minoTec.Interface;

namespace minoTec.Editor
{
	class CommandChangeHueSaturation : CommandImageOperation
	{
		private HueSaturationAdjustment _data;

		public CommandChangeHueSaturation(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandChangeHueSaturation_Name;
			_data = new HueSaturationAdjustment();
		} // end constructor CommandChangeHueSaturation

		public override void Execute()
		{
			// The old settings are captured before the change; the new settings start from the
			// current ones, so other adjustments survive.
			_imageSettingsOld.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.CopyFrom(_doc.ImageSettings);
			_imageSettingsNew.HueSaturationAdjustment.CopyFrom(_data);

			_doc.ImageSettings.CopyFrom(_imageSettingsNew);
			_picBox.SetImageSettings(_imageSettingsNew);
		} // end Execute

		public void SetData(HueSaturationAdjustment data)
		{
			_data.CopyFrom(data);
		} // end SetData
	} // end class CommandChangeHueSaturation
} // end namespace minoTec.Editor
