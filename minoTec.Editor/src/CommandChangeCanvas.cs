/*
 * Command that switches the document's canvas settings between a new and an old value, applying
 * each to both the document and the picture box.
 */
using System.Windows.Forms;
using minoTec.Editor.Properties;
using minoTec.Interface;

namespace minoTec.Editor
{
	class CommandChangeCanvas : Command
	{
		private CanvasSettings _dataNew, _dataOld;
		private IPicBox _picBox;

		public CommandChangeCanvas(IPicDocument doc)
			: base(doc)
		{
			_name = Resources.CommandChangeCanvas_Name;
			_dataNew = new CanvasSettings();
			_dataOld = new CanvasSettings();
		} // end constructor CommandChangeCanvas

		public override void Execute()
		{
			_doc.ImageSettings.CanvasSettings.CopyFrom(_dataNew);
			_picBox.SetCanvas(_dataNew);
		} // end Execute

		public override void Unexecute()
		{
			_doc.ImageSettings.CanvasSettings.CopyFrom(_dataOld);
			_picBox.SetCanvas(_dataOld);
		} // end Unexecute

		/// <summary>
		/// Must be called before Execute or Unexecute, because both use the picture box.
		/// </summary>
		public void Init(IPicBox picBox)
		{
			_picBox = picBox;
		} // end Init

		public void SetData(CanvasSettings dataNew, CanvasSettings dataOld)
		{
			// The command keeps its own instances from the constructor and only calls CopyFrom on
			// them; it retains no reference to the caller's objects.
			_dataNew.CopyFrom(dataNew);
			_dataOld.CopyFrom(dataOld);
		} // end SetData
	} // end class CommandChangeCanvas
} // end namespace minoTec.Editor
