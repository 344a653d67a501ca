/*
 * Hosts an image inside a zoomable, scrollable canvas and forwards the input events of the inner
 * image control to subscribers. SetImage and the settings methods store the original image in the
 * provider, run it through the display settings and modifiers to get the bitmap that is drawn,
 * resolve the canvas box, size the zoom manager, and then update scroll bars, repaint and raise
 * events. The zoom manager's image space converter is shared by the displayer, the scroll bar
 * control and every coordinate conversion here, so all of them see the same zoom and offset.
 * Painting runs through OnImageControl_Paint, which draws the canvas and image, then
 * AfterDrawImage subscribers, then add-on controls, then the operation overlay. Init creates the
 * displayer and must run before any image is set or painted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.ImageViewer
{
	public partial class PicBoxControl : UserControl, IPicBox, IImageViewer
	{
		#region Members
		/// <summary>
		/// Holds the original image and the processed bitmap; its Image is the bitmap that is
		/// drawn, measured and returned by GetImage.
		/// </summary>
		private ImageProvider _imgProvider = null;
		/// <summary>
		/// Created in Init rather than in the constructor and disposed in Dispose; its BackColor is
		/// kept equal to the image control's through BackGroundColor.
		/// </summary>
		private ImageDisplayer _imgDisp = null;
		/// <summary>
		/// May stay null; it is only used when Escape cancels a viewing operation, to push the
		/// toolbar's default button.
		/// </summary>
		private IToolBoxManager _editToolbar = null;
		/// <summary>
		/// Owns the zoom factor, the view size and the image space converter that the rest of the
		/// control reads.
		/// </summary>
		private ImageZoomManager _zoomManager = null;
		/// <summary>
		/// Chooses the cursor while an image is open, draws its overlay last in every paint, and
		/// can cancel a running viewing operation.
		/// </summary>
		private CanvasOperationController _imgOperationController = null;
		private ImageScrollBarControl _imgScrollBarControl = null;
		private AddOnControlManager _addOnCtrlManager = null;
		/// <summary>
		/// True only while UpdateScrollBars changes scroll bar visibility, so a paint raised during
		/// that layout change draws nothing; the previous value is restored in a finally block.
		/// </summary>
		private bool _suppressPaintingImage = false;
		/// <summary>
		/// Display settings copied from callers; a canvas box with zero or negative width or height
		/// means the whole image.
		/// </summary>
		private ImageDisplaySettings _imgSettings = null;
		/// <summary>
		/// May be null, in which case ImageVisible reports true.
		/// </summary>
		private VisibilitySettings _visibilitySettings = null;
		private Color _crBorder = Color.FromArgb(176, 176, 176);
		/// <summary>
		/// Cached image DPI; zero means not yet known and is reset by Clear.
		/// </summary>
		private double _imageDPI = 0;
		/// <summary>
		/// Applied to the processed bitmap only on the next reprocessing; setting it alone changes
		/// nothing on screen.
		/// </summary>
		private IImageModifier _finalImageModifier = null;
		#endregion

		#region Construction Methods
		/// <summary>
		/// InitializeComponent must run first because InitMembers hands the designer-created scroll
		/// bars and image control to the helper objects.
		/// </summary>
		public PicBoxControl()
		{
			this.InitializeComponent();
			this.InitMembers();
			this.SetStyle(ControlStyles.UserPaint, true);
		}

		/// <summary>
		/// The zoom manager and image provider are created before the scroll bar control, because
		/// it receives the zoom manager's converter and the provider. The wheel and key handlers
		/// are attached here, not in the designer code.
		/// </summary>
		private void InitMembers()
		{
			this._imgProvider = new ImageProvider();
			this._zoomManager = new ImageZoomManager();
			this._imgOperationController = new CanvasOperationController(SystemCursorFactory.GetInstance().CursorController, this, this._imageControl);
			this._imgScrollBarControl = new ImageScrollBarControl(this._vScrollBar, this._hScrollBarImageCtrl, this._zoomManager.ImageSpaceConverter, this._imgProvider, this);

			this._imageControl.MouseWheel += new MouseEventHandler(this.OnImageControl_MouseWheel);
			this._imageControl.KeyDown += new KeyEventHandler(this.OnImageControlKeyDown);
			this._imageControl.KeyUp += new KeyEventHandler(this.OnImageControlKeyUp);
			this._addOnCtrlManager = new AddOnControlManager(this._imageControl);
			this._imgSettings = new ImageDisplaySettings();
		}

		/// <summary>
		/// The displayer gets the same converter as the zoom manager and copies the image control's
		/// current back color; visibilitySettings may be null.
		/// </summary>
		public void Init(VisibilitySettings visibilitySettings = null)
		{
			this._imgDisp = new ImageDisplayer(this._zoomManager.ImageSpaceConverter);
			this._imgDisp.BackColor = this._imageControl.BackColor;
			this._visibilitySettings = visibilitySettings;
		}

		#endregion

		#region Member Properties
		/// <summary>
		/// Reflects only whether the provider holds an image; most zoom, scroll and drawing methods
		/// return early when this is false.
		/// </summary>
		public bool HasImageOpened
		{
			get
			{
				return this._imgProvider.HasImage;
			}
		}

		/// <summary>
		/// Write-only; the same toolbar is also handed to the operation controller.
		/// </summary>
		public IToolBoxManager EditToolbar
		{
			set
			{
				this._editToolbar = value;
				this._imgOperationController.Toolbar = value;
			}
		}

		public Size OriginalImageSize
		{
			get
			{
				return this._imgProvider.OriginalImageSize;
			}
		}

		public Size ImageSize
		{
			get
			{
				return this._imgProvider.ImageSize;
			}
		}

		/// <summary>
		/// Without an image the size is 0x0; with an image and an empty canvas box, the image size
		/// is used, so an 800x600 image with a 0x0 box reports 800x600.
		/// </summary>
		public Size CanvasSize
		{
			get
			{
				Rectangle box = this._imgSettings.CanvasSettings.Box;
				if (this.HasImageOpened == false)
				{
					return new Size(0, 0);
				}
				if (box.Width <= 0 || box.Height <= 0)
				{
					return this.ImageSize;
				}
				return box.Size;
			}
		}

		/// <summary>
		/// Same resolution as CanvasSize but as a rectangle: an empty box becomes (0, 0, image
		/// width, image height), and no image gives an empty rectangle.
		/// </summary>
		public Rectangle CanvasBox
		{
			get
			{
				Rectangle box = this._imgSettings.CanvasSettings.Box;
				if (this.HasImageOpened == false)
				{
					return new Rectangle();
				}
				if (box.Width <= 0 || box.Height <= 0)
				{
					return new Rectangle(0, 0, ImageSize.Width, ImageSize.Height);
				}
				return box;
			}
		}

		public Color CanvasColor
		{
			get
			{
				return SimpleColor.ToDotNetColor(this._imgSettings.CanvasSettings.BackColor);
			}
		}

		public IImageSpaceConverter ImageSpaceConverter
		{
			get
			{
				return this._zoomManager.ImageSpaceConverter;
			}
		}

		public Cursor CurrentCursor
		{
			get
			{
				return this._imageControl.Cursor;
			}
			set
			{
				this._imageControl.Cursor = value;
			}
		}

		/// <summary>
		/// Maps the first and last view pixels, (0,0) and (width-1,height-1), to image coordinates
		/// and adds 1 so both end pixels count. If view x 0 maps to image x 10 and view x 399 maps
		/// to 209, Width is 209 - 10 + 1 = 200.
		/// </summary>
		public RectangleF CurrentExtent
		{
			get
			{
				RectangleF current = new RectangleF();
				int pixelsWidthInView = 0;
				int pixelsHeightInView = 0;
				this.ImageSpaceConverter.GetViewSize(out pixelsWidthInView, out pixelsHeightInView);
				float extentLeft, extentTop;
				this.FromViewToImage(0, 0, out extentLeft, out extentTop);
				float extentRight, extentBottom;
				this.FromViewToImage(pixelsWidthInView - 1, pixelsHeightInView - 1, out extentRight, out extentBottom);
				current.X = extentLeft;
				current.Y = extentTop;
				current.Width = extentRight - extentLeft + 1;
				current.Height = extentBottom - extentTop + 1;
				return current;
			}
			set
			{
			}
		}

		/// <summary>
		/// The displayer is updated only when it exists, so this setter also works before Init.
		/// </summary>
		public Color BackGroundColor
		{
			get
			{
				return this._imageControl.BackColor;
			}
			set
			{
				this._imageControl.BackColor = value;
				if (this._imgDisp != null)
				{
					this._imgDisp.BackColor = value;
				}
			}
		}

		/// <summary>
		/// Controls whether the image itself is drawn; the canvas, shadow and border are still
		/// painted when it is false.
		/// </summary>
		public bool ImageVisible
		{
			get
			{
				if (this._visibilitySettings != null)
				{
					return this._visibilitySettings.ImageVisible;
				}
				return true;
			}
		}

		public double ImageHorizontalResolution
		{
			get
			{
				return this._imgProvider.ImageHorizontalResolution;
			}
		}

		public double ImageVerticalResolution
		{
			get
			{
				return this._imgProvider.ImageVerticalResolution;
			}
		}

		/// <summary>
		/// Caches the image's horizontal resolution the first time it is positive, e.g. 300 for a
		/// 300 dpi image. With no image or no positive resolution, the screen DPI is returned but
		/// not cached, so a later image can still fill the cache.
		/// </summary>
		public double CurrentDPI
		{
			get
			{
				if (this._imageDPI <= 0 && this._imgProvider.HasImage)
				{
					this._imageDPI = this.ImageHorizontalResolution;
				}

				if (this._imageDPI <= 0)
				{
					return UtilScreen.ScreenDPI;
				}

				return this._imageDPI;
			}
		}

		/// <summary>
		/// The modifier is applied during UpdateImageWithOptions; assigning it does not reprocess
		/// or repaint.
		/// </summary>
		public IImageModifier FinalImageModifier
		{
			set { this._finalImageModifier = value; }
			get { return this._finalImageModifier; }
		}

		#endregion

		#region Event Management
		/// <summary>
		/// Every event here is raised through a FireEvent_ method that catches subscriber
		/// exceptions, logging most and showing those from ExtentChanged.
		/// </summary>
		public event ZoomUpdateEventHandler ZoomUpdate = null;
		public event ImageCursorMoveEventHandler ImageCursorMove = null;
		public event ExtentChangedEventHandler ExtentChanged = null;
		public event AfterDrawImageEventHandler AfterDrawImage = null;
		public event MouseDownEvent ControlMouseDown = null;
		public event MouseMoveEvent ControlMouseMove = null;
		public event MouseUpEvent ControlMouseUp = null;
		public event MouseDoubleClickEvent ControlMouseDoubleClick = null;
		public event MouseWheelEvent ControlMouseWheel = null;
		public event KeyDownEvent ControlKeyDown = null;
		public event KeyDownEvent ControlKeyUp = null;
		/// <summary>
		/// Raised after the displayer's cache is cleared, including when nobody subscribes.
		/// </summary>
		public event EventHandler ImageChanged = null;
		/// <summary>
		/// Raised by SetCanvas every time, and by SetImageSettings only when the effective canvas
		/// box changed.
		/// </summary>
		public event EventHandler CanvasChanged = null;
		#endregion

		#region Resize and Control's Events
		/// <summary>
		/// Before the window handle exists nothing is recalculated. The view size and scroll bars
		/// are always updated; repaint and zoom and extent events follow only with an image open.
		/// </summary>
		private void PicBoxControl_Resize(object sender, EventArgs e)
		{
			try
			{
				if (this.IsHandleCreated)
				{
					this.UpdateViewAndScrollBars(false);
					if (this.HasImageOpened)
					{
						this.RefreshImage();
						this.FireEvent_ControlZoomUpdate();
						this.FireEvent_ControlExtentChanged();
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}
		#endregion

		#region ImageControl's Event Handling
		/// <summary>
		/// The cursor is updated first, then the position event in canvas coordinates, then the raw
		/// mouse move.
		/// </summary>
		private void OnImageControl_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				this.UpdateCursor();
				this.FireEvent_ControlCursorPosition(e.X, e.Y);
				this.FireEvent_ControlMouseMove(e);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Updates the cursor before forwarding, like the other mouse handlers.
		/// </summary>
		private void OnImageControl_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				this.UpdateCursor();
				this.FireEvent_ControlMouseUp(e);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void OnImageControl_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				this.UpdateCursor();
				this.FireEvent_ControlMouseDown(e);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Forwards only; the cursor is not updated on double click.
		/// </summary>
		private void OnImageControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.FireEvent_ControlMouseDoubleClick(e);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Drawing order fixes the layering: canvas and image, then AfterDrawImage subscribers,
		/// then add-on controls, then the operation controller's overlay on top. Nothing is drawn
		/// while UpdateScrollBars has set the suppress flag.
		/// </summary>
		private void OnImageControl_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				if (this._suppressPaintingImage == false)
				{
					Graphics g = e.Graphics;
					this.DrawContent(g);
					this.FireEvent_ControlAfterDrawImage(e);
					this._addOnCtrlManager.AfterDrawImage(g);
					this._imgOperationController.Draw(g);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Escape cancels a viewing operation, restores the toolbar default button and cursor and
		/// repaints; the key is forwarded to subscribers in every case. Errors here go through
		/// ShowError rather than LogError.
		/// </summary>
		private void OnImageControlKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Escape)
				{
					if (this._imgOperationController.IsInViewingOperation)
					{
						this._imgOperationController.CancelImageViewingOperation();
						if (this._editToolbar != null)
						{
							this._editToolbar.PushDefaultButton();
						}
						this.CurrentCursor = Cursors.Default;
						this.RefreshImage();
					}
				}
				this.FireEvent_ControlKeyDown(e);
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Forwards the key to subscribers with no handling of its own.
		/// </summary>
		private void OnImageControlKeyUp(object sender, KeyEventArgs e)
		{
			this.FireEvent_ControlKeyUp(e);
		}

		/// <summary>
		/// Subscribers see the wheel first through ExtendedMouseEventArgs; setting Handled, or
		/// having no image, stops the built-in zoom. Otherwise each notch up multiplies the zoom by
		/// 1.2 and down by 0.8, so 1.0 becomes 1.2 or 0.8, and up then down gives 0.96, not 1.0.
		/// </summary>
		private void OnImageControl_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				ExtendedMouseEventArgs eventArgs = new ExtendedMouseEventArgs(e);
				this.FireEvent_ControlMouseWheel(eventArgs);
				if (eventArgs.Handled == true || this.IsMouseWheelAllowed() == false)
				{
					return;
				}

				ZoomOptions options = new ZoomOptions();
				if (e.Delta > 0)
				{
					options.ZoomFactor = this._zoomManager.ZoomFactor * 1.2f;
				}
				else
				{
					options.ZoomFactor = this._zoomManager.ZoomFactor * 0.8f;
				}

				// Holding Alt or enabling the general zoom-around-mouse setting keeps the image
				// point under the pointer fixed; otherwise ZoomTo(float) is used.
				if (UtilKeyboard.IsAltKeyPressed() || SystemEnv.GetInstance().GeneralSettings.ZoomAroundMousePosition)
				{
					options.ZoomToCenter = true;
					options.CenterAtX = e.X;
					options.CenterAtY = e.Y;
				}

				this.ZoomTo(options);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
			// Reached after a zoom or after a logged exception; the early return above also skips
			// this base call.
			this.OnMouseWheel(e);
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// The view size is computed from the control size minus visible scroll bars before the
		/// scroll bars themselves are re-evaluated.
		/// </summary>
		private void UpdateViewAndScrollBars(bool bForce)
		{
			int pixelsWouldBeWidthInView;
			int pixelsWouldBeHeightInView;
			this.CalcWouldBeViewSize(out pixelsWouldBeWidthInView, out pixelsWouldBeHeightInView);
			this._zoomManager.UpdateViewSize(pixelsWouldBeWidthInView, pixelsWouldBeHeightInView);
			this.UpdateScrollBars(bForce);
		}

		/// <summary>
		/// When the scroll bar control reports a visibility change for the current zoom, painting
		/// is suppressed while the bars are shown or hidden and the view size is re-read from the
		/// image control's own size. The scroll bar positions are updated in every case, and the
		/// paint flag is restored in finally even on failure.
		/// </summary>
		private void UpdateScrollBars(bool bForce)
		{
			bool backupScrollBarFlag = this._suppressPaintingImage;
			try
			{
				bool vBar, hBar;
				if (this._imgScrollBarControl.DetermineScrollBarsVisibility(this._zoomManager.ZoomFactor, out vBar, out hBar))
				{
					this._suppressPaintingImage = true;
					this._imgScrollBarControl.SetVisible(vBar, hBar);
					this._zoomManager.UpdateViewSize(this._imageControl.Width, this._imageControl.Height);
				}
				this._imgScrollBarControl.Update();
			}
			finally
			{
				this._suppressPaintingImage = backupScrollBarFlag;
			}
		}

		/// <summary>
		/// Subtracts only bars that are visible now: a 500 pixel wide control with a 17 pixel
		/// vertical bar gives width 483.
		/// </summary>
		private void CalcWouldBeViewSize(out int width, out int height)
		{
			width = this._imgScrollBarControl.VScrollBarVisible ? this.Width - this._imgScrollBarControl.WidthVScrollBar : this.Width;
			height = this._imgScrollBarControl.HScrollBarVisible ? this.Height - this._imgScrollBarControl.HeightHScrollBar : this.Height;
		}

		/// <summary>
		/// The wheel zooms only when an image is loaded.
		/// </summary>
		private bool IsMouseWheelAllowed()
		{
			return this._imgProvider.HasImage;
		}

		private void UpdateLayout()
		{
			this.SuspendLayout();
			this.ResumeLayout();
		}

		/// <summary>
		/// Creates canvas settings if missing and writes the full image rectangle into an empty
		/// box, so the stored settings are changed.
		/// </summary>
		private void CheckCanvasBox()
		{
			if (this._imgSettings.CanvasSettings == null)
			{
				this._imgSettings.CanvasSettings = new CanvasSettings();
			}

			if (this._imgSettings.CanvasSettings.Box.Width <= 0 || this._imgSettings.CanvasSettings.Box.Height <= 0)
			{
				Size imageSize = this._imgProvider.ImageSize;
				this._imgSettings.CanvasSettings.Box = new Rectangle(0, 0, imageSize.Width, imageSize.Height);
			}
		}

		/// <summary>
		/// Resolves an empty box to the full image rectangle in the local copy only; the stored
		/// settings are left alone.
		/// </summary>
		private void CheckCanvasBox(ref Rectangle rBox)
		{
			if (rBox.Width <= 0 || rBox.Height <= 0)
			{
				Size imageSize = this._imgProvider.ImageSize;
				rBox = new Rectangle(0, 0, imageSize.Width, imageSize.Height);
			}
		}

		private Color GetCanvasColor()
		{
			return SimpleColor.ToDotNetColor(this._imgSettings.CanvasSettings.BackColor);
		}

		/// <summary>
		/// Same resolution as CanvasBox, but without the open-image check; with no image an empty
		/// box resolves to the provider's image size.
		/// </summary>
		private Rectangle GetCanvasRectangle()
		{
			Rectangle box = this._imgSettings.CanvasSettings.Box;
			int x, y, w, h;
			if (box.Width <= 0 || box.Height <= 0)
			{
				x = 0;
				y = 0;
				w = this.ImageSize.Width;
				h = this.ImageSize.Height;
			}
			else
			{
				x = box.X;
				y = box.Y;
				w = box.Width;
				h = box.Height;
			}
			return new Rectangle(x, y, w, h);
		}

		/// <summary>
		/// Draw image on Graphics object.
		/// </summary>
		/// <param name="g"></param>
		private void DrawContent(Graphics g)
		{
			// The canvas region is mapped into view coordinates and filled first; the image goes
			// over it, then the shadow and border last so they stay on top.
			Color crCanvas = this.GetCanvasColor();
			RectangleF rCanvasInView = ImageSpaceConverterHelper.GetCanvasRegionInViewCoord(this._zoomManager.ImageSpaceConverter);
			CanvasDrawer.FillCanvas(g, crCanvas, rCanvasInView, this._imageControl.Size);
			if (this.ImageVisible)
			{
				this._imgDisp.ShowImage(g, this._imgProvider.Image);
			}
			this._imgDisp.DrawCanvasShadow(g, this._imageControl.Size);
			this._imgDisp.DrawCanvasBorder(g, this._imageControl.Size);
		}



		#endregion

		#region Fire Event Methods

		/// <summary>
		/// Reads full-extent and zoom state from the zoom manager; isEmpty is true when no image is
		/// open.
		/// </summary>
		private void FireEvent_ControlZoomUpdate()
		{
			bool isFullExtent = this._zoomManager.IsImageFullExtent;
			bool isEmpty = (this.HasImageOpened == false);
			float zoomFactor = this._zoomManager.ZoomFactor;
			this.FireEvent_ControlZoomUpdate(isFullExtent, zoomFactor, isEmpty);
		}

		/// <summary>
		/// The event arguments are built only when there are subscribers.
		/// </summary>
		private void FireEvent_ControlZoomUpdate(bool isFullExtent, float zoomFactor, bool isEmpty)
		{
			try
			{
				if (this.ZoomUpdate != null)
				{
					ZoomUpdateEventArgs e = new ZoomUpdateEventArgs();
					e.IsFullExtent = isFullExtent;
					e.ZoomFactor = zoomFactor;
					e.IsEmpty = isEmpty;
					this.ZoomUpdate(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Maps the view point to canvas coordinates and flags points outside [0, CanvasWidth) by
		/// [0, CanvasHeight). The check uses floats but the event gets truncated ints, so x = -0.4
		/// is reported as 0 yet still flagged outside.
		/// </summary>
		private void FireEvent_ControlCursorPosition(int x, int y)
		{
			float xImg = 0;
			float yImg = 0;
			bool isOutsideOfImage = true;
			try
			{
				if (this.HasImageOpened && this.ImageCursorMove != null)
				{
					this._zoomManager.ImageSpaceConverter.ViewToCanvas((float)x, (float)y, out xImg, out yImg);
					if (xImg >= 0 && xImg < this._zoomManager.ImageSpaceConverter.CanvasWidth && yImg >= 0 && yImg < this._zoomManager.ImageSpaceConverter.CanvasHeight)
					{
						isOutsideOfImage = false;
					}

					ImageCursorMoveEventArgs e = new ImageCursorMoveEventArgs((int)xImg, (int)yImg, isOutsideOfImage);
					this.ImageCursorMove(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}

		}

		/// <summary>
		/// The extent counts as full when it starts at or before 0 on both axes and covers at least
		/// the image width and height; the event is raised only with an image and subscribers.
		/// </summary>
		private void FireEvent_ControlExtentChanged()
		{
			try
			{
				RectangleF extent = this.CurrentExtent;
				bool isFullExtent = false;
				if (extent.Left <= 0 &&
					extent.Top <= 0 &&
					extent.Width >= this.ImageSize.Width &&
					extent.Height >= this.ImageSize.Height)
				{
					isFullExtent = true;
				}
				ExtentChangedEventArgs eventArgs = new ExtentChangedEventArgs(isFullExtent, extent);
				if (this.HasImageOpened && this.ExtentChanged != null)
				{
					this.ExtentChanged(this, eventArgs);
				}
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Paint handlers always pass true, asking subscribers to draw at the current zoom factor.
		/// </summary>
		private void FireEvent_ControlAfterDrawImage(PaintEventArgs e)
		{
			FireEvent_ControlAfterDrawImage(e.Graphics, e.ClipRectangle, true);
		}

		private void FireEvent_ControlAfterDrawImage(Graphics g, Rectangle clipRectangle, bool bUseCurrentZoomFactor)
		{
			try
			{
				DrawImageEventArgs eventArgs = new DrawImageEventArgs(g, clipRectangle, bUseCurrentZoomFactor);
				if (this.HasImageOpened && this.AfterDrawImage != null)
				{
					this.AfterDrawImage(this, eventArgs);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlMouseDown(MouseEventArgs e)
		{
			try
			{
				if (this.ControlMouseDown != null)
				{
					this.ControlMouseDown(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlMouseMove(MouseEventArgs e)
		{
			try
			{
				if (this.ControlMouseMove != null)
				{
					this.ControlMouseMove(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlMouseUp(MouseEventArgs e)
		{
			try
			{
				if (this.ControlMouseUp != null)
				{
					this.ControlMouseUp(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlMouseDoubleClick(MouseEventArgs e)
		{
			try
			{
				if (this.ControlMouseDoubleClick != null)
				{
					this.ControlMouseDoubleClick(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlMouseWheel(ExtendedMouseEventArgs e)
		{
			try
			{
				if (this.ControlMouseWheel != null)
				{
					this.ControlMouseWheel(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlKeyDown(KeyEventArgs e)
		{
			try
			{
				if (this.ControlKeyDown != null)
				{
					this.ControlKeyDown(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlKeyUp(KeyEventArgs e)
		{
			try
			{
				if (this.ControlKeyUp != null)
				{
					this.ControlKeyUp(this, e);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// The displayer cache is cleared before subscribers run, whether or not any subscribe.
		/// </summary>
		private void FireEvent_ControlEventImageChanged()
		{
			try
			{
				this._imgDisp.ClearCache();
				if (this.ImageChanged != null)
				{
					this.ImageChanged(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		private void FireEvent_ControlEventCanvasChanged()
		{
			try
			{
				if (this.CanvasChanged != null)
				{
					this.CanvasChanged(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		#endregion

		#region exposed methods
		/// <summary>
		/// Resets the DPI cache, zoom, provider, scroll bars and display cache, then notifies and
		/// repaints; the displayer from Init must already exist.
		/// </summary>
		public void Clear()
		{
			this._imageDPI = 0;
			this._zoomManager.Clear();
			this._imgProvider.Clear();
			this._imgScrollBarControl.Clear();
			this._imgDisp.ClearCache();
			this.FireEvent_ControlEventImageChanged();
			this.RefreshImage();
		}

		/// <summary>
		/// The settings are reset to defaults before the caller's settings are applied, so values
		/// not carried by imgSettings do not survive from the previous image.
		/// InternalSetImageOptions raises ImageChanged once and this method raises it again after
		/// the view and scroll bars are sized.
		/// </summary>
		public void SetImage(System.Drawing.Image img, System.IO.Stream stream, IImageDisplaySettings imgSettings)
		{
			this._imgProvider.SetOriginalImage(img, stream);
			this._imgSettings.Init();
			this.InternalSetImageOptions(imgSettings);

			this.UpdateViewAndScrollBars(true);
			this.FireEvent_ControlEventImageChanged();
			this.FireEvent_ControlZoomUpdate();
			this.FireEvent_ControlExtentChanged();
		}

		/// <summary>
		/// Loads the image from a byte buffer and follows the same sequence as the other overload.
		/// </summary>
		public void SetImage(byte[] buf)
		{
			this._imgProvider.SetOriginalImage(buf);
			// This overload resets the display settings to their defaults before applying them.
			this._imgSettings.Init();
			this.InternalSetImageOptions(null);

			this.UpdateViewAndScrollBars(true);
			this.FireEvent_ControlEventImageChanged();
			this.FireEvent_ControlZoomUpdate();
			this.FireEvent_ControlExtentChanged();
		}

		/// <summary>
		/// The effective canvas box is captured before and after the new settings, with empty boxes
		/// resolved to the image rectangle. For an 800x600 image, going from an empty box to
		/// (0,0,800,600) counts as no change, so the zoom manager is not resized and CanvasChanged
		/// is not raised.
		/// </summary>
		public void SetImageSettings(IImageDisplaySettings imgSettings)
		{
			Rectangle originalCanvasBox = this.GetActualCanvasBox(this._imgSettings.CanvasSettings);

			if (imgSettings == null)
			{
				this._imgSettings.Init();
			}
			else
			{
				this._imgSettings.CopyFrom(imgSettings);
			}

			this.UpdateImageWithOptions();
			bool isCanvasChanged = this.GetActualCanvasBox(this._imgSettings.CanvasSettings).Equals(originalCanvasBox) == false;

			// Runs after the comparison so the stored box is filled in only once the change has
			// been measured.
			this.CheckCanvasBox();
			if (isCanvasChanged)
			{
				this._zoomManager.UpdateSizeWithImage(this._imgProvider.Image, this._imgSettings.CanvasSettings.Box);
				this.UpdateScrollBars(false);
				this.FireEvent_ControlEventCanvasChanged();
			}

			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		/// <summary>
		/// A null canvas resets only the canvas settings; the image is not reprocessed, but the
		/// zoom manager is always resized and CanvasChanged is always raised.
		/// </summary>
		public void SetCanvas(CanvasSettings canvas)
		{
			if (canvas == null)
			{
				this._imgSettings.CanvasSettings.Init();
			}
			else
			{
				this._imgSettings.CanvasSettings.CopyFrom(canvas);
			}

			this.CheckCanvasBox();
			this._zoomManager.UpdateSizeWithImage(this._imgProvider.Image, this._imgSettings.CanvasSettings.Box);
			this.UpdateScrollBars(false);
			this.FireEvent_ControlEventCanvasChanged();
			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		/// <summary>
		/// Returns the bitmap that is drawn, which can differ from GetOriginalImage after
		/// processing.
		/// </summary>
		public Bitmap GetImage()
		{
			return this._imgProvider.Image;
		}

		public Bitmap GetOriginalImage()
		{
			return this._imgProvider.OriginalImage;
		}

		/// <summary>
		/// Copies property items into a new list; without an original image the list is empty
		/// rather than null.
		/// </summary>
		public List<PropertyItem> GetOriginalImagePropertyItems()
		{
			List<PropertyItem> itemsList = new List<PropertyItem>();

			Bitmap bmp = this.GetOriginalImage();
			if (bmp != null && bmp.PropertyItems != null)
			{
				foreach (PropertyItem propItem in bmp.PropertyItems)
				{
					itemsList.Add(propItem);
				}
			}

			return itemsList;
		}

		/// <summary>
		/// Reprocesses the original image with the current settings and final modifier.
		/// </summary>
		public void UpdateImage()
		{
			this.UpdateImageWithOptions();
			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		public void UpdateImageWithModifiers(List<IImageRegionModifier> modifiers)
		{
			this.UpdateImageWithOptions(modifiers);
			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		/// <summary>
		/// A null modifier still yields an empty non-null list, which forces the 32bpp copy path in
		/// UpdateImageWithOptions.
		/// </summary>
		public void UpdateImageWithModifier(IImageRegionModifier modifier)
		{
			List<IImageRegionModifier> modifiers = new List<IImageRegionModifier>();
			if (modifier != null)
			{
				modifiers.Add(modifier);
			}

			this.UpdateImageWithOptions(modifiers);
			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		/// <summary>
		/// Builds a row-major array of rBlock.Width * rBlock.Height colors in three layers: image
		/// control background, then canvas color inside the stored canvas box, then image pixels
		/// that lie in both the image and the canvas box. Returns null for an empty block, and also
		/// when there is no image even though the first layers were built.
		/// </summary>
		public Color[] GetPixels(Rectangle rBlock)
		{
			if (rBlock.Width <= 0 || rBlock.Height <= 0)
			{
				return null;
			}

			//first, create a block filled with image control background.
			Color[] vCr = UtilBitmap.CreateColorPixels(rBlock.Width, rBlock.Height, this._imageControl.BackColor);

			//second, fill canvas part.
			this.CopyPixels(rBlock, this._imgSettings.CanvasSettings.Box, vCr, this.CanvasColor);

			//third, fill image part.
			Image image = this.GetImage();
			if (image == null)
			{
				return null;
			}

			Rectangle imgBox = new Rectangle(0, 0, image.Width, image.Height);
			Rectangle rParts = rBlock;
			rParts.Intersect(imgBox);
			rParts.Intersect(this._imgSettings.CanvasSettings.Box);

			// If the block misses the image or canvas, the background and canvas layers are
			// returned as they are.
			if (rParts.Width <= 0 || rParts.Height <= 0)
			{
				return vCr;
			}

			// The image part is read in one call and copied into place; rParts lies inside rBlock,
			// so CopyPixels gets matching sizes.
			Color[] vCrParts = UtilBitmap.GetBitmapPixels(image as Bitmap, rParts);

			this.CopyPixels(rBlock, rParts, vCr, vCrParts);

			return vCr;
		}

		/// <summary>
		/// This is a pure UI operation. It can be executed at any time as a non-blocking method.
		/// </summary>
		public void RefreshImage()
		{
			// Only queues a repaint; drawing happens later in OnImageControl_Paint.
			this._imageControl.Invalidate();
		}

		/// <summary>
		/// The method only updates the display partly with buffer image, without refreshing.
		/// It should only be used when panning the image.
		/// </summary>
		public void RefreshImageFromBuffer()
		{
			// Draws straight onto a new Graphics from the buffer, bypassing Paint, so
			// AfterDrawImage subscribers and add-on controls are not run here; only the operation
			// overlay is redrawn.
			using (Graphics g = this._imageControl.CreateGraphics())
			{
				this._imgDisp.ShowImageFromBuffer(g, this._imgProvider.Image, this._imageControl.Size);
				this._imgOperationController.Draw(g);
			}
		}

		/// <summary>
		/// This is a pure UI operation. It can be executed at any time as a non-blocking method.
		/// Though the method dones't do any operation to the underlying image, it will still fire events in several occasions,
		/// which may cost long time when there is a large number of add-on objects in the control.
		/// </summary>
		/// <param name="zoomFactor"></param>
		/// <returns></returns>
		public bool ZoomTo(float zoomFactor)
		{
			// A factor the zoom manager rejects returns false with nothing changed, no repaint and
			// no events.
			if (this._zoomManager.IsZoomInFactorValid(zoomFactor) == false)
			{
				return false;
			}
			this._zoomManager.SetZoomInFactor(zoomFactor);
			this.UpdateScrollBars(false);
			this.RefreshImage();
			this.FireEvent_ControlZoomUpdate();
			this.FireEvent_ControlExtentChanged();
			return true;
		}

		/// <summary>
		/// Scroll bars, repaint and events follow only when the zoom manager accepts the rectangle.
		/// </summary>
		public bool ZoomToRectangle(Rectangle r)
		{
			bool ret = false;
			if (this._zoomManager.ZoomToRectangle(r, true))
			{
				this.UpdateScrollBars(true);
				this.RefreshImage();
				this.FireEvent_ControlZoomUpdate();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// This is a pure UI operation. It can be executed at any time as a non-blocking method.
		/// Though the method dones't do any operation to the underlying image, it will still fire events.
		/// </summary>
		/// <param name="r"></param>
		/// <param name="optimizePosition"></param>
		public bool ZoomToImageExtents(RectangleF r, bool optimizePosition = true)
		{
			// optimizePosition is passed to the zoom manager; on success the scroll bars, repaint
			// and both events follow.
			bool ret = false;
			if (this._zoomManager.ZoomToImageExtents(r, optimizePosition))
			{
				this.UpdateScrollBars(true);
				this.RefreshImage();
				this.FireEvent_ControlZoomUpdate();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// This is a pure UI operation. It can be executed at any time as a non-blocking method.
		/// Though the method dones't do any operation to the underlying image, it will still fire events in several occasions,
		/// which may cost long time when there is a large number of add-on objects in the control.
		/// </summary>
		/// <param name="options"></param>
		/// <returns></returns>
		public bool ZoomTo(ZoomOptions options)
		{
			bool ret = false;
			if (options == null)
			{
				return false;
			}

			// Remembers the canvas point under the requested center, zooms, then maps that same
			// canvas point back to view coordinates and moves the mouse there. If the pointer was
			// at view (100,50) over canvas (40,20) and that point now sits at view (210,130), the
			// cursor moves to (210,130).
			if (options.ZoomToCenter)
			{
				if (!this._zoomManager.IsZoomInFactorValid(options.ZoomFactor))
				{
					return false;
				}
				// The cursor is hidden while it is moved; the finally block shows it again even if
				// the zoom throws, and this path does not catch the exception.
				Cursor.Hide();
				try
				{
					float xCenterAsked_ImageSpace = 0;
					float yCenterAsked_ImageSpace = 0;
					this._zoomManager.ImageSpaceConverter.ViewToCanvas(options.CenterAtX, options.CenterAtY, out xCenterAsked_ImageSpace, out yCenterAsked_ImageSpace);
					this._zoomManager.ZoomAndCenterAt(options.ZoomFactor, options.CenterAtX, options.CenterAtY);
					float xCenterActual_ImageSpace = 0;
					float yCenterActual_ImageSpace = 0;
					this._zoomManager.ImageSpaceConverter.CanvasToView(xCenterAsked_ImageSpace, yCenterAsked_ImageSpace, out xCenterActual_ImageSpace, out yCenterActual_ImageSpace);
					UtilCursor.SetCursorPosition(this, (int)xCenterActual_ImageSpace, (int)yCenterActual_ImageSpace);
					this.UpdateScrollBars(false);
					this.RefreshImage();
					this.FireEvent_ControlZoomUpdate();
					this.FireEvent_ControlExtentChanged();
					ret = true;
				}
				finally
				{
					Cursor.Show();
				}
			}
			else
			{
				ret = this.ZoomTo(options.ZoomFactor);
			}

			return ret;
		}

		/// <summary>
		/// Multiplies the current factor by 1.2, so 1.0 becomes 1.2 and then 1.44; ZoomTo can
		/// refuse the result.
		/// </summary>
		public bool ZoomIn()
		{
			float zoomFactor = this._zoomManager.ZoomFactor * 1.2f;
			return this.ZoomTo(zoomFactor);
		}

		/// <summary>
		/// Multiplies by 0.8, so 1.0 becomes 0.8 and then 0.64.
		/// </summary>
		public bool ZoomOut()
		{
			float zoomFactor = this._zoomManager.ZoomFactor * 0.8f;
			return this.ZoomTo(zoomFactor);
		}

		/// <summary>
		/// Only scroll bar positions are updated, not their visibility, and only ExtentChanged is
		/// raised because the zoom is unchanged.
		/// </summary>
		public bool Pan(int deltaX, int deltaY)
		{
			bool ret = false;
			if (this._zoomManager.PanImage(deltaX, deltaY, true))
			{
				this._imgScrollBarControl.Update();
				this.RefreshImage();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// Places the image at the given view position; like Pan, it raises only ExtentChanged.
		/// </summary>
		public bool DisplayAt(int left, int top)
		{
			bool ret = false;
			if (this._zoomManager.DisplayImageAt(left, top))
			{
				this._imgScrollBarControl.Update();
				this.RefreshImage();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// An empty rectangle returns false at once; optimizePosition is false here, and only
		/// ExtentChanged is raised, with no ZoomUpdate.
		/// </summary>
		public bool ZoomToExtents(RectangleF r)
		{
			bool ret = false;
			if (r.Width <= 0 || r.Height <= 0)
			{
				return false;
			}

			if (this._zoomManager.ZoomToImageExtents(r, false))
			{
				this._imgScrollBarControl.Update();
				this.UpdateScrollBars(true);
				this.RefreshImage();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// Raises ExtentChanged before ZoomUpdate, the reverse of the other zoom methods.
		/// </summary>
		public bool ZoomToFactor(float zoomFactor, int leftView, int topView)
		{
			if (this._zoomManager.ZoomImage(zoomFactor, leftView, topView))
			{
				this._imgScrollBarControl.Update();
				this.UpdateScrollBars(true);
				this.RefreshImage();
				this.FireEvent_ControlExtentChanged();
				this.FireEvent_ControlZoomUpdate();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Does nothing without an image; raises ExtentChanged but not ZoomUpdate.
		/// </summary>
		public bool ZoomToFullExtent()
		{
			bool ret = false;
			if (this.HasImageOpened)
			{
				this._zoomManager.ZoomToFullExtent();
				this._imgScrollBarControl.Update();
				this.UpdateScrollBars(true);
				this.RefreshImage();
				this.FireEvent_ControlExtentChanged();
				ret = true;
			}
			return ret;
		}

		public void FromImageToView(float xImg, float yImg, out float xView, out float yView)
		{
			// The out values are given the inputs first, then overwritten by the converter.
			xView = xImg;
			yView = yImg;
			this._zoomManager.ImageSpaceConverter.ImageToView(xImg, yImg, out xView, out yView);
		}

		public void FromViewToImage(float xView, float yView, out float xImg, out float yImg)
		{
			xImg = xView;
			yImg = yView;
			this._zoomManager.ImageSpaceConverter.ViewToImage(xView, yView, out xImg, out yImg);
		}

		public void FromViewToScreen(float xView, float yView, out int xScreen, out int yScreen)
		{
			// View coordinates are truncated to ints before being converted from the image
			// control's client space to the screen.
			xScreen = (int)xView;
			yScreen = (int)yView;
			UtilScreen.ClientToScreen(this._imageControl, ref xScreen, ref yScreen);
		}

		/// <summary>
		/// Create the Graphics object for the image control.
		/// </summary>
		/// <returns></returns>
		public Graphics CreateGraphicsFromControl()
		{
			return this._imageControl.CreateGraphics();
		}

		/// <summary>
		/// Add an IAddOnControl object to the image control.
		/// </summary>
		/// <param name="ctrl"></param>
		public void AddControl(IAddOnControl ctrl)
		{
			this._addOnCtrlManager.AddControl(ctrl);
		}

		/// <summary>
		/// Remove an IAddOnControl object from the image control.
		/// If the specified object doesn't exist, this method will do nothing.
		/// </summary>
		/// <param name="ctrl"></param>
		public void RemoveControl(IAddOnControl ctrl)
		{
			this._addOnCtrlManager.RemoveControl(ctrl);
		}

		/// <summary>
		/// With no image the default system cursor is used; a null cursor from the controller
		/// leaves the current one in place.
		/// </summary>
		public void UpdateCursor()
		{
			Cursor cursor;
			if (this.HasImageOpened == false)
			{
				cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDDefault);
			}
			else
			{
				cursor = this._imgOperationController.DeterminCurrentCursor();
			}

			if (cursor != null)
			{
				this._imageControl.Cursor = cursor;
			}
		}

		public bool ClientContainsCursor()
		{
			// The screen position of the mouse is converted into the image control's client
			// coordinates.
			Point screenPos = Cursor.Position;
			Point localPosInImageControl = this._imageControl.PointToClient(screenPos);
			return localPosInImageControl.X >= 0 && localPosInImageControl.Y >= 0 && localPosInImageControl.X < this._imageControl.Right &&
				localPosInImageControl.Y < this._imageControl.Bottom;
		}

		/// <summary>
		/// Draw the whole canvas on a Graphics object.
		/// </summary>
		/// <param name="g"></param>
		public void DrawOnGraphics(Graphics g)
		{
			// Draws the resolved canvas rectangle scaled into that same rectangle; nothing happens
			// without an image.
			if (this.HasImageOpened == false)
			{
				return;
			}
			Rectangle rCanvas = this.GetCanvasRectangle();
			this.DrawOnGraphics(g, rCanvas);
		}

		/// <summary>
		/// Draw the whole canvas on a Graphics object restricted in a rectangle region. Zoom is applied
		/// on the canvas.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="r"></param>
		public void DrawOnGraphics(Graphics g, Rectangle r)
		{
			// Draws with an opaque canvas background.
			this.DrawOnGraphics(g, r, false);
		}

		/// <summary>
		/// Draw the whole canvas on a Graphics object restricted in a rectangle region. Zoom is applied
		/// on the canvas.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="r"></param>
		/// <param name="transparentCanvas"></param>
		public void DrawOnGraphics(Graphics g, Rectangle r, bool transparentCanvas)
		{
			// Clears g to transparent or to the canvas color, using white when that color's alpha
			// is zero, then draws the image scaled by r.Width / canvas width on both axes. With
			// canvas (-100,-50,1000,700), an 800x600 image and r.Width 500, the scale is 0.5 and
			// the image goes to (50,25) at 400x300, offset by r's origin.
			if (!this.HasImageOpened || g == null || r.Width <= 0 || r.Height <= 0)
			{
				return;
			}

			Rectangle rCanvas = this.GetCanvasRectangle();
			if (rCanvas.Width <= 0 || rCanvas.Height <= 0)
			{
				return;
			}

			if (transparentCanvas)
			{
				g.Clear(Color.Transparent);
			}
			else
			{
				Color crCanvas = this.GetCanvasColor();
				if (crCanvas.A <= 0)
				{
					crCanvas = Color.White;
				}
				g.Clear(crCanvas);
			}

			if (this.ImageVisible == false)
			{
				return;
			}

			//draw image part.
			Rectangle imgBox = new Rectangle(0, 0, this.ImageSize.Width, this.ImageSize.Height);
			imgBox.Intersect(rCanvas);
			double zoomxr = (double)r.Width / (double)rCanvas.Width;

			int destX = (int)((imgBox.X - rCanvas.X) * zoomxr);
			int destY = (int)((imgBox.Y - rCanvas.Y) * zoomxr);
			// Positions are truncated while sizes are rounded by adding 0.5.
			int width = (int)(imgBox.Width * zoomxr + 0.5f);
			int height = (int)(imgBox.Height * zoomxr + 0.5f);

			Rectangle destRect = new Rectangle(destX + r.X, destY + r.Y, width, height);
			UtilDrawing.DrawImage(g, this._imgProvider.Image, destRect, imgBox);
		}

		/// <summary>
		/// Draw a specified region on Graphics object.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="region">The region on canvas. Note the it's on canvas coordinate system(NOT on view system)</param>
		/// <param name="transparentCanvas"></param>
		public void DrawRegionOnGraphics(Graphics g, Rectangle region, bool transparentCanvas)
		{
			// Copies the region at 1:1 scale, with the region's top-left drawn at (0,0) of g. For
			// region (100,100,50,50) fully covered by the image, the image box (100,100,50,50) is
			// drawn at (0,0,50,50). With transparentCanvas, g is not cleared at all.
			if (!this.HasImageOpened || g == null || region.Width <= 0 || region.Height <= 0)
			{
				return;
			}

			Rectangle rCanvas = this.GetCanvasRectangle();
			if (rCanvas.Width <= 0 || rCanvas.Height <= 0)
			{
				return;
			}

			if (transparentCanvas == false)
			{
				Color crCanvas = this.GetCanvasColor();
				if (crCanvas.A <= 0)
				{
					crCanvas = Color.White;
				}
				g.Clear(crCanvas);
			}

			if (this.ImageVisible == false)
			{
				return;
			}

			//draw image part.
			Rectangle imgBox = new Rectangle(0, 0, this.ImageSize.Width, this.ImageSize.Height);
			imgBox.Intersect(rCanvas);
			imgBox.Intersect(region);

			Rectangle destRect = new Rectangle(imgBox.X - region.X, imgBox.Y - region.Y, imgBox.Width, imgBox.Height);
			if (imgBox.Width > 0 && imgBox.Height > 0)
			{
				UtilDrawing.DrawImage(g, this._imgProvider.Image, destRect, imgBox);
			}
		}
		
		/// <summary>
		/// Scroll image by 10%, either horizontally or vertically.
		/// </summary>
		/// <param name="direction"></param>
		public void ScrollImage(FourWayDirection direction)
		{
			// Scrolling is delegated to the scroll bar control and ignored without an image.
			if (this.HasImageOpened == false)
			{
				return;
			}
			switch (direction)
			{
				case FourWayDirection.Up: this._imgScrollBarControl.ScrollUp(); break;
				case FourWayDirection.Down: this._imgScrollBarControl.ScrollDown(); break;
				case FourWayDirection.Left: this._imgScrollBarControl.ScrollLeft(); break;
				case FourWayDirection.Right: this._imgScrollBarControl.ScrollRight(); break;
			}
		}

		/// <summary>
		/// Same as ScrollImage but through the scroll bar control's micro steps.
		/// </summary>
		public void MicroScrollImage(FourWayDirection direction)
		{
			if (this.HasImageOpened == false)
			{
				return;
			}
			switch (direction)
			{
				case FourWayDirection.Up: this._imgScrollBarControl.MicroScrollUp(); break;
				case FourWayDirection.Down: this._imgScrollBarControl.MicroScrollDown(); break;
				case FourWayDirection.Left: this._imgScrollBarControl.MicroScrollLeft(); break;
				case FourWayDirection.Right: this._imgScrollBarControl.MicroScrollRight(); break;
			}
		}

		/// <summary>
		/// Scroll image to left top corner, preserving current zoom factor.
		/// </summary>
		public void ScrollToLeftTop()
		{
			// Ignored without an image; otherwise moves the image to view position (0,0).
			if (this.HasImageOpened == false)
			{
				return;
			}
			this.DisplayAt(0, 0);
		}

		/// <summary>
		/// Scroll image to right bottom corner, preserving current zoom factor.
		/// </summary>
		public void ScrollToRightBottom()
		{
			// The offset is the displayed image size minus the view size, passed negated so the
			// bottom-right corner meets the view's. With a 2000x1500 display size and a 500x400
			// view, DisplayAt(-1500, -1100) is called.
			if (this.HasImageOpened == false)
			{
				return;
			}

			IImageSpaceConverter converter = this._zoomManager.ImageSpaceConverter;
			int wImage = 0, hImage = 0;
			converter.GetDisplaySize(out wImage, out hImage);
			int wView = 0, hView = 0;
			converter.GetViewSize(out wView, out hView);

			int deltaX = wImage - wView;
			int deltaY = hImage - hView;

			this.DisplayAt(-deltaX, -deltaY);

		}

		/// <summary>
		/// Copy a portion of a color array to a smaller rectangle of a larger color array.
		/// </summary>
		/// <param name="rWhole"></param>
		/// <param name="rPortion"></param>
		/// <param name="vCrWhole"></param>
		/// <param name="vCrPortion"></param>
		private void CopyPixels(Rectangle rWhole, Rectangle rPortion, Color[] vCrWhole, Color[] vCrPortion)
		{
			// vCrPortion is read with rows of rIn.Width colors, and both arrays are indexed from
			// the intersection's offset. With rWhole (10,10,4,3) and rPortion (12,11,2,2), the
			// first copied pixel lands at whole index (0+1)*4 + 0 + 2 = 6.
			if (rWhole.IntersectsWith(rPortion) == false)
			{
				return;
			}

			Rectangle rIn = Rectangle.Intersect(rWhole, rPortion);
			int nColCnt = rIn.Width;
			int nRowCnt = rIn.Height;

			int xPortion = rIn.X - rPortion.X;
			int yPortion = rIn.Y - rPortion.Y;

			int xWhole = rIn.X - rWhole.X;
			int yWhole = rIn.Y - rWhole.Y;

			for (int n = 0; n < nRowCnt; n++)
			{
				for (int m = 0; m < nColCnt; m++)
				{
					int indPortion = (n + yPortion) * nColCnt + m + xPortion;
					Color cr = vCrPortion[indPortion];

					int indWhole = (n + yWhole) * rWhole.Width + m + xWhole;
					vCrWhole[indWhole] = cr;
				}
			}
		}

		/// <summary>
		/// Fill the part of a color array that lies in a rectangle with a single color.
		/// </summary>
		/// <param name="rWhole"></param>
		/// <param name="rPortion"></param>
		/// <param name="vCrWhole"></param>
		/// <param name="crPortion"></param>
		private void CopyPixels(Rectangle rWhole, Rectangle rPortion, Color[] vCrWhole, Color crPortion)
		{
			// Writes one color into every element of vCrWhole that lies in the intersection, using
			// rWhole.Width as the row length.
			if (rWhole.IntersectsWith(rPortion) == false)
			{
				return;
			}

			Rectangle rIn = Rectangle.Intersect(rWhole, rPortion);
			int nColCnt = rIn.Width;
			int nRowCnt = rIn.Height;

			int xWhole = rIn.X - rWhole.X;
			int yWhole = rIn.Y - rWhole.Y;

			for (int n = 0; n < nRowCnt; n++)
			{
				for (int m = 0; m < nColCnt; m++)
				{
					int indWhole = (n + yWhole) * rWhole.Width + m + xWhole;
					vCrWhole[indWhole] = crPortion;
				}
			}
		}

		/// <summary>
		/// Builds a processed bitmap when the settings need processing, or a 32bpp copy when only
		/// the final modifier will change pixels; otherwise the processed image is cleared. The
		/// final modifier then runs on that new bitmap, never on the original. A wait cursor is
		/// shown during the work.
		/// </summary>
		private void UpdateImageWithOptions()
		{
			Image image = this._imgProvider.OriginalImage;
			bool processFinalImage = this._finalImageModifier != null && this._finalImageModifier.WillModifyImage;
			using (new AutoWaitCursor())
			{
				Bitmap bmp = null;
				if (ProcessImageHelper.NeedProcessImage(this._imgSettings))
				{
					bmp = ProcessImageHelper.ProcessImage((Bitmap)image, this._imgSettings);
				}
				else if (processFinalImage)
				{
					bmp = UtilBitmap.Create32bppBitmapFrom((Bitmap)image);
				}

				if (bmp == null)
				{
					this._imgProvider.ClearProcessedImage();
					return;
				}

				if (processFinalImage)
				{
					this._finalImageModifier.ModifyImage(bmp);
				}

				this._imgProvider.SetProcessedImage(bmp);
			}
		}

		/// <summary>
		/// Any non-null modifier list, even an empty one, forces a processed bitmap. Each
		/// modifier's region is captured from the bitmap before the final modifier runs, so
		/// modifiers get those earlier pixels. Here the final modifier runs whenever it is set,
		/// without checking WillModifyImage.
		/// </summary>
		private void UpdateImageWithOptions(List<IImageRegionModifier> modifiers)
		{
			Image image = this._imgProvider.OriginalImage;
			bool processFinalImage = (this._finalImageModifier != null && this._finalImageModifier.WillModifyImage) || (modifiers != null);
			using (new AutoWaitCursor())
			{
				Bitmap bmp = null;
				if (ProcessImageHelper.NeedProcessImage(this._imgSettings))
				{
					bmp = ProcessImageHelper.ProcessImage((Bitmap)image, this._imgSettings);
				}
				else if (processFinalImage)
				{
					bmp = UtilBitmap.Create32bppBitmapFrom((Bitmap)image);
				}

				if (bmp == null)
				{
					this._imgProvider.ClearProcessedImage();
					return;
				}

				if (processFinalImage)
				{
					Dictionary<IImageRegionModifier, byte[]> dictModifierPixels = this.RetrieveOriginalPixelsForModifiers(bmp, modifiers);
					if (this._finalImageModifier != null)
					{
						this._finalImageModifier.ModifyImage(bmp);
					}
					if (modifiers != null)
					{
						foreach (IImageRegionModifier modifier in modifiers)
						{
							// A modifier whose region missed the bitmap gets null as its original
							// pixels.
							byte[] vOriginalPixels = dictModifierPixels.ContainsKey(modifier) ? dictModifierPixels[modifier] : null;
							modifier.ModifyImageRegion(bmp, vOriginalPixels);
						}
					}
				}

				this._imgProvider.SetProcessedImage(bmp);
			}
		}

		/// <summary>
		/// Returns an empty dictionary for null inputs or an empty bitmap. Each region is clipped
		/// to the bitmap, and null modifiers and empty clipped regions are skipped.
		/// </summary>
		private Dictionary<IImageRegionModifier, byte[]> RetrieveOriginalPixelsForModifiers(Bitmap bmp, List<IImageRegionModifier> modifiers)
		{
			Dictionary<IImageRegionModifier, byte[]> dictModifierPixels = new Dictionary<IImageRegionModifier, byte[]>();
			if (bmp == null || modifiers == null)
			{
				return dictModifierPixels;
			}

			Rectangle rBmp = new Rectangle(0, 0, bmp.Width, bmp.Height);
			if (rBmp.Width <= 0 || rBmp.Height <= 0)
			{
				return dictModifierPixels;
			}

			foreach (IImageRegionModifier modifier in modifiers)
			{
				if (modifier == null)
				{
					continue;
				}

				Rectangle rMdfRegion = modifier.InterestedRegion;
				rMdfRegion.Intersect(rBmp);
				if (rMdfRegion.Width <= 0 || rMdfRegion.Height <= 0)
				{
					continue;
				}

				byte[] vPixels = UtilBitmap.GetBitmapPixelsArray(bmp, rMdfRegion);
				dictModifierPixels.Add(modifier, vPixels);
			}

			return dictModifierPixels;
		}

		/// <summary>
		/// Resolves an empty box against the current image size without writing to the settings, so
		/// the comparison in SetImageSettings has no side effects.
		/// </summary>
		private Rectangle GetActualCanvasBox(CanvasSettings canvasSettings)
		{
			Rectangle rBox = canvasSettings.Box;
			this.CheckCanvasBox(ref rBox);
			return rBox;
		}

		/// <summary>
		/// Settings are applied and the image reprocessed before the canvas box is resolved, so an
		/// empty box takes the current image size. The zoom manager is then sized to that box
		/// before the scroll bars are updated.
		/// </summary>
		private void InternalSetImageOptions(IImageDisplaySettings imgSettings)
		{
			if (imgSettings == null)
			{
				this._imgSettings.Init();
			}
			else
			{
				this._imgSettings.CopyFrom(imgSettings);
			}

			this.UpdateImageWithOptions();
			this.CheckCanvasBox();
			this._zoomManager.UpdateSizeWithImage(this._imgProvider.Image, this._imgSettings.CanvasSettings.Box);
			this.UpdateScrollBars(false);
			this.RefreshImage();
			this.FireEvent_ControlEventImageChanged();
		}

		#endregion
	}
}
