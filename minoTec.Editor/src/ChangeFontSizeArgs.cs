/*
 * Event arguments that carry which font size operation applies to a shape event; a new instance
 * starts at NoChange until Operation is set.
 */
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for ChangeFontSizeArgs.
	/// </summary>
	public class ChangeFontSizeArgs: ShapeEventArgs
	{
		#region Fields
		private ChangeFontSizeOperation _operation;
		#endregion

		#region Properties
		public ChangeFontSizeOperation Operation
		{
			get { return _operation; }
			set { _operation = value; }
		}
		#endregion

		#region Constructors
		public ChangeFontSizeArgs()
		{
			_operation = ChangeFontSizeOperation.NoChange;
		}
		#endregion
	}
}
