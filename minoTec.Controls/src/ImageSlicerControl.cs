using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Document;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;


namespace minoTec.Controls
{
	/// <summary>
	/// User control for image slicer.
	/// </summary>
	public class ImageSlicerControl : UserControl, IDragHost
	{
		/// <summary>
		/// Toolbar button id for edit
		/// </summary>
		private const int EditButton = 0;
		/// <summary>
		/// Toolbar button id for panning
		/// </summary>
		private const int PanButton = 4;

		// _picBox can be null at any point
		private IPicBox _picBox;
		/// <summary>
		/// Used only for drawing; it is dereferenced without a null check, so Init must have been
		/// called with a document before the first paint of an opened image.
		/// </summary>
		private IPicDocument _picDoc;
		private MouseDragger _dragger;
		private ImageZoomManager _zoomManager;
		private IToolbarHost _toolbarHost;
		private ImageDisplayer _imageDisplayer;
		private IImageSpaceConverter _imageSpaceConverter;
		
		/// <summary>
		/// Both sizes are captured once in Init and are not refreshed, so a later change to the
		/// picture box needs another call to Init.
		/// </summary>
		private Size _imageSize;
		private Size _canvasSize;

		/// <summary>
		/// Margin in view pixels kept around the canvas by ZoomToFullExtent; it is converted to
		/// image units on every call, so it stays constant on screen whatever the zoom.
		/// </summary>
		private int _margin = 10;
		private Color _highlightColor = Constants.DefaultHighLightDrawing;
		private SliceImageOptions _data;
		private int _hitTestBuffer = Constants.DefaultHitTestBuffer;

		private bool _canModifyTiles = false;
		private SlicerTilesController _tileController;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Flag indicates whether can modify tiles
		/// </summary>
		public bool CanModifyTiles
		{
			get { return _canModifyTiles; }
			set { _canModifyTiles = value; }
		}
		/// <summary>
		/// Data changed event
		/// </summary>
		public event EventHandler DataChanged;

		#region initialization

		/// <summary>
		/// Ctor
		/// </summary>
		public ImageSlicerControl()
		{
			InitializeComponent();
			InitMembers();
		}
		/// <summary>
		/// Inits members
		/// </summary>
		private void InitMembers()
		{
			// for resizing
			this.ResizeRedraw = true;

			// create and init _zoomManager
			_zoomManager = new ImageZoomManager();
			// The converter is taken from the zoom manager rather than created separately, so the
			// displayer, the tile controller and the zoom manager all share one coordinate
			// mapping.
			_zoomManager.UpdateViewSize(this.Width, this.Height);
			_imageSpaceConverter = _zoomManager.ImageSpaceConverter;

			_imageDisplayer = new ImageDisplayer(_imageSpaceConverter);
			_imageDisplayer.DrawBoundary = false;
			_imageDisplayer.BackColor = this.BackColor;

			// create dragger
			_dragger = new MouseDragger();
			_dragger.Init(this, this);
			_dragger.Enabled = true;

			_data = new SliceImageOptions();
			// The controller holds this same _data instance, which is why UpdateData copies into
			// it instead of replacing the reference.
			_tileController = new SlicerTilesController(_data, _imageSpaceConverter);
		}
		/// <summary>
		/// Inits
		/// </summary>
		/// <param name="picBox">IPicBox</param>
		/// <param name="picDoc">IPicDocument</param>
		/// <param name="toolbarHost">IToolbarHost</param>
		public void Init(IPicBox picBox, IPicDocument picDoc, IToolbarHost toolbarHost)
	    {
		    _picBox = picBox;
			_picDoc = picDoc;
			_toolbarHost = toolbarHost;

			// size of image
		    _imageSize = picBox.ImageSize;

		    // canvas size
		    _canvasSize = picBox.CanvasSize;

		    // zoom at size of image
			_zoomManager.UpdateSizeWithImage(picBox.GetImage(), picBox.CanvasBox);
		    // Image size and canvas must reach the converter before the tile controller is
		    // initialised, since its hit testing and drawing go through this converter.
		    Rectangle rectCanvas = picBox.CanvasBox;
		    _imageSpaceConverter.UpdateImageSize(_imageSize.Width, _imageSize.Height);
		    _imageSpaceConverter.UpdateCanvas(rectCanvas.Left, rectCanvas.Top, rectCanvas.Width, rectCanvas.Height);

		    _tileController.Init(_picBox);
		}
		#endregion

		#region zooming

		/// <summary>
		/// Zooms the image by factor 1.2X.
		/// </summary>
		/// <returns>True if successful</returns>
		public bool ZoomIn()
		{
			float newZoom;
			// Repeated steps are not inverse: zooming in then out gives 1.2 * 0.8 = 0.96 of the
			// starting factor, so the zoom drifts down slightly.
			newZoom = _zoomManager.ZoomFactor * 1.2f;

			// zoom to it
			return ZoomTo(newZoom);
		}
		/// <summary>
		/// Zooms the image by factor 0.8X.
		/// </summary>
		/// <returns>True if successful</returns>
		public bool ZoomOut()
		{
			float newZoom;
			newZoom = _zoomManager.ZoomFactor * 0.8f;

			return ZoomTo(newZoom);
		}
		/// <summary>
		/// Zooms to full extent
		/// </summary>
		/// <returns>True if succesful</returns>
		public bool ZoomToFullExtent()
		{
			// convert visible area into view coordinate (larger than control area)
			RectangleF rlayout = new RectangleF(0, 0, this.Width, this.Height);
			// The control rectangle is mapped into canvas coordinates so it can be compared with
			// the canvas size directly.
			RectangleF visibleViewCanvas 
				= CoordConverterHelper.View2Canvas(_imageSpaceConverter, rlayout);

			RectangleF rcanvas = new RectangleF(0, 0, _canvasSize.Width, _canvasSize.Height);

			// if visible canvas is bigger than canvas, not need to zoom
			if (visibleViewCanvas.Contains(rcanvas))
			{
				return false;
			}
				// else, zoom to fit
			else
			{
				// make a greater rectangle
				// distance for margin
				float distance = CoordConverterHelper.DistanceView2Image(_imageSpaceConverter, _margin) * 2;
				rcanvas.Inflate(distance, distance);
				return ZoomToExtents(rcanvas);
			}
		}
		/// <summary>
		/// Zoom to image extents
		/// </summary>
		/// <param name="r">Image extent rectangle</param>
		/// <returns>True if successful</returns>
		public bool ZoomToExtents(RectangleF r)
		{
			bool bOK = false;

			if (_zoomManager.ZoomToImageExtents(r, true))
			{
				this.Invalidate();
				bOK = true;
			}

			return bOK;
		}
		/// <summary>
		/// Zooms to image extents
		/// </summary>
		/// <param name="r">Image extent rectangle</param>
		/// <param name="optimizePosition">
		/// If true, it is optimized for position of viewing region
		/// Else, it just follows existing information to zoom
		/// </param>
		/// <returns>True if successful</returns>
		public bool ZoomToExtents(RectangleF r, bool optimizePosition)
		{
			bool bOK = false;

			if (_zoomManager.ZoomToImageExtents(r, optimizePosition))
			{
				this.Invalidate();
				bOK = true;
			}

			return bOK;
		}

		#endregion

		#region other public properties and methods for operation
		/// <summary>
		/// Redraws the control
		/// </summary>
		public void Redraw()
		{
			this.Invalidate();
		}
		/// <summary>
		/// Updates with data
		/// </summary>
		/// <param name="data">SliceImageOptions</param>
		public void UpdateData(SliceImageOptions data)
		{
			// Copies into the existing object rather than replacing it, so the tile controller
			// keeps seeing the current values.
			_data.CopyFrom(data);

			// Before the handle exists there is nothing to invalidate; the first paint picks up
			// the new data.
			if (this.IsHandleCreated)
				Redraw();
		}
		/// <summary>
		/// Gets data
		/// </summary>
		/// <param name="data">SliceImageOptions</param>
		public void GetData(SliceImageOptions data)
		{
			if (data != null)
				data.CopyFrom(_data);
		}
		#endregion

		#region private methods/properties
		/// <summary>
		/// Event Handler OnSizeChanged
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
		}
		/// <summary>
		/// Event handler OnMouseWheel
		/// </summary>
		/// <param name="e">MouseEventArgs</param>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// With no picture box or no opened image the wheel does nothing here, but the base
				// handler still runs.
				if (!IsMouseWheelAllowed())
					return;

				// zoom in
				if (e.Delta > 0)
				{
					float f = _zoomManager.ZoomFactor * 1.2f;
					ZoomTo(f);
				}
				else
				{
					// zoom out
					float f = _zoomManager.ZoomFactor * 0.8f;
					ZoomTo(f);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}

			// Runs even when the zoom threw, because the exception is logged and swallowed above.
			base.OnMouseWheel(e);
		}
		/// <summary>
		/// Draws the whole control
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawControl(Graphics g)
		{
			// Paint can arrive before Init or while no image is open; in those cases the control
			// draws nothing at all.
			if (IsHandleCreated 
				&& _picBox != null 
				&& _picBox.HasImageOpened)
			{
				DrawImage(g);
				// Tiles are drawn last so the grid lines stay on top of the image and the document
				// overlay.
				_tileController.DrawTiles(g);
			}
		}
		/// <summary>
		/// Draws the image display
		/// </summary>
		/// <param name="g">Graphics</param>
		private void DrawImage(Graphics g)
		{
			Color clrCanvas = _picBox.CanvasColor;
			RectangleF rectCanvasInView = ImageSpaceConverterHelper.GetCanvasRegionInViewCoord(_zoomManager.ImageSpaceConverter);
			// The canvas is filled first; the image, border and document are drawn over it in that
			// order.
			CanvasDrawer.FillCanvas(g, clrCanvas, rectCanvasInView, this.Size);
			_imageDisplayer.ShowImage(g, _picBox.GetImage());
			_imageDisplayer.DrawCanvasBorder(g, this.Size);
			_picDoc.Draw(g, _imageSpaceConverter, false);
		}
		/// <summary>
		/// Returns true if mouse wheel is allowed
		/// </summary>
		/// <returns>True if allowed</returns>
		private bool IsMouseWheelAllowed()
		{
			if (_picBox == null)
				return false;

			return _picBox.HasImageOpened;
		}

		/// <summary>
		/// Zooms image to given factor
		/// </summary>
		/// <param name="zoomFactor">Zooming factor</param>
		/// <returns>True if successful</returns>
		private bool ZoomTo(float zoomFactor)
		{
			// An out-of-range factor is rejected without clamping, so at a limit the wheel and
			// zoom buttons simply stop changing the view.
			if (!_zoomManager.IsZoomInFactorValid(zoomFactor))
				return false;

			_zoomManager.SetZoomInFactor(zoomFactor);
			this.Invalidate();

			return true;
		}
		/// <summary>
		/// Pans by delta
		/// </summary>
		/// <param name="deltaX">Delta in x</param>
		/// <param name="deltaY">Delta in y</param>
		/// <returns>True if successful</returns>
		private bool Pan(int deltaX, int deltaY)
		{
			bool bRefreshed = false;

			// pan only if x or y distance to move is > 0
			if (_zoomManager.PanImage(deltaX, deltaY, false))
			{
				this.Invalidate();
				bRefreshed = true;
			}

			return bRefreshed;
		}
		/// <summary>
		/// Returns true if is in edit
		/// </summary>
		/// <returns>True if is in edit</returns>
		private bool IsInEdit()
		{
			// Edit mode needs both the edit tool and CanModifyTiles; with the flag off the edit
			// tool behaves like no tool.
			return _toolbarHost.GetCurrentButton() == EditButton 
				&& CanModifyTiles;
		}

		/// <summary>
		/// Returns true if is in panning
		/// </summary>
		/// <returns>True if is in panning</returns>
		private bool IsInPanning()
		{
			return _toolbarHost.GetCurrentButton() == PanButton;
		}

		/// <summary>
		/// Sets cursor
		/// </summary>
		/// <param name="xMouse">Mouse x</param>
		/// <param name="yMouse">Mouse y</param>
		private void SetCursor(int xMouse, int yMouse)
		{
			if (this._dragger.IsDragging)
			{
				SetDraggingCursor();
			}
				// not dragging now
			else
			{
				SetNotDraggingCursor(xMouse, yMouse);
			}
		}
		/// <summary>
		/// Sets cursor for dragging
		/// </summary>
		private void SetDraggingCursor()
		{
			// when dragging, always use move cursor
			if (IsInPanning())
			{
				this.Cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDSizeAll);
			}
		}
		/// <summary>
		/// Sets cursor for non dragging
		/// </summary>
		/// <param name="xMouse">Mouse x</param>
		/// <param name="yMouse">Mouse y</param>
		private void SetNotDraggingCursor(int xMouse, int yMouse)
		{
			// if in edit
			if (IsInEdit())
			{
				this.Cursor = GetEditCursor(xMouse, yMouse);
			}
			else if (IsInPanning())
			{
				this.Cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDPan); ;
			}
		}

		/// <summary>
		/// Gets edit cursor
		/// </summary>
		/// <param name="xMouse">Mouse x</param>
		/// <param name="yMouse">Mouse y</param>
		/// <returns></returns>
		private Cursor GetEditCursor(int xMouse, int yMouse)
		{
			// Horizontal lines are tested first, so near a crossing of two grid lines the cursor
			// and the drag follow the horizontal line.
			if (_tileController.IsMouseCloseToHorizontalGridLine(xMouse, yMouse))
			{
				return SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDSizeNS);
			}
			else if (_tileController.IsMouseCloseToVerticalGridLine(xMouse, yMouse))
			{
				return SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDSizeWE);
			}
			else
			{
				return SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDDefault);
			}
		}
		/// <summary>
		///  Fires event OnDataChanged
		/// </summary>
		private void FireEvent_DataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged(this, new System.EventArgs());
			}
		}
		#endregion

		#region handling on events from controls

		#region handling from this
		/// <summary>
		/// Handles the paint event for this control
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">PaintEventArgs</param>
		private void ImageSlicerControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				DrawControl(e.Graphics);
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}
		/// <summary>
		/// Handles the resize event for this control
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void ImageSlicerControl_Resize(object sender, System.EventArgs e)
		{
			try
			{
				if (this.IsHandleCreated && _zoomManager != null)
				{
					_zoomManager.UpdateViewSize(this.Width, this.Height);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}

		/// <summary>
		/// Handles the load event for this control
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">EventArgs</param>
		private void ImageSlicerControl_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (_zoomManager != null)
				{
					_zoomManager.UpdateViewSize(this.Width, this.Height);
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError(ex);
			}
		}
		#endregion

		#region handling from IDragger
		/// <summary>
		/// Returns true if can handle mouse right button
		/// </summary>
		/// <returns>True if can handle mouse right button</returns>
		public bool CanHandleMouseRightButton()
		{
			return false;
		}

		/// <summary>
		/// Returns true if can start a dragging
		/// </summary>
		/// <returns>True if can start a dragging</returns>
		public bool CanDragStart(int xMouse, int yMouse)
		{
			// in edit, enable dragging when mouse is close to solid lines
			if (IsInEdit())
			{
				// The drag only starts on a grid line, so a press elsewhere in edit mode neither
				// moves tiles nor pans.
				return _tileController.IsMouseCloseToHorizontalGridLine(xMouse, yMouse) ||
					_tileController.IsMouseCloseToVerticalGridLine(xMouse, yMouse);
			}
			// in pan
			else if (IsInPanning())
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Event handler OnMouseMove
		/// </summary>
		/// <param name="xMouse">xMouse</param>
		/// <param name="yMouse">yMouse</param>
		public void OnMouseMove(int xMouse, int yMouse)
		{
			try
			{
				SetCursor(xMouse, yMouse);
			}
			catch (Exception ex)
			{
				// Errors here are shown to the user, whereas paint and resize errors are only
				// logged, since a dialog raised during painting would repeat.
				LogHelper.ShowError(ex);
			}
		}

		/// <summary>
		/// Event handler OnMouseDown
		/// </summary>
		/// <param name="xMouse">xMouse</param>
		/// <param name="yMouse">yMouse</param>
		public void OnMouseDown(int xMouse, int yMouse)
		{
			// do nothing here
		}

		/// <summary>
		/// Event handler OnMouseDown
		/// </summary>
		/// <param name="button">MouseButtons</param>
		/// <param name="x">xMouse</param>
		/// <param name="y">yMouse</param>
		public void OnMouseDown(MouseButtons button, int x, int y)
		{
		}

		/// <summary>
		/// Event handler OnMouseUp
		/// </summary>
		/// <param name="button">MouseButtons</param>
		/// <param name="x">xMouse</param>
		/// <param name="y">yMouse</param>
		public void OnMouseUp(MouseButtons button, int x, int y)
		{
		}

		/// <summary>
		/// Event handler OnDragMove
		/// </summary>
		public void OnDragMove(int xMouse, int yMouse)
		{
			int distX, distY;
			// The delta comes from the dragger rather than the event arguments; the arguments are
			// not used.
			this._dragger.GetDelta(out distX, out distY);

			if (IsInEdit())
			{
				// DataChanged is raised only when the controller reports that the grid actually
				// moved.
				if (_tileController.MoveBy(distX, distY))
				{
					FireEvent_DataChanged();
				}

				Redraw();
			}

			// when dragging, use move
			SetDraggingCursor();
		}
		/// <summary>
		/// Event handler OnDragStart
		/// </summary>
		public void BeforeDragStart(int xMouse, int yMouse)
		{
			if (IsInEdit())
			{
				// Records which grid line is under the mouse; MoveBy in OnDragMove and
				// AfterDragFinish acts on that line.
				_tileController.StartEditAt(xMouse, yMouse);
			}
		}
		/// <summary>
		/// Event handler OnDragEnd
		/// </summary>
		public void AfterDragFinish(int xMouse, int yMouse)
		{
			int distX, distY;
			this._dragger.GetDelta(out distX, out distY);

			// fire event when data changed
			if (IsInEdit())
			{
				// The move is applied once more at drag end with the final delta, so listeners may
				// get DataChanged here as well as during the drag.
				if (_tileController.MoveBy(distX, distY))
				{
					FireEvent_DataChanged();
				}
			}
			else if (IsInPanning())
			{
				// Panning is applied only once, at the end of the drag, so the image does not
				// follow the mouse while dragging.
				Pan(distX, distY);
			}

			Redraw();
		}

		#endregion

		#endregion

		#region Auto-generated code

		/// <summary>
		/// Clean up resources
		/// </summary>
		/// <param name="disposing">Disposed or not</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_imageDisplayer != null)
				{
					_imageDisplayer.Dispose();
					_imageDisplayer = null;
				}
			
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Initializes component
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSlicerControl));
            this.SuspendLayout();
            // 
            // ImageSlicerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ImageSlicerControl";
            this.Load += new System.EventHandler(this.ImageSlicerControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageSlicerControl_Paint);
            this.Resize += new System.EventHandler(this.ImageSlicerControl_Resize);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
