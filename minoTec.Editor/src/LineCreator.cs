using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Line creator renders line shape
	/// </summary>
	internal class LineCreator : PolylineCreator
	{
		//////////////////////////////////////////////////////////////////////////
		//Process mouse events

		#region OnMouseDown
		/// <summary>
		///  Called by editor when mouse down
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseDown(object sender, MouseEventArgs e)					
		{
			base.OnMouseDown(sender, e);

			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			int x = e.X;
			int y = e.Y;

			//point origin is image space
			float xImage;
			float yImage;
			FromViewToImage(x, y, out xImage, out yImage);

			ConstrainMovement(ref xImage, ref yImage);

			int clicks = e.Clicks;
			// The point is converted before the click count is checked. Non-single clicks still
			// return without any effect here.
			if (clicks != 1)
				return;

			if (!IsEditing)
			{
				//start end at first click
				StartEdit(xImage, yImage);
			}
			else
			{
				//finish op only if the click differs from the first point
				ShapeLine line = _shape as ShapeLine;

				// A second click on exactly the first point does not finish, which avoids a
				// zero-length line.
				if (line.Points[0].X != xImage || line.Points[0].Y != yImage)
				{
					//finish operation
					FinishOperation();
				}
			}
		}
#endregion
	}
}
