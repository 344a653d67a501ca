/*
 * Produces the editing object that matches a shape's type, through one shared factory instance.
 * GetInstance creates that instance lazily under a lock, and Init stores the picture-box interface
 * and settings that later creations read. CreateShapeEditor for a single shape switches on its
 * integer Type to pick an editor class. It then hands that editor the picture box's image-space
 * converter, the notifier, the shape and the picture box itself. The collection overload returns
 * null for no shapes, reuses the single-shape path for one, and wraps two or more in a
 * MultiShapesEditor set up the same way.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 工厂类
    /// </summary>
    internal class ShapeEditorFactory
    {
        /// <summary>
        /// 实例
        /// </summary>
        private static ShapeEditorFactory _instance = null;

        /// <summary>
        /// 控件接口
        /// </summary>
        private IPicBox _picBox;

        /// <summary>
        /// 设置
        /// </summary>
        private EditorFacadeSettings _settings;

        /// <summary>
        /// 构造函数
        /// </summary>
        private ShapeEditorFactory()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="picBox">控件接口</param>
        /// <param name="settings">设置</param>
        public void Init(IPicBox picBox, EditorFacadeSettings settings)
        {
            // Init must run before any creation that yields an editor: both creation methods read
            // _picBox without a null check, and the angular dimension case reads _settings. A
            // second call replaces both values for every later editor, since the factory instance
            // is shared.
            _picBox = picBox;
            _settings = settings;
        }

        /// <summary>
        /// 得到实例
        /// </summary>
        /// <returns></returns>
        public static ShapeEditorFactory GetInstance()
        {
            // The lock keeps two threads from each seeing null and building separate instances. It
            // is taken on every call, even after the instance exists. s_syncObject is a static
            // field initialised with the type, so it is ready before this method first runs.
            lock (s_syncObject)
            {
                // Checked inside the lock, so a thread that waited sees the instance the first
                // thread stored.
                if (_instance == null)
                {
                    _instance = new ShapeEditorFactory();
                }//end if
            }//end lock

            // Returns the same object on every call; it has no picture box or settings until Init
            // is called.
            return _instance;
        }

        /// <summary>
        /// 创建路径编辑器相应对象
        /// </summary>
        /// <param name="shape">路径接口</param>
        /// <param name="notifier">编辑状态</param>
        /// <returns>路径编辑器</returns>
        public ShapeEditor CreateShapeEditor(IShape shape, IShapeEditNotifier notifier)
        {
            // editor stays null for a null shape or for a type the switch does not list, and the
            // caller gets null back in both cases.
            ShapeEditor editor = null;
            if (shape == null)
            {
                return editor;
            }

            // Type is an integer, so each case casts its ShapeType member to int. Several types
            // share one editor class, and the regular polygon and star editors receive the value
            // cast back to ShapeType, so one class serves a whole family.
            switch (shape.Type)
            {
                case (int)ShapeType.Line:
                    editor = new PolylineEditor();
                    break;

                case (int)ShapeType.ElbowLine:
                    editor = new ElbowLineEditor();
                    break;

                case (int)ShapeType.Polygon:
                    editor = new PolygonEditor();
                    break;

                case (int)ShapeType.SmoothPolygon:
                    editor = new SmoothPolygonEditor();
                    break;

                case (int)ShapeType.Cloud:
                    editor = new CloudEditor();
                    break;

                case (int)ShapeType.Cross:
                    editor = new CrossEditor();
                    break;

                case (int)ShapeType.DiagonalStripe:
                    editor = new DiagonalStripeEditor();
                    break;

                case (int)ShapeType.Trapezoid:
                    editor = new TrapezoidEditor();
                    break;

                case (int)ShapeType.Parallelogram:
                    editor = new ParallelogramEditor();
                    break;

                case (int)ShapeType.L:
                    editor = new LShapeEditor();
                    break;

                case (int)ShapeType.T:
                    editor = new TShapeEditor();
                    break;

                case (int)ShapeType.Ribbon:
                    editor = new RibbonEditor();
                    break;

                case (int)ShapeType.SemiRibbon:
                    editor = new SemiRibbonEditor();
                    break;

                case (int)ShapeType.CardinalSpline:
                    editor = new CardinalSplineEditor();
                    break;

                case (int)ShapeType.BezierCurve:
                    editor = new BezierCurveEditor();
                    break;

                case (int)ShapeType.CubicBezierCurve:
                    editor = new CubicBezierCurveEditor();
                    break;

                case (int)ShapeType.Rectangle:
                    // A rectangle gets the rounded-corner editor only when the shape is a
                    // ShapeRectangle whose IsRounded is true. Any other rectangle, including one
                    // whose object is not a ShapeRectangle, gets the plain editor.
                    editor = (IsRoundRectangle(shape) ? new RoundRectangleEditor() : new RectangleEditor());
                    break;

                case (int)ShapeType.DiagonalRoundRectangle:
                    editor = new DiagonalRoundRectangleEditor();
                    break;

                case (int)ShapeType.SameSideRoundRectangle:
                    editor = new SameSideRoundRectangleEditor();
                    break;

                case (int)ShapeType.DiagonalSnipRectangle:
                    editor = new DiagonalSnipRectangleEditor();
                    break;

                case (int)ShapeType.SameSideSnipRectangle:
                    editor = new SameSideSnipRectangleEditor();
                    break;

                case (int)ShapeType.Plaque:
                    editor = new PlaqueEditor();
                    break;

                case (int)ShapeType.JaggedRectangle:
                    editor = new JaggedRectEditor();
                    break;

                case (int)ShapeType.Image:
                    // Images are edited with the same plain rectangle editor as unrounded
                    // rectangles.
                    editor = new RectangleEditor();
                    break;

                case (int)ShapeType.Oval:
                    editor = new OvalEditor();
                    break;

                case (int)ShapeType.Pie:
                    editor = new PieEditor();
                    break;

                case (int)ShapeType.Arc:
                    editor = new ArcEditor();
                    break;

                case (int)ShapeType.Arc2:
                    editor = new Arc2Editor();
                    break;

                case (int)ShapeType.BlockArc:
                    editor = new BlockArcEditor();
                    break;

                case (int)ShapeType.Chord:
                    editor = new ChordEditor();
                    break;

                case (int)ShapeType.Stadium:
                    editor = new StadiumEditor();
                    break;

                case (int)ShapeType.SemiStadium:
                    editor = new SemiStadiumEditor();
                    break;

                case (int)ShapeType.CalloutBoxRect:
                    editor = new CalloutBoxRectEditor();
                    break;

                case (int)ShapeType.CalloutBoxRoundRect:
                    editor = new CalloutBoxRoundRectEditor();
                    break;

                case (int)ShapeType.CalloutBoxOval:
                    editor = new CalloutBoxOvalEditor();
                    break;

                case (int)ShapeType.CalloutBoxRectLine:
                    editor = new CalloutBoxLineEditor();
                    break;

                case (int)ShapeType.CalloutBoxRectLine2:
                    editor = new CalloutBoxLine2Editor();
                    break;

                case (int)ShapeType.CalloutBoxRectLine1Bar:
                    editor = new CalloutBoxLine1BarEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalCurve:
                    editor = new CalloutBoxOvalCurveEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalLine:
                    editor = new CalloutBoxOvalLineEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalLine2:
                    editor = new CalloutBoxOvalLine2Editor();
                    break;

                case (int)ShapeType.CalloutCloud:
                    editor = new CalloutCloudEditor();
                    break;

                case (int)ShapeType.BlockArrow:
                // BlockArrow and BlockArrowL fall through to one case and share BlockArrowEditor.
                case (int)ShapeType.BlockArrowL:
                    editor = new BlockArrowEditor();
                    break;

                case (int)ShapeType.BlockArrowDouble:
                    editor = new BlockArrowDoubleEditor();
                    break;

                case (int)ShapeType.FlatArrow:
                    editor = new FlatArrowEditor();
                    break;

                case (int)ShapeType.FlatArrow2:
                    editor = new FlatArrow2Editor();
                    break;

                case (int)ShapeType.PentagonArrow:
                    editor = new PentagonArrowEditor();
                    break;

                case (int)ShapeType.ChevronArrow:
                    editor = new ChevronEditor();
                    break;

                case (int)ShapeType.ArrowHead:
                    editor = new ArrowHeadEditor();
                    break;

                case (int)ShapeType.ArrowHead2:
                    editor = new ArrowHead2Editor();
                    break;

                case (int)ShapeType.ArrowCallout:
                    editor = new ArrowCalloutEditor();
                    break;

                case (int)ShapeType.NotchedArrow:
                    editor = new NotchedArrowEditor();
                    break;

                case (int)ShapeType.LinearDimension:
                    editor = new LinearDimensionEditor();
                    break;

                case (int)ShapeType.LeaderLine:
                    editor = new LeaderLineEditor();
                    break;

                case (int)ShapeType.AngularDimension:
                    // This is the only editor built with a constructor argument from the stored
                    // settings. It takes EditSettings, so this case needs Init to have supplied a
                    // settings object.
                    editor = new AngularDimensionEditor(_settings.EditSettings);
                    break;

                case (int)ShapeType.Text:
                    editor = new TextEditor();
                    break;

                //正多边形
                case (int)ShapeType.Triangle:
                case (int)ShapeType.Diamond:
                case (int)ShapeType.Pentagon:
                case (int)ShapeType.Hexagon:
                case (int)ShapeType.Octagon:
                    // One RegularPolygonEditor covers triangle, diamond, pentagon, hexagon and
                    // octagon, told apart by the type passed in.
                    editor = new RegularPolygonEditor((ShapeType)shape.Type);
                    break;

                //星形
                case (int)ShapeType.Star24:
                case (int)ShapeType.Star32:
                case (int)ShapeType.Star48:
                case (int)ShapeType.Star64:
                case (int)ShapeType.Star8:
                case (int)ShapeType.Star10:
                case (int)ShapeType.Star12:
                    // Likewise, StarPolygonEditor covers the seven star types from Star8 to
                    // Star64, each told apart by the passed type.
                    editor = new StarPolygonEditor((ShapeType)shape.Type);
                    break;

                //地图比例尺
                case (int)ShapeType.ScaleBar:
                    editor = new ScaleBarEditor();
                    break;

                //马赛克
                case (int)ShapeType.RectangularPixelation:
                    // Pixelation, blur and highlighter regions each map to an editor by outline.
                    // Pixelation and blur have rectangular, oval and polygon forms, and
                    // highlighter has rectangular and polygon.
                    editor = new RectangularPixelationEditor();
                    break;

                case (int)ShapeType.OvalPixelation:
                    editor = new OvalPixelationEditor();
                    break;

                case (int)ShapeType.PolygonPixelation:
                    editor = new PolygonPixelationEditor();
                    break;

                //模糊
                case (int)ShapeType.RectangularBlur:
                    editor = new RectangularBlurEditor();
                    break;

                case (int)ShapeType.OvalBlur:
                    editor = new OvalBlurEditor();
                    break;

                case (int)ShapeType.PolygonBlur:
                    editor = new PolygonBlurEditor();
                    break;

                //高亮
                case (int)ShapeType.RectangularHighlighter:
                    editor = new RectangularHighlighterEditor();
                    break;

                case (int)ShapeType.PolygonHighlighter:
                    editor = new PolygonHighlighterEditor();
                    break;

                //图元组
                case (int)ShapeType.Group:
                    // A Group shape gets a single GroupShapeEditor. This differs from a collection
                    // of separate shapes, which the other overload wraps in MultiShapesEditor.
                    editor = new GroupShapeEditor();
                    break;

                // Unlisted types leave editor null, which skips the setup below.
                default:
                    break;
            }//end switch

            //初始化编辑对象
            if (editor != null)
            {
                // Setup runs only for an editor that was created. The image-space converter comes
                // from the picture box, and the converter and notifier are set before SetShape
                // attaches the shape; the collection overload keeps the same order.
                editor.SetSpaceConverter(_picBox.ImageSpaceConverter);
                editor.SetEditNotifier(notifier);
                editor.SetShape(shape);
                editor.PicBox = _picBox;
            }//end if

            return editor;
        }

        /// <summary>
        /// 创建路径编辑器相应对象
        /// </summary>
        /// <param name="shapes">图形集合</param>
        /// <param name="notifier">编辑状态</param>
        /// <returns>路径编辑器</returns>
        public ShapeEditor CreateShapeEditor(ShapesCollection shapes, IShapeEditNotifier notifier)
        {
            ShapeEditor editor = null;
            // A null collection counts as zero shapes, so null and empty both return null without
            // touching _picBox.
            int count = (shapes != null ? shapes.Count : 0);
            if (count <= 0)
            {
                return editor;
            }
            //单个元素
            else if (count == 1)
            {
                // With exactly one shape, the result is the same type-specific editor the
                // single-shape overload builds, so it is null if that type is not handled.
                return CreateShapeEditor(shapes[0], notifier);
            }

            // Two or more shapes are edited together by one MultiShapesEditor whatever their
            // types. It receives the whole collection through SetShapes rather than being set up
            // per shape.
            MultiShapesEditor multiEditor = new MultiShapesEditor();
            multiEditor.SetSpaceConverter(_picBox.ImageSpaceConverter);
            multiEditor.SetEditNotifier(notifier);
            multiEditor.SetShapes(shapes);
            multiEditor.PicBox = _picBox;

            return multiEditor;
        }

        /// <summary>
        /// 是否是圆角矩形
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        private bool IsRoundRectangle(IShape shape)
        {
            // The as cast yields null for shapes of other classes, which then count as not
            // rounded.
            ShapeRectangle rectShape = shape as ShapeRectangle;
            if (rectShape != null)
            {
                return rectShape.IsRounded;
            }
            return false;
        }

        /// <summary>
        /// 静态同步对象
        /// </summary>
        private static object s_syncObject = new object();
    }
}
