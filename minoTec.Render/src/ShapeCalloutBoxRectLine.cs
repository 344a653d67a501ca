/*
 * Draws a rectangular callout box with a rounded outline whose pointer is a straight line from a
 * point on one box edge to a tip point. The box rectangle, the tip and the base point are held in
 * image coordinates. Every drawing path converts them to view coordinates through the image-space
 * converter, then draws the shadow, the glow and the content in that order. The base point is
 * stored as a side plus a fraction along that side and is turned into a physical point on demand.
 * A caller-supplied body drawer can replace the style-based fill; it is clipped to the box path.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
  /// <summary>
  /// 带地方形对话框
  /// </summary>
  public class ShapeCalloutBoxRectLine : ShapeCalloutBoxRect
  {
    #region Constructor

    /// <summary>
    /// Default constructor: the border is on and the base point starts from the default state of a
    /// new BoxBasePoint.
    /// </summary>
    public ShapeCalloutBoxRectLine()
    {
      _type = (int)ShapeType.CalloutBoxRectLine;
      _hasBorder = true;
      _basePoint = new BoxBasePoint();
    }

    /// <summary>
    /// Same as the default constructor, except that the caller chooses whether the box outline is
    /// stroked.
    /// </summary>
    public ShapeCalloutBoxRectLine(bool hasBorder)
    {
      _type = (int)ShapeType.CalloutBoxRectLine;
      _hasBorder = hasBorder;
      _basePoint = new BoxBasePoint();
    }

    #endregion

    #region Properities

    /// <summary>
    /// 对话框的当前的基点对象, 可读可写
    /// </summary>
    public BoxBasePoint BoxBasePoint { get { return _basePoint; } }

    /// <summary>
    /// Only controls stroking the box outline in both body paths; the base-to-tip line is drawn
    /// whether or not a border is set.
    /// </summary>
    public bool HasBorder
    {
      get
      {
        return _hasBorder;
      }
      set
      {
        _hasBorder = value;
      }
    }

    #endregion

    #region Override Methods

    protected override void DrawShape(Graphics g,
      IImageSpaceConverter imageSpaceConverter)
    {
      // A null body drawer makes the overload below draw the body from the shape's own style
      // settings.
      DrawShape(g, imageSpaceConverter, (IShapeBodyDrawer)null);
    }

    protected override void DrawShapeInTransformation(Graphics g,
      IImageSpaceConverter imageSpaceConverter)
    {
      DrawShapeWithTransformation(g, imageSpaceConverter, null);
    }

    /// <summary>
    /// The shadow is drawn first and the content last, so the box and line paint over their own
    /// shadow and glow.
    /// </summary>
    protected override void DrawShape(Graphics g,
      IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
    {
      if (null != g)
      {
        RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
        CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

        PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
        CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

        // The base point is derived from the rectangle in image coordinates, so it must be
        // converted the same way as the tip.
        PointF ptBase = GetBasePointPhysicalPosition();
        CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

        DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptBase);        
        DrawContentGlow(g, imageSpaceConverter);

        if (null == bodyDrawer)
        {
          DrawContent(g, imageSpaceConverter, r, ptTip, ptBase);
        }
        else
        {
          DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, bodyDrawer);
        }
      }
    }

    protected override void DrawShapeWithTransformation(Graphics g,
     IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
    {
      if (null != g)
      {
        //转成屏幕坐标, 在装入转换矩阵的情况下, 仍需要使用屏幕坐标进行后续的绘制
        RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
        CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

        PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
        CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

        PointF ptBase = GetBasePointPhysicalPosition();
        CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

        PointF ptCenter = Center;
        CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

        // The rectangle, tip and base are all related to the same converted center, so they keep
        // their positions relative to each other under the loaded transformation.
        UtilGraphic.RelateToPoint(ref r, ptCenter);
        UtilGraphic.RelateToPoint(ref ptTip, ptCenter);
        UtilGraphic.RelateToPoint(ref ptBase, ptCenter);        
        
        DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptBase);        
        DrawContentGlow(g, imageSpaceConverter);

        if (null == bodyDrawer)
        {
          DrawContent(g, imageSpaceConverter, r, ptTip, ptBase);
        }
        else
        {
          DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, bodyDrawer);
        }
      }
    }

    public override object Clone()
    {
      // The base point is copied into the clone's own BoxBasePoint with CopyFrom, so the clone and
      // the original never share that object.
      ShapeCalloutBoxRectLine s = new ShapeCalloutBoxRectLine();
      s.SetBox(_rect);
      s.SetTip(_ptTip);
      s.HasBorder = _hasBorder;
      s.BoxBasePoint.CopyFrom(_basePoint);
      s.CopyCommonDataFrom(this);
      return s;
    }

    /// <summary>
    /// Same copy sequence as Clone, but the common data is copied without effect resources.
    /// </summary>
    public override IShape CloneWithoutEffectResources()
    {
      ShapeCalloutBoxRectLine s = new ShapeCalloutBoxRectLine();
      s.SetBox(_rect);
      s.SetTip(_ptTip);
      s.HasBorder = _hasBorder;
      s.BoxBasePoint.CopyFrom(_basePoint);
      s.CopyCommonDataWithoutEffectFrom(this);
      return s;
    }

    /// <summary>
    /// Only the rectangle and tip move; the base point needs no change because it is stored
    /// relative to the rectangle as a side and fraction.
    /// </summary>
    public override void TranslateShape(float xDelta, float yDelta)
    {
      _rect.X += xDelta;
      _rect.Y += yDelta;

      UtilGraphic.TranslatePoint(ref _ptTip, xDelta, yDelta);
    }

    public override void DrawShapeMask(Graphics g,
      IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
    {
      //转成屏幕坐标
      RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
      CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

      PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
      CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

      PointF ptBase = GetBasePointPhysicalPosition();
      CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

      // A mask draws the box and line with a style derived for the mask type, and draws no shadow,
      // glow or custom body.
      StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

      DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, styleSettings);
    }

    /// <summary>
    /// The tip and a copy of the base point are flipped first, and the shape is updated only if at
    /// least one of them changed.
    /// </summary>
    public override void FlipShape(FlipResult flip)
    {
      PointF ptCenter = Center;

      PointF ptTip = _ptTip;
      bool ret = UtilFlip.FlipPoint(ptCenter, ref ptTip, flip);

      BoxBasePoint basePoint = new BoxBasePoint();
      basePoint.CopyFrom(_basePoint);

      // Flip is placed before the || so it always runs, even when the tip flip already returned
      // true.
      ret = BoxBasePoint.Flip(basePoint, flip) || ret;

      if (ret)
      {
        SetTip(ptTip);
        _basePoint.CopyFrom(basePoint);
        UpdateShapeEffectResource();
      }      
    }

    /// <summary>
    /// The pointer here is a line rather than a triangle, so the inherited triangle update is
    /// suppressed.
    /// </summary>
    protected override void UpdateTipTriangle()
    {
      //No Operation, Just Override
    }

    #endregion

    #region Methods

    /// <summary>
    /// Position is a fraction of the edge length. For example, with Side Top, Position 0.25 and a
    /// rectangle at (10, 20) sized 100 by 40, the result is (10 + 0.25 * 100, 20) = (35, 20). An
    /// unmatched side returns (0, 0).
    /// </summary>
    public virtual PointF GetBasePointPhysicalPosition()
    {
      double x = 0;
      double y = 0;
      
      switch (_basePoint.Side)
      {
        case BoxSide.Left:
          {
            x = _rect.X;
            y = _rect.Y + (_basePoint.Position * _rect.Height);
            break;
          }
        case BoxSide.Top:
          {
            x = _rect.X + (_basePoint.Position * _rect.Width);
            y = _rect.Y;
            break;
          }
        case BoxSide.Right:
          {
            x = _rect.Right;
            y = _rect.Y + (_basePoint.Position * _rect.Height);
            break;
          }
        case BoxSide.Bottom:
          {
            x = _rect.X + (_basePoint.Position * _rect.Width);
            y = _rect.Bottom;
            break;
          }          

        default:
          break;
      }

      return new PointF((float)x, (float)y);
    }

    /// <summary>
    /// The tip is set and the base point's values are copied rather than the object kept, then
    /// effect resources are rebuilt. The null check is an assertion only in debug builds.
    /// </summary>
    public void SetCalloutBoxRectLineData(PointF ptTip, BoxBasePoint basePoint)
    {
      System.Diagnostics.Debug.Assert(null != basePoint);

      SetTip(ptTip);
      _basePoint.CopyFrom(basePoint);
      UpdateShapeEffectResource();
    }

    protected virtual void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
    {
      DrawBody(g, imageSpaceConverter, r, _styleSettings);
    }

    /// <summary>
    /// The corner radius is converted to view units before the path is built. The fill comes first,
    /// then the text block over it, then the border. With FillType.None the text and border are
    /// still drawn.
    /// </summary>
    protected virtual void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
    {
      float viewRadius = CalculateActualCornerRadius(imageSpaceConverter);

      using (GraphicsPath path = ConstructGraphicsPath(r, viewRadius))
      {
        switch (styleSettings.FillSettings.FillType)
        {
          case FillType.None:
            {
              break;
            }
          case FillType.Color:
          case FillType.Gradient:
            {
              // If CreateBrush returns null, the fill is skipped and nothing else changes.
              using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                if (null != brush)
                  g.FillPath(brush, path);
            }
            break;
          case FillType.Image:
            {
              FillImageContent(g, imageSpaceConverter, r, path);
            }
            break;
          case FillType.CurrentImage:
            {
              FillCurrentImageContent(g, imageSpaceConverter, path, r);
            }
            break;
          default:
            break;
        }

        //绘制文本块
        DrawTextBlock(g, imageSpaceConverter, r, path);
  
        //绘制边框
        if (_hasBorder)
        {
          ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter,
            styleSettings.LineSettings, path, null, true);
        }
      }

    }

    /// <summary>
    /// Returns a new path that the caller owns; each caller here disposes it with a using block.
    /// </summary>
    protected GraphicsPath ConstructGraphicsPath(RectangleF rBox, float cornerRadius)
    {
      GraphicsPath path = new GraphicsPath();

      DrawHelper.DrawRoundRectOnPath(path, rBox, cornerRadius);

      return path;
    }

    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
      RectangleF r, PointF ptTip, PointF ptBase)
    {
      DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, _styleSettings);
    }

    /// <summary>
    /// The body is drawn before the line, so the line paints over the box edge where it starts.
    /// </summary>
    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
      RectangleF r, PointF ptTip, PointF ptBase, StyleSettings styleSettings)
    {
      DrawBody(g, imageSpaceConverter, r, styleSettings);

      DrawLine(g, imageSpaceConverter, ptBase, ptTip, styleSettings.LineSettings);
    }

    /// <summary>
    /// Only the body drawer runs inside the clip region. The border and the line are drawn after
    /// the clip setter is disposed, so the line can reach a tip outside the box.
    /// </summary>
    private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
     RectangleF r, PointF ptTip, PointF ptBase, IShapeBodyDrawer bodyDrawer)
    {
      float viewRadius = CalculateActualCornerRadius(imageSpaceConverter);

      using (GraphicsPath path = ConstructGraphicsPath(r, viewRadius))
      {
        //在一个裁剪路径下调用bodyDrawer，以免绘制超出框架
        using (AutoClipRegionSetter acrx = new AutoClipRegionSetter(g, path, false))
          bodyDrawer.DrawBody(g, imageSpaceConverter);

        //绘制边框
        if (_hasBorder)
        {
          ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter,
            bodyDrawer.LineSettings, path, null, true);
        }

        // The line is drawn after the border with the body drawer's line settings, as the
        // border is.
        DrawLine(g, imageSpaceConverter, ptBase, ptTip, bodyDrawer.LineSettings);
      }
    }

    private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptTip)
    {
      DrawLine(g, imageSpaceConverter, ptBase, ptTip, _styleSettings.LineSettings);
    }

    /// <summary>
    /// The line is a two-point polyline from base to tip, styled like the box outline.
    /// </summary>
    private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptTip, OutlineSettings lineSettings)
    {
      ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, new PointF[] { ptBase, ptTip }, lineSettings);
    }

    /// <summary>
    /// Blur shadows are drawn without the local geometry. Solid shadows redraw the box and line at
    /// an offset.
    /// </summary>
    private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
      RectangleF r, PointF ptTip, PointF ptBase)
    {
      if (IsNecessaryToDrawShadow())
      {
        if (IsBlurShadow)
          DrawBlurContentShadow(g, imageSpaceConverter);
        else
          DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip, ptBase);
      }
    }

    private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
      RectangleF r, PointF ptTip, PointF ptBase)
    {      
      double xOffset, yOffset;

      // The rectangle and points are struct copies, so offsetting them here leaves the caller's
      // values unchanged.
      CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);

      r.Offset((float)xOffset, (float)yOffset);
      UtilGraphic.TranslatePoint(ref ptTip, (float)xOffset, (float)yOffset);
      UtilGraphic.TranslatePoint(ref ptBase, (float)xOffset, (float)yOffset);

      // The shadow reuses the normal content drawing with a shadow style, so it includes both the
      // box and the line.
      StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

      DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, styleSettings);
    }

    #endregion

    #region Fields

    /// <summary>
    /// Side and fractional position of the line's start on the box. It is read by
    /// GetBasePointPhysicalPosition and changed only through CopyFrom.
    /// </summary>
    protected BoxBasePoint _basePoint;
    protected bool _hasBorder;

    #endregion    
  }
}
