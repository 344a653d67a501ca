using System.Drawing;
namespace minoTec.Utility
{
	/// <summary>
	/// It's a helper class which draws the dash-box.
	/// </summary>
	public class DashBoxDrawer
	{
		/// <summary>Inner colors.</summary>
		private Color _cr1;
		private Color _cr2;

		/// <summary>Gets/Sets Color1.</summary>
		public Color Color1
		{
			get { return _cr1; }
			set { _cr1 = value; }
		}
		/// <summary>Gets/Sets Color2.</summary>
		public Color Color2
		{
			get { return _cr2; }
			set { _cr2 = value; }
		}

		/// <summary>Dash-size.</summary>
		private float _dashSize;
		/// <summary>Pen width.</summary>
		private float _penWidth;
		/// <summary>Dash-pattern.</summary>
		private float[] _dashPattern;

		/// <summary>Ctor.</summary>
		public DashBoxDrawer()
		{
			_cr1 = Color.Red;
			_cr2 = Color.Yellow;
			_dashSize = 5;
			_penWidth = 1;

			// Equal dash and gap lengths let the second pen fill exactly the gaps of the first.
			_dashPattern = new float[2];
			_dashPattern[0] = _dashSize;
			_dashPattern[1] = _dashSize;
		}

		/// <summary>Draws a dash-rect by int coordinates.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="r">Rectangle to draw.</param>
		public void DrawBox( Graphics g, Rectangle r )
		{
			// When width + height is under one dash length, dashes barely show, so one solid color
			// is drawn instead.
			if ( r.Width + r.Height >= _dashSize )
			{
				using ( Pen pen1 = new Pen( _cr1, _penWidth ) )
				{
					using ( Pen pen2 = new Pen( _cr2, _penWidth ) )
					{
						pen1.DashPattern = _dashPattern;
						pen2.DashPattern = _dashPattern;
						// Offsetting the second pen by one dash puts its dashes in the first pen's
						// gaps; with size 5, Color1 covers 0-5 and Color2 covers 5-10 along the
						// line.
						pen2.DashOffset = _dashSize;
						g.DrawRectangle( pen1, r );
						g.DrawRectangle( pen2, r );
					}
				}
			}
			else
			{
				// It's too small. Draw a rectangle with 1 color.
				using ( Pen pen = new Pen( _cr1, _penWidth ) )
				{
					g.DrawRectangle( pen, r );
				}
			}
		}

		/// <summary>Draws a dash-rect by float coordinates.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="r">Rectangle to draw.</param>
		public void DrawBox( Graphics g, RectangleF r )
		{
			// Same threshold as the integer overload.
			if ( r.Width + r.Height >= _dashSize )
			{
				using ( Pen pen1 = new Pen( _cr1, _penWidth ) )
				{
					using ( Pen pen2 = new Pen( _cr2, _penWidth ) )
					{
						pen1.DashPattern = _dashPattern;
						pen2.DashPattern = _dashPattern;
						pen2.DashOffset = _dashSize;
						g.DrawRectangle( pen1, r.X, r.Y, r.Width, r.Height );
						g.DrawRectangle( pen2, r.X, r.Y, r.Width, r.Height );
					}
				}
			}
			else
			{
				// It's too small. Draw a rectangle with 1 color.
				using ( Pen pen = new Pen( _cr1, _penWidth ) )
				{
					g.DrawRectangle( pen, r.X, r.Y, r.Width, r.Height );
				}
			}
		}
	}
}
