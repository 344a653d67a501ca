using System.Windows.Forms;
using System.Drawing;
using minoTec.Native;
namespace minoTec.Utility
{
	/// <summary>
	/// It's a helper class which helps to deal with user-customized colors.
	/// </summary>
	public class CustomColorController
	{
		/// <summary>The owner window.</summary>
		private IWin32Window _frmOwner;
		/// <summary>The most recent color selected by user.</summary>
		private Color _recentColor = Color.Black;
		/// <summary>Accessing for the most recent color.</summary>
		public Color RecentColor
		{
			// Stays black until the user confirms a color in ChooseCustomColor.
			get { return _recentColor; }
		}

		/// <summary>Ctor.</summary>
		/// <param name="frmOwner">The owner window.</param>
		public CustomColorController( IWin32Window frmOwner )
		{
			_frmOwner = frmOwner;
		}

		/// <summary>It pops up a color dialog which allows user to choose a color.</summary>
		/// <param name="crSample">The default color shown in the dialog.</param>
		/// <returns>True means user has chose a color.</returns>
		public bool ChooseCustomColor( Color crSample )
		{
			SystemEnv env = SystemEnv.GetInstance();
			ChooseColorDialog dlg = new ChooseColorDialog();
			bool ret = false;

			dlg.Color = crSample;
			if ( dlg.ShowDialog( _frmOwner ) == DialogResult.OK )
			{
				// Only an OK result records the color; cancelling leaves both the environment's
				// color list and RecentColor untouched.
				Color crCandidate = dlg.Color;
				// The chosen color goes to the SystemEnv instance as well as to this controller.
				env.AddColor( crCandidate );
				_recentColor = crCandidate;
				ret = true;
			}

			return ret;
		}
	}
}
