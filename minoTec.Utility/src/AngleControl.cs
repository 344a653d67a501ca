/*
 * Draws a dial in the body rectangle, which is the client area minus Padding: an ellipse with a
 * line from its centre to a pointer knob at the current angle in degrees. A MouseDragger calls
 * back through IDragHost. A drag starts only when the press hits the knob, and each move turns the
 * mouse point into an angle around the centre and optionally rounds it to whole degrees. The
 * control then redraws and raises ValueChanged only when the angle actually differs. Setting Angle
 * from code also redraws and raises ValueChanged, but without rounding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class AngleControl : UserControl, IDragHost
	{
		#region Constructor
		public AngleControl()
		{
            InitializeComponent();
			InitMembers();
		}
		private void InitMembers()
		{
			_angle = 0;
			_crLine = Color.DarkGray;
			_crPointer = Color.Red;
			// Drag results are rounded to whole degrees by default.
			_useIntegerAngleOnly = true;
			
			_dragger = new MouseDragger();
			_dragger.Init(this, this);
		}
		#endregion

		#region Fields
		/// <summary>
		/// Kept in degrees; it is converted to radians only when the end point is computed.
		/// </summary>
		double _angle; //degree
		float _widthPointer = 4;
		/// <summary>
		/// Extra pixels added to the pointer radius so the knob is easier to grab.
		/// </summary>
		float _hitTestBuffer = 3;
		Color _crLine;
		Color _crPointer;
		MouseDragger _dragger;
		bool _useIntegerAngleOnly;
		#endregion

		#region Draw control
		void AngleControl_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				//1. Background
				//
				Rectangle r = new Rectangle(0, 0, Width, Height);
				UtilDrawing.FillRectangle(e.Graphics, r, BackColor);

				//2. Shape
				//
				Rectangle rBody = CalcBodyRectangle();
				Draw(e.Graphics, rBody);

				//3. Enable mouse dragging	
				//
				_dragger.Enabled = true;
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}
		void Draw(Graphics g, Rectangle r)
		{
			PointF ptCenter = new PointF(
				(float)(r.X + r.Width / 2.0),
				(float)(r.Y + r.Height / 2.0));

			//1. Set appropriate quality
			//
			UtilDrawing.SetHighQualityForGraphics(g);

			//2. Draw ellipse base
			//
			UtilDrawing.DrawCircle(g, _crLine, 1, r);

			//3. Draw dial
			//
			PointF ptEnd = CalcEndPoint(r);
			UtilDrawing.DrawLine(g, ptCenter, ptEnd, _crLine, 1); //line
			UtilDrawing.FillCircle(g, _crPointer, ptEnd, _widthPointer); //pointer
			UtilDrawing.DrawCircle(g, _crLine, 1, ptEnd, _widthPointer); //pointer border
		}
		Rectangle CalcBodyRectangle()
		{
			Rectangle r = new Rectangle()
			{
				X = Padding.Left,
				Y = Padding.Top,
				Width = Width - Padding.Left - Padding.Right,
				Height = Height - Padding.Top - Padding.Bottom
			};

			return r;
		}
		/// <summary>
		/// Uses the parametric ellipse with half-axes a and b, so the knob follows the ellipse when
		/// the body is not square. For a 100x60 body at the origin, angle 0 gives (100,30) and pi/2
		/// gives (50,60). Because screen y points down, a growing angle moves the knob clockwise.
		/// </summary>
		PointF CalcEndPoint(double angle, Rectangle r)
		{
			double cx = r.Left + r.Width/2.0;
			double cy = r.Top + r.Height/2.0;

			double a = r.Width / 2.0;
			double b = r.Height / 2.0;

			double ptEndX = Math.Cos(angle) * a + cx;
			double ptEndY = Math.Sin(angle) * b + cy;

			return new PointF((float)ptEndX, (float)ptEndY);
		}
		PointF CalcEndPoint(Rectangle r)
		{
			double angleRad = UnitConverter.Degree2Radian(_angle);

			return CalcEndPoint(angleRad, r);
		}
		#endregion

		#region Public methods and properties
		public double Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				// Neither clamped nor rounded; UseIntegerAngleOnly applies only to angles set by
				// dragging.
				_angle = value;

				//force redraw
				Invalidate();
				
				FireEvent_ValueChanged();
			}
		}
		public Color LineColor
		{
			get { return _crLine; }
			set
			{
				_crLine = value;
				Invalidate();
			}
		}
		public Color PointerColor
		{
			get { return _crPointer; }
			set
			{
				_crPointer = value;
				Invalidate();
			}
		}
		public float PointerRadius
		{
			get { return _widthPointer; }
			// Values below 1 are raised to 1. The setter does not invalidate, so the new size
			// shows at the next paint.
			set
			{
				_widthPointer = value;
				if (_widthPointer < 1)
				{
					_widthPointer = 1;
				}
			}
		}
		public bool UseIntegerAngleOnly
		{
			get
			{
				return _useIntegerAngleOnly;
			}
			set
			{
				_useIntegerAngleOnly = value;
			}
		}
		#endregion

		#region Value change event
		public event EventHandler ValueChanged;
		void FireEvent_ValueChanged()
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
		#endregion

		#region Implement IDragHost Interface
		bool HitTestOnEndPoint(int x, int y)
		{
			Rectangle r = CalcBodyRectangle();

			//1. Convert angle to screen coordinate
			//
			PointF ptEnd = CalcEndPoint(r);

			//2. Calc hit test area
			//
			int width = (int)(_hitTestBuffer + _widthPointer);
			int height = width;

			RectangleF rectEndPoint = UtilGraphic.CreateRectangleFAtCenter
				(ptEnd, width, height);

			//3.
			//
			bool hit = UtilGraphic.IsPointInEllipse(rectEndPoint, new PointF(x, y));

			return hit;
		}
		/// <summary>
		/// The angle is the direction of the line from the body centre to the mouse point, in
		/// degrees, and is not corrected for a non-square body.
		/// </summary>
		double CalcAngleForPoint(int x, int y)
		{
			//1. Calc center point of knob
			//
			Rectangle r = CalcBodyRectangle();
			PointF ptCenter = new PointF(
				(float)(r.X + r.Width / 2.0),
				(float)(r.Y + r.Height / 2.0));

			//2. Calc line angle
			//
			PointF ptEnd = new PointF(x, y);

			return UtilGraphic.CalcLineAngleDegree(ptCenter, ptEnd);
		}
		#region IDragHost interface
		public bool CanHandleMouseRightButton()
		{
			//Tell MouseDragger that we don't process right mouse button.
			//MouseDragger will discard current mouse action.
			return false;
		}
		public bool CanDragStart(int x, int y)
		{
			return HitTestOnEndPoint(x, y);
		}
		public void OnMouseMove(int x, int y)
		{
			// Keeps the hand cursor for the whole drag, even when the mouse leaves the knob.
			if (_dragger.IsDragging || HitTestOnEndPoint(x, y))
			{
				Cursor = Cursors.Hand;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}
		public void OnMouseDown(int x, int y)
		{
		}
		public void OnMouseDown(MouseButtons button, int x, int y)
		{
		}
		public void OnMouseUp(MouseButtons button, int x, int y)
		{
		}
		public void OnDragMove(int x, int y)
		{
			double angle = CalcAngleForPoint(x, y);

			//Round angle to integer ?
			if (_useIntegerAngleOnly)
			{
				// Adding 0.5 and truncating rounds positive angles, so 44.6 becomes 45. Truncation
				// goes toward zero, so -44.6 becomes -44.
				angle = (int)(angle + 0.5);
			}

			// Moves that round to the same angle cause no redraw and no ValueChanged event.
			if (!UtilValue.DoubleValueIdentical(angle, _angle))
			{
				_angle = angle;

				//force redraw
				Invalidate();
				
				FireEvent_ValueChanged();
			}
		}
		public void BeforeDragStart(int x, int y)
		{
		}
		public void AfterDragFinish(int x, int y)
		{
			// The release point is applied in the same way as a move, so the final angle matches
			// where the mouse was let go.
			double angle = CalcAngleForPoint(x, y);

			//Round angle to integer ?
			if (_useIntegerAngleOnly)
			{
				angle = (int)(angle + 0.5);
			}

			if (!UtilValue.DoubleValueIdentical(angle, _angle))
			{
				_angle = angle;

				//force redraw
				Invalidate();
				
				FireEvent_ValueChanged();
			}
		}
		#endregion
		#endregion

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AngleControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "AngleControl";
			this.Size = new Size(118, 104);
			this.Paint += new PaintEventHandler(this.AngleControl_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
