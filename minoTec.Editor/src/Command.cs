using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Base for undoable commands; Execute, Unexecute and ReleaseResource do nothing unless
	/// overridden.
	/// </summary>
	class Command : ICommand
	{
		protected string _name;
		protected IPicDocument _doc;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public Command(IPicDocument doc)
		{
			_name = "";
			_doc = doc;
		} // end constructor Command

		public virtual void Execute()
		{

		} // end Execute

		public virtual void Unexecute()
		{

		} // end Unexecute

		public virtual void ReleaseResource()
		{

		} // end ReleaseResource
	} // end class Command
} // end namespace minoTec.Editor
