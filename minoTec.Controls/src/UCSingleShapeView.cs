using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// A User Control for showing a shape outlet 
    /// The IShapeProvider provides the shape being shown, CurrentShape
    /// The shape being shown is centralized and zoomed to fit the control
    /// </summary>
    public partial class UCSingleShapeView : UserControl
    {
        public UCSingleShapeView()
        {
            InitializeComponent();
            // Repaint on every resize, because the fit and centring depend on the client size.
            this.ResizeRedraw = true;

            // By default the shape is kept 4 pixels inside each edge.
            _margin = new Margin(4);
        }

        IShapeProvider _shapeProvider;
        IShapeIconProvider _iconProvider;

        /// <summary>
        /// Init - Call once after initialization of components
        /// </summary>
        public void Init(IShapeProvider shapeProvider, IShapeIconProvider iconProvider)
        {
            this._shapeProvider = shapeProvider;
            this._iconProvider = iconProvider;
        }

        // Control's margin, a shape will be zoomed inside the margin.
        Margin _margin;
        public Margin Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }

        bool _autoZoom = true;
        /// <summary>
        /// If false, the size of shape is constant, the shape may overflow the region or too small respect to the region
        /// </summary>
        public bool AutoZoom
        {
            get { return _autoZoom; }
            set { this._autoZoom = value; }
        }
        /// <summary>
        /// Draws the shape scaled by zoomFactor into the area left inside the margin, offset by the
        /// left and top margins.
        /// </summary>
        private void DrawShape(Graphics g, IShape shape, int width, int height, float zoomFactor)
        {
            if (shape == null)
                return;

            // Generate a dummy shape, call it draw to get a 'virtual' image to paint, in other word,
            // the actual image of this shape is not exactly the same as this shape
            if (SpecialShapeHelper.IsSpecialShape(shape))
            {
                // Special shapes are drawn through a temporary substitute, which is disposed right
                // after drawing.
                using (IShape shapeDummy = SpecialShapeHelper.CreateDummyShape(shape))
                {
                    UtilShape.DrawShapeWithZoomFactor(g, (int)_margin.Left, (int)_margin.Top, width, height, shapeDummy, zoomFactor);
                }
            }
            else
            {
                UtilShape.DrawShapeWithZoomFactor(g, (int)_margin.Left, (int)_margin.Top, width, height, shape, zoomFactor);
            }
        }

        private void UCSingleShapeView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                if (this._shapeProvider == null)
                    return;

                IShape currentShape = _shapeProvider.CurrentShape;
                if (currentShape == null)
                    return;

                // Graphics quality is raised only for this drawing and restored on dispose, so
                // other painting on the same Graphics is unaffected.
                using (new AutoRestoreGraphics(g, GraphicsQuality.High))
                {
                    // The drawing area is the control size minus the margins. For example, a
                    // 194x215 control with 4-pixel margins gives 186x207. If the control is
                    // narrower than its margins, this goes to zero or below.
                    int width = (int)(this.Width - _margin.Left - _margin.Right);
                    int height = (int)(this.Height - _margin.Top - _margin.Bottom);

                    IShape shape = _shapeProvider.CurrentShape;
                    DrawShape(g, shape, width, height);

                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, not shown, because a dialog raised from inside Paint
                // would trigger further repaints.
                LogHelper.LogError(ex);
            }
        }

        private Bitmap GetIconForShape(IShape shape)
        {
            Bitmap bmp = null;

            if (this._iconProvider != null)
            {
                // with IconProvider, get icon from it, not from shape.Icon
                bmp = _iconProvider.GetIconForShape(shape);
            }

            return bmp;
        }

        private void DrawShape(Graphics g, IShape shape, int width, int height)
        {
            Bitmap bmp = null;
            if (shape != null)
            {
                float zoomFactor = 1.0f;
                // With AutoZoom off, the shape keeps a scale of 1 and may overflow or look small.
                if (this._autoZoom)
                {
                    zoomFactor = UtilShape.DetermineZoomFactorForShape(width, height, shape, 1.0f);
                }

                // Get Icon from IconProvider
                bmp = this.GetIconForShape(shape);

                // If icon exist, we paint icon, otherwise, paint shape
                if (bmp != null)
                {
                    // An icon is centred on the whole control, ignoring the margins and the zoom
                    // factor, which apply only when the shape itself is drawn.
                    UtilDrawing.DrawImageAtCenter(g, bmp, new Rectangle(0, 0, this.Width, this.Height));
                }
                else
                {
                    DrawShape(g, shape, width, height, zoomFactor);
                }
            }
        }
    }
}
