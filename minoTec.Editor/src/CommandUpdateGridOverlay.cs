/*
 * Undoable command that replaces the document's grid overlay with a stored copy; it captures the
 * current overlay at each Execute, so undo and redo restore exactly what was replaced.
 */
namespace minoTec.Editor
{
	using minoTec.Interface;

	internal class CommandUpdateGridOverlay : Command
	{
		private ImageGridOverlay _dataCur;
		private ImageGridOverlay _dataOrg;

		public CommandUpdateGridOverlay(IPicDocument doc)
			: base(doc)
		{
			_name = Properties.Resources.CommandUpdateGridOverlay_Name;

			_dataCur = new ImageGridOverlay();
			_dataOrg = new ImageGridOverlay();
		}

		public override void Execute()
		{
			_dataOrg.CopyFrom(_doc.GridOverlay);
			_doc.UpdateWithGridOverlay(_dataCur);
		}

		public override void Unexecute()
		{
			_doc.UpdateWithGridOverlay(_dataOrg);
		}

		public void SetData(ImageGridOverlay data)
		{
			_dataCur.CopyFrom(data);
		}
	}
}
