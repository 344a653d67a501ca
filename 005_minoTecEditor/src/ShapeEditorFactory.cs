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
            // Only the references are stored. Init must run before any CreateShapeEditor call,
            // because both overloads dereference _picBox and the AngularDimension case
            // dereferences _settings.
            _picBox = picBox;
            _settings = settings;
        }

        /// <summary>
        /// 得到实例
        /// </summary>
        /// <returns></returns>
        public static ShapeEditorFactory GetInstance()
        {
            // The instance is created inside the lock, so concurrent first calls get one shared
            // factory. The lock is taken on every call, including after creation.
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new ShapeEditorFactory();
                }//end if
            }//end lock

            // The returned factory is not ready for use until Init has supplied the picture box
            // and settings.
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
            // Stays null for a null shape and for any type with no case below, so callers must
            // handle a null editor.
            ShapeEditor editor = null;
            if (shape == null)
            {
                return editor;
            }

            // Type is an int, so each case casts a ShapeType member. A type with no case falls to
            // default and gets no editor.
            switch (shape.Type)
            {
                case (int)ShapeType.PolylineType:
                    editor = new PolylineEditor();
                    break;

                case (int)ShapeType.ElbowLineType:
                    editor = new ElbowLineEditor();
                    break;

                case (int)ShapeType.PolygonType:
                    editor = new PolygonEditor();
                    break;

                case (int)ShapeType.SmoothPolygonType:
                    editor = new SmoothPolygonEditor();
                    break;

                case (int)ShapeType.CloudType:
                    editor = new CloudEditor();
                    break;

                case (int)ShapeType.CrossType:
                    editor = new CrossEditor();
                    break;

                case (int)ShapeType.DiagonalStripeType:
                    editor = new DiagonalStripeEditor();
                    break;

                case (int)ShapeType.TrapezoidType:
                    editor = new TrapezoidEditor();
                    break;

                case (int)ShapeType.ParallelogramType:
                    editor = new ParallelogramEditor();
                    break;

                case (int)ShapeType.LShapeType:
                    editor = new LShapeEditor();
                    break;

                case (int)ShapeType.TShapeType:
                    editor = new TShapeEditor();
                    break;

                case (int)ShapeType.RibbonType:
                    editor = new RibbonEditor();
                    break;

                case (int)ShapeType.SemiRibbonType:
                    editor = new SemiRibbonEditor();
                    break;

                case (int)ShapeType.CardinalSplineType:
                    editor = new CardinalSplineEditor();
                    break;

                case (int)ShapeType.BezierCurveType:
                    editor = new BezierCurveEditor();
                    break;

                case (int)ShapeType.CubicBezierCurveType:
                    editor = new CubicBezierCurveEditor();
                    break;

                case (int)ShapeType.RectangleType:
                    // A plain rectangle is split by its IsRounded flag, so one ShapeType value can
                    // map to two editor classes.
                    editor = (IsRoundRectangle(shape) ? new RoundRectangleEditor() : new RectangleEditor());
                    break;

                case (int)ShapeType.RoundRectangleType:
                    // RoundRectangleType gets the diagonal round-rectangle editor. The plain
                    // rounded rectangle is handled through RectangleType above.
                    editor = new DiagonalRoundRectangleEditor();
                    break;

                case (int)ShapeType.SameSideRoundRectangleType:
                    editor = new SameSideRoundRectangleEditor();
                    break;

                case (int)ShapeType.DiagonalSnipRectangleType:
                    editor = new DiagonalSnipRectangleEditor();
                    break;

                case (int)ShapeType.SameSideSnipRectangleType:
                    editor = new SameSideSnipRectangleEditor();
                    break;

                case (int)ShapeType.PlaqueType:
                    editor = new PlaqueEditor();
                    break;

                case (int)ShapeType.JaggedRoundRectangleType:
                    editor = new JaggedRectEditor();
                    break;

                case (int)ShapeType.SignShapeType:
                    // Sign shapes reuse the plain rectangle editor rather than a dedicated one.
                    editor = new RectangleEditor();
                    break;

                case (int)ShapeType.OvalType:
                    editor = new OvalEditor();
                    break;

                case (int)ShapeType.PieType:
                    editor = new PieEditor();
                    break;

                case (int)ShapeType.ArcType:
                    editor = new ArcEditor();
                    break;

                case (int)ShapeType.Arc2Type:
                    editor = new Arc2Editor();
                    break;

                case (int)ShapeType.BlockArcType:
                    editor = new BlockArcEditor();
                    break;

                case (int)ShapeType.ChordType:
                    editor = new ChordEditor();
                    break;

                case (int)ShapeType.StadiumType:
                    editor = new StadiumEditor();
                    break;

                case (int)ShapeType.SemiStadiumType:
                    editor = new SemiStadiumEditor();
                    break;

                case (int)ShapeType.CalloutBoxRectType:
                    editor = new CalloutBoxRectEditor();
                    break;

                case (int)ShapeType.CalloutBoxRoundRectType:
                    editor = new CalloutBoxRoundRectEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalType:
                    editor = new CalloutBoxOvalEditor();
                    break;

                case (int)ShapeType.CalloutBoxLineType:
                    editor = new CalloutBoxLineEditor();
                    break;

                case (int)ShapeType.CalloutBoxLine2Type:
                    editor = new CalloutBoxLine2Editor();
                    break;

                case (int)ShapeType.CalloutBoxLine1BarType:
                    editor = new CalloutBoxLine1BarEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalCurveType:
                    editor = new CalloutBoxOvalCurveEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalLineType:
                    editor = new CalloutBoxOvalLineEditor();
                    break;

                case (int)ShapeType.CalloutBoxOvalLine2Type:
                    editor = new CalloutBoxOvalLine2Editor();
                    break;

                case (int)ShapeType.CalloutShapeType:
                    editor = new CalloutCloudEditor();
                    break;

                case (int)ShapeType.ArrowShapeType:
                // Shapes of both the arrow-shape type and the arrow-head type are edited by the
                // same block-arrow editor.
                case (int)ShapeType.ArrowHeadType:
                    editor = new BlockArrowEditor();
                    break;

                case (int)ShapeType.ArrowDoubleType:
                    editor = new BlockArrowDoubleEditor();
                    break;

                case (int)ShapeType.FlatArrowType:
                    editor = new FlatArrowEditor();
                    break;

                case (int)ShapeType.FlatArrow2Type:
                    editor = new FlatArrow2Editor();
                    break;

                case (int)ShapeType.PentagonArrowType:
                    editor = new PentagonArrowEditor();
                    break;

                case (int)ShapeType.ChevronArrowType:
                    editor = new ChevronEditor();
                    break;

                case (int)ShapeType.ArrowHeadCurveType:
                    editor = new ArrowHeadEditor();
                    break;

                case (int)ShapeType.ArrowHeadLineType:
                    editor = new ArrowHead2Editor();
                    break;

                case (int)ShapeType.ArrowCalloutType:
                    editor = new ArrowCalloutEditor();
                    break;

                case (int)ShapeType.NotchedArrowType:
                    editor = new NotchedArrowEditor();
                    break;

                case (int)ShapeType.LinearDimensionType:
                    editor = new LinearDimensionEditor();
                    break;

                case (int)ShapeType.LeaderLineType:
                    editor = new LeaderLineEditor();
                    break;

                case (int)ShapeType.AngularDimensionType:
                    // This is the only editor that takes settings at construction. It throws if
                    // Init was not called with settings.
                    editor = new AngularDimensionEditor(_settings.EditSettings);
                    break;

                case (int)ShapeType.TextType:
                    editor = new TextEditor();
                    break;

                //正多边形
                case (int)ShapeType.Polygon3Type:
                case (int)ShapeType.Polygon4Type:
                case (int)ShapeType.Polygon5Type:
                case (int)ShapeType.Polygon6Type:
                case (int)ShapeType.Polygon8Type:
                    // One editor class serves all regular polygons. It receives the concrete type
                    // so it can tell the side count apart.
                    editor = new RegularPolygonEditor((ShapeType)shape.Type);
                    break;

                //星形
                case (int)ShapeType.Star4Type:
                case (int)ShapeType.Star5Type:
                case (int)ShapeType.Star6Type:
                case (int)ShapeType.Star7Type:
                case (int)ShapeType.Star8Type:
                case (int)ShapeType.Star10Type:
                case (int)ShapeType.Star12Type:
                    // The star type is passed through so one editor class can serve every point
                    // count listed.
                    editor = new StarPolygonEditor((ShapeType)shape.Type);
                    break;

                //地图比例尺
                case (int)ShapeType.ScaleBarType:
                    editor = new ScaleBarEditor();
                    break;

                //马赛克
                case (int)ShapeType.RectPixelsType:
                    editor = new RectangularPixelationEditor();
                    break;

                case (int)ShapeType.OvalPixelsType:
                    editor = new OvalPixelationEditor();
                    break;

                case (int)ShapeType.PolygonPixelsType:
                    editor = new PolygonPixelationEditor();
                    break;

                //模糊
                case (int)ShapeType.RectBluringType:
                    editor = new RectangularBlurEditor();
                    break;

                case (int)ShapeType.OvalBluringType:
                    editor = new OvalBlurEditor();
                    break;

                case (int)ShapeType.PolygonBluringType:
                    editor = new PolygonBlurEditor();
                    break;

                //高亮
                case (int)ShapeType.RectHighlighterType:
                    editor = new RectangularHighlighterEditor();
                    break;

                case (int)ShapeType.PolygonHighlighterType:
                    editor = new PolygonHighlighterEditor();
                    break;

                //图元组
                case (int)ShapeType.GroupShapeType:
                    editor = new GroupShapeEditor();
                    break;

                default:
                    break;
            }//end switch

            //初始化编辑对象
            if (editor != null)
            {
                // The converter, notifier and shape are set before PicBox is assigned. The
                // multi-shape path below uses the same order, so changes should be kept in step.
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
            // A null collection is treated like an empty one, so both return null.
            int count = (shapes != null ? shapes.Count : 0);
            if (count <= 0)
            {
                return editor;
            }
            //单个元素
            else if (count == 1)
            {
                // A single shape goes through the type-specific editor, which may also return null
                // for an unhandled type.
                return CreateShapeEditor(shapes[0], notifier);
            }

            // Two or more shapes always get a combined editor, whatever their individual types,
            // and never null.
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
            // Only ShapeRectangle instances can report rounding. Any other shape carrying the
            // rectangle type is treated as square-cornered.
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
