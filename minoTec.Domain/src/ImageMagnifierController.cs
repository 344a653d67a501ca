/*
 * Draws a round, zoomed view of the screen near the mouse cursor and keeps it on screen.
 * DrawContent gets the top-left corner from CalcDrawingPosition and builds an ellipse 2 pixels
 * inside the magnifier bounds. The UCImageMagnifier paints its zoomed pixels there, and a border
 * circle is drawn over the same ellipse. Both position methods read and update _magnifierPosition,
 * so when the stay option is on, where the magnifier goes depends on the previous call. The mouse
 * wheel changes the pixel zoom, which is stored both in the shared settings and in the control.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Utility;

using VW = minoTec.Interface;

namespace minoTec.Domain
{
  /// <summary>
  /// 图片放大更妙用的控制工具
  /// </summary>
  internal class ImageMagnifierController
  {
    /// <summary>
    /// The control that paints the zoomed pixels; this class pushes its size, pixel size and cursor
    /// position into it.
    /// </summary>
    private UCImageMagnifier _ucImageMagnifier;

    private Color _crMagnifierBorder;

    /// <summary>
    /// OnMouseWheel writes the new zoom size into this settings object as well as into the control.
    /// </summary>
    private VW.ScreenOperationSettings _screenOperationSettings;

    /// <summary>
    /// Get or set the border color.
    /// </summary>
    public Color BorderColor
    {
      get { return _crMagnifierBorder; }
      set { _crMagnifierBorder = value; }
    }

    public int BorderThickness
    {
      get { return _borderWidth; }
      set
      {
        _borderWidth = value;
        // Values below 1 are raised to 1, so 0 or -5 both give a 1-pixel border.
        if (_borderWidth < 1)
        {
          _borderWidth = 1;
        }
      }
    }

    public int MagnifierOffset
    {
      get { return _magnifierOffset; }
      set
      {
        _magnifierOffset = value;
        // This is the gap between the cursor and the near edge of the magnifier; zero and negative
        // values end up as 0.
        if (_magnifierOffset <= 0)
        {
          _magnifierOffset = 0;
        }
      }
    }

    public Size MagnifierSize
    {
      get
      {
        return _ucImageMagnifier.Size;
      }
      set
      {
        _ucImageMagnifier.Size = value;
        // The control recomputes its data for the new size; setting Size alone does not do this.
        _ucImageMagnifier.UpdateDataForCurrentSize();
      }
    }

    public bool MagnifierStayAfterSwitchPosition
    {
      get { return _magnifierStayAfterSwitchPosition; }
      set { _magnifierStayAfterSwitchPosition = value; }
    }

    /// <summary>
    /// The side of the cursor the magnifier was last placed on. It starts at Right, and both
    /// position calculations rewrite it.
    /// </summary>
    private ControlPanelPositionType _magnifierPosition = ControlPanelPositionType.Right;

    private bool _magnifierStayAfterSwitchPosition = true;

    private int _borderWidth = 3;

    private int _magnifierOffset = 40;

    public ImageMagnifierController(UCImageMagnifier magnifier, VW.ScreenOperationSettings screenOperationSettings,
      bool magnifierStayAfterSwitchPosition = true)
    {
      _ucImageMagnifier = magnifier;
      // The default size is 150x150; MagnifierSize can change it later.
      _ucImageMagnifier.Width = 150;
      _ucImageMagnifier.Height = 150;

      _ucImageMagnifier.PixelSize = screenOperationSettings.PixelZoomSize;

      _magnifierStayAfterSwitchPosition = magnifierStayAfterSwitchPosition;

      _crMagnifierBorder = Color.FromArgb(208, 208, 208);

      _screenOperationSettings = screenOperationSettings;
    }

    public void DrawContent(Graphics g, int screenWidth, int screenHeight,
      int xMouse, int yMouse)
    {
      Point ptDraw = CalcDrawingPosition(screenWidth, screenHeight, xMouse, yMouse);

      // The saved state is restored in finally, so the clip and quality settings made here do not
      // stay on the caller's Graphics.
      var state = g.Save();
      try
      {
        // The ellipse is inset 2 pixels on each side: a 150x150 magnifier at (100,50) gives the
        // rectangle (102,52,146,146).
        Rectangle rect = new Rectangle(ptDraw.X + 2, ptDraw.Y + 2,
          _ucImageMagnifier.Width - 4, _ucImageMagnifier.Height - 4);
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.AddEllipse(rect);
        // The content is painted while the clip setter holds the ellipse path; the border circle
        // is drawn after it is disposed, on the same rectangle.
        using (AutoClipRegionSetter autoClipRegionSetter = new AutoClipRegionSetter(g, path))
        {
          // The cursor position must be set before DrawOn so the control paints the area around
          // the current cursor.
          _ucImageMagnifier.SetCurrentCursorPosition(xMouse, yMouse);
          _ucImageMagnifier.DrawOn(g, ptDraw.X, ptDraw.Y);
        }

        UtilDrawing.SetHighQualityForGraphics(g);
        UtilDrawing.DrawCircle(g, _crMagnifierBorder, _borderWidth, rect);
      }
      finally
      {
        g.Restore(state);
      }
    }

    /// <summary>
    /// Keeps the magnifier on its current side until it would leave the screen, then flips it.
    /// Example with screenWidth 1920, offset 40, width 150, side Right and xMouse 1750:
    /// 1750+40+150=1940 &gt; 1920, so drawX=1560 and the side becomes Left. It then stays Left at
    /// xMouse 1000, because 1000-190=810 &gt;= 0.
    /// </summary>
    private Point CalcDrawingPositionWithStayOn(int screenWidth, int screenHeight, int xMouse, int yMouse)
    {
      int drawX;

      switch (_magnifierPosition)
      {
        case ControlPanelPositionType.Left:
          if ((xMouse - _magnifierOffset - _ucImageMagnifier.Width) >= 0)
          {
            drawX = xMouse - _magnifierOffset - _ucImageMagnifier.Width;
          }
          else
          {
            // There is no room on the left, so the magnifier moves to the right and that side is
            // recorded for the next call.
            drawX = xMouse + _magnifierOffset;
            _magnifierPosition = ControlPanelPositionType.Right;
          }
          break;
        default:
          if ((xMouse + _magnifierOffset + _ucImageMagnifier.Width) <= screenWidth)
          {
            drawX = xMouse + _magnifierOffset;
          }
          else
          {
            drawX = xMouse - _magnifierOffset - _ucImageMagnifier.Width;
            _magnifierPosition = ControlPanelPositionType.Left;
          }
          break;
      }

      // The magnifier is centred on the cursor and clamped vertically. With height 150 and yMouse
      // 30: 30-75=-45, which becomes 0. With screenHeight 1080 and yMouse 1060: 985+150 > 1080,
      // which gives 930.
      int drawY = yMouse - _ucImageMagnifier.Height / 2;
      if (drawY < 0)
      {
        drawY = 0;
      }
      else if ((drawY + _ucImageMagnifier.Height) > screenHeight)
      {
        drawY = screenHeight - _ucImageMagnifier.Height;
      }

      return new Point(drawX, drawY);
    }

    /// <summary>
    /// Always prefers the right side and uses the left only when the right does not fit; it records
    /// the side but never reads it.
    /// </summary>
    private Point CalcDrawingPositionWithoutStayOn(int screenWidth, int screenHeight, int xMouse, int yMouse)
    {
      int drawX;

      if ((xMouse + _magnifierOffset + _ucImageMagnifier.Width) <= screenWidth)
      {
        drawX = xMouse + _magnifierOffset;
        _magnifierPosition = ControlPanelPositionType.Right;
      }
      else
      {
        drawX = xMouse - _magnifierOffset - _ucImageMagnifier.Width;
        _magnifierPosition = ControlPanelPositionType.Left;
      }

      int drawY = yMouse - _ucImageMagnifier.Height / 2;
      if (drawY < 0)
      {
        drawY = 0;
      }
      else if ((drawY + _ucImageMagnifier.Height) > screenHeight)
      {
        drawY = screenHeight - _ucImageMagnifier.Height;
      }

      return new Point(drawX, drawY);
    }

    private Point CalcDrawingPosition(int screenWidth, int screenHeight, int xMouse, int yMouse)
    {
      Point position;
      if (_magnifierStayAfterSwitchPosition)
      {
        position = CalcDrawingPositionWithStayOn(screenWidth, screenHeight, xMouse, yMouse);
      }
      else
      {
        position = CalcDrawingPositionWithoutStayOn(screenWidth, screenHeight, xMouse, yMouse);
      }

      return position;
    }

    /// <summary>
    /// Increase or decrease the magnifier zoom.
    /// </summary>
    public virtual void OnMouseWheel(object sender, MouseEventArgs e)
    {
      // A wheel Delta of 0 or less shrinks the zoom by 2 and a positive Delta grows it by 2, so 8
      // becomes 6 or 10.
      int newSize = _screenOperationSettings.PixelZoomSize;

      // down to shrink; otherwise, up to enlarge
      newSize = (e.Delta <= 0) ? newSize - 2 : newSize + 2;

      _screenOperationSettings.PixelZoomSize = newSize;
      _ucImageMagnifier.PixelSize = newSize;
    }
  }
}
