/*
 * Creates a rounded-rectangle callout; tip placement comes unchanged from CalloutRectCreator, and
 * only the shape built on first use differs.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutRoundRectCreator.
	/// </summary>
	internal class CalloutRoundRectCreator: CalloutRectCreator
	{
		public CalloutRoundRectCreator()
		{
		}

		#region Overrides
		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxRoundRect();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
