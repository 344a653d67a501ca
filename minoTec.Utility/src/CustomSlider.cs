using System;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
namespace minoTec.Utility
{
	/// <summary>
	/// This class is a special slide control.
	/// </summary>
	public partial class CustomSlider : UserControl, IDragHost
	{
		#region Data

		/// <summary>Event.</summary>
		public event EventHandler DataChanged;
		/// <summary>Event when slider movement finished.</summary>
		public event EventHandler SliderMovementFinished;

		/// <summary>Padding within control.</summary>
		private Padding _paddingSlideBar;
		/// <summary>ContentPainter implementation so as to redraw the background of slider canvas.</summary>
		private IContentPainter _contentPainter;
		/// <summary>Mouse dragger.</summary>
		private MouseDragger _dragger;
		/// <summary>Slide pointer controller.</summary>
		private SlidePointerController _pointerController;

		/// <summary>Slider envrionment.</summary>
		private SliderEnv _env;

		#endregion

		#region Properties

		/// <summary>Access minValue of the slider.</summary>
		public int MinValue
		{
			get { return _env.MinValue; }
			set
			{
				_env.MinValue = value;
				// Refresh repaints synchronously, so the pointer is redrawn as soon as the range
				// changes.
				this.Refresh();
			}
		}

		/// <summary>Access maxValue of the slider.</summary>
		public int MaxValue
		{
			get { return _env.MaxValue; }
			set
			{
				_env.MaxValue = value;
				this.Refresh();
			}
		}

		/// <summary>Accesses the slider value.</summary>
		public int Value
		{
			get { return _env.CurrentValue; }
			set
			{
				// Repaint only on an actual change, so setting the same value repeatedly, such as
				// on each drag step, costs no redraw.
				bool bRefresh = ( _env.CurrentValue != value );
				_env.CurrentValue = value;
				if ( bRefresh )
					this.Refresh();
			}
		}

		/// <summary>Padding in the control.</summary>
		public Padding SlideBarPadding
		{
			set
			{
				_paddingSlideBar = value;
				// The slide bar rectangle depends on the padding, so it is recomputed before
				// repainting.
				_env.UpdateSlideBarRect( this.Size, _paddingSlideBar );
				this.Refresh();
			}
			get { return _paddingSlideBar; }
		}

		/// <summary>Get/Set pointer adjust position.</summary>
		public int AdjustPointerPosition
		{
			set
			{
				_env.PointerAdjustPosition = value;
				this.Refresh();
			}
			get { return _env.PointerAdjustPosition; }
		}

		/// <summary>Access content-painter</summary>
		public IContentPainter ContentPainter
		{
			set { _contentPainter = value; }
			get { return _contentPainter; }
		}

		#endregion

		/// <summary>Ctor.</summary>
		public CustomSlider()
		{
			InitializeComponent();

			InitMembers();
		}

		/// <summary>Initializes members.</summary>
		private void InitMembers()
		{
			// Set before UpdateSlideBarRect below, which reads it.
			_paddingSlideBar = new Padding( 6, 3, 3, 12 );
			// _env must exist before the pointer controller, which is constructed with it.
			_env = new SliderEnv();
			_pointerController = new SlidePointerController( _env );
			_dragger = new MouseDragger();
			// The dragger calls back into the IDragHost methods of this control.
			_dragger.Init( this, this );
			_dragger.Enabled = true;

			// Computed once from the designer size here; Load and Resize recompute it later.
			_env.UpdateSlideBarRect( this.Size, _paddingSlideBar );
		}

		#region Event Handler

		#region Self Event Handler

		/// <summary>Initially update sizes.</summary>
		private void CustomSlider_Load( object sender, EventArgs e )
		{
			try
			{
				_env.UpdateSlideBarRect( this.Size, _paddingSlideBar );
			}
			catch ( Exception ex )
			{
				LogHelper.LogError( ex );
			}
		}

		/// <summary>When resize.</summary>
		private void CustomSlider_Resize( object sender, EventArgs e )
		{
			try
			{
				// Setting Size in InitializeComponent raises Resize before InitMembers has created
				// _env; with no handle yet, this check returns before _env is used.
				if ( !this.IsHandleCreated )
					return;
				_env.UpdateSlideBarRect( this.Size, _paddingSlideBar );
			}
			catch ( Exception ex )
			{
				LogHelper.LogError( ex );
			}
		}

		/// <summary>Paint.</summary>
		private void CustomSlider_Paint( object sender, PaintEventArgs e )
		{
			try
			{
				Graphics g = e.Graphics;
				UtilDrawing.SetHighQualityForGraphics( g );

				if ( !this.IsHandleCreated )
					return;
				// With no content painter set, only the pointer is drawn.
				if ( _contentPainter != null )
				{
					_contentPainter.DrawContent( g, _env.SlideBarRectangle );
				}
				_pointerController.Draw( g );
			}
			catch ( Exception ex )
			{
				LogHelper.LogError( ex );
			}
		}

		/// <summary>When leave...</summary>
		private void CustomSlider_MouseLeave( object sender, EventArgs e )
		{
			try
			{
				// The mouse may leave the control during a drag; the pointer stays selected until
				// the drag ends.
				if ( _dragger.IsDragging )
					return;
				if ( _pointerController.IsSelected )
				{
					_pointerController.IsSelected = false;
					this.Invalidate();
				}
			}
			catch ( Exception ex )
			{
				LogHelper.LogError( ex );
			}
		}
		#endregion

		#endregion

		#region Fire Events

		/// <summary>Fires an event when data changed.</summary>
		private void FireDataChangedEvent()
		{
			if ( DataChanged != null )
				DataChanged( this, new EventArgs() );
		}

		/// <summary>Fires an event when slider movement finished.</summary>
		private void FireSliderMovementFinishedEvent()
		{
			if ( SliderMovementFinished != null )
				SliderMovementFinished( this, new EventArgs() );
		}
		#endregion

		/// <summary>Implementation of "IDragHost.CanHandleMouseRightButton".</summary>
		public bool CanHandleMouseRightButton()
		{
			// Returning false tells the dragger that this control does not handle the right mouse
			// button.
			return false;
		}

		/// <summary>Implementation of "IDragHost.CanDragStart".</summary>
		/// <param name="x">Mouse position x.</param>
		/// <param name="y">Mouse position y.</param>
		/// <returns>True for can drag start, otherwise false.</returns>
		public bool CanDragStart( int x, int y )
		{
			// A drag only starts when the press hits the pointer.
			return _pointerController.HitTest( x, y );
		}

		/// <summary>Implementation of "IDragHost.OnMouseMove".</summary>
		/// <param name="x">Mouse position x.</param>
		/// <param name="y">Mouse position y.</param>
		public void OnMouseMove( int x, int y )
		{
			bool bRepaint;
			_pointerController.SelectSlidePointer( x, y, out bRepaint );
			if ( bRepaint )
				this.Refresh();
		}

		/// <summary>Implementation of "IDragHost.OnMouseDown".</summary>
		/// <param name="x">Mouse down position x.</param>
		/// <param name="y">Mouse down position y.</param>
		public void OnMouseDown( int x, int y )
		{
			// A click moves the pointer to the click's x position at once and raises DataChanged
			// before any drag.
			_pointerController.MoveSlidePointTo( x );
			this.Refresh();
			FireDataChangedEvent();
		}

		/// <summary>Implementation of "IDragHost.OnMouseDown".</summary>
		/// <param name="button">The mouse button.</param>
		/// <param name="x">Mouse down position x.</param>
		/// <param name="y">Mouse down position y.</param>
		public void OnMouseDown( MouseButtons button, int x, int y )
		{
		}

		/// <summary>Implementation of "IDragHost.OnMouseUp".</summary>
		/// <param name="button">The mouse button.</param>
		/// <param name="x">Mouse up position x.</param>
		/// <param name="y">Mouse up position y.</param>
		public void OnMouseUp( MouseButtons button, int x, int y )
		{
			// Fires on every mouse up, including a plain click with no drag.
			FireSliderMovementFinishedEvent();
		}

		/// <summary>Implementation of "IDragHost.OnDragMove".</summary>
		/// <param name="x">Dragging position x.</param>
		/// <param name="y">Dragging position y.</param>
		public void OnDragMove( int x, int y )
		{
			// DataChanged fires on every drag step, so handlers see intermediate values;
			// SliderMovementFinished marks the end.
			_pointerController.MoveSlidePointTo( x );
			this.Refresh();
			FireDataChangedEvent();
		}

		/// <summary>Implementation of "IDragHost.BeforeDragStart".</summary>
		/// <param name="x">Start position x.</param>
		/// <param name="y">Start position y.</param>
		public void BeforeDragStart( int x, int y )
		{
		}

		/// <summary>Implementation of "IDragHost.AfterDragFinish".</summary>
		/// <param name="x">Finish position x.</param>
		/// <param name="y">Finish position y.</param>
		public void AfterDragFinish( int x, int y )
		{
			// The release position is applied once more so that the final value matches where the
			// mouse was released.
			_pointerController.MoveSlidePointTo( x );
			this.Refresh();
			FireDataChangedEvent();
			FireSliderMovementFinishedEvent();
		}
	}
}
