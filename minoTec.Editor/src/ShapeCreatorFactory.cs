/*
 * Builds the interactive shape creator for the editor's current drawing action, from one shared
 * factory instance. Callers first supply the shared context through Init and the property setters:
 * picture box, document, settings, event broker, file service, dialog factory, default drawing
 * settings and grid/guide controller. CreateShapeCreator and CreateScaleBarCreator then pass
 * pieces of that context into each new creator. CreateShapeCreator maps an ImageActionType to a
 * concrete creator, routes Select actions through CreateCreatorForSubType for the measurement and
 * scale tools, and initializes whatever it built. Replacing a context value later only changes
 * what creators built after that receive.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Keeps no per-creator state, and every case below constructs a new object, so two calls with
    /// the same action give two independent creators.
    /// </summary>
    internal class ShapeCreatorFactory
    {
        /// <summary>
        /// With no access modifier this constructor is private, so GetInstance is the only way to
        /// get the factory.
        /// </summary>
        ShapeCreatorFactory()
        { }

        /// <summary>
        /// Returns the process-wide factory and creates it on the first call. The lock around the
        /// null check stops two threads calling at the same time from each constructing an
        /// instance. Later calls just return the stored one. A new instance has every context field
        /// unset, so Init must run before creators are requested.
        /// </summary>
        public static ShapeCreatorFactory GetInstance()
        {
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new ShapeCreatorFactory();
                }
            }
            return _instance;
        }

        /// <summary>
        /// Returns a new creator for actionInfo, or null when the action type has no case below, or
        /// when the sub-action of a Select has none. A non-null creator is initialized and given
        /// the current picture box before it is returned. That step reads _settings, so Init must
        /// have been called first. Several cases also read _settings, _picDoc or
        /// _configShapeProperties while constructing.
        /// </summary>
        public ShapeCreator CreateShapeCreator(ImageActionInfo actionInfo)
        {
            ShapeCreator shapeCreator = null;
            // Action types without a case here leave shapeCreator null, skip initialization and
            // make the method return null.
            switch (actionInfo.ActionType)
            {
                // Select is resolved through its sub-action. The tool found there gets the same
                // Init and PicBox treatment as a drawing creator.
                case ImageActionType.Select:
                    shapeCreator = CreateCreatorForSubType(actionInfo.SubActionType);
                    break;
                case ImageActionType.Line:
                    shapeCreator = new LineCreator();
                    break;
                case ImageActionType.LineWithArrow:
                    shapeCreator = new ArrowLineCreator();
                    break;
                case ImageActionType.Polyline:
                    shapeCreator = new PolylineCreator();
                    break;
                // Both elbow-line actions share one creator class, and the ElbowLineType argument
                // picks the Horizontal or Vertical variant.
                case ImageActionType.HorizontalElbowLine:
                    shapeCreator = new ElbowLineCreator(ElbowLineType.Horizontal);
                    break;
                case ImageActionType.VerticalElbowLine:
                    shapeCreator = new ElbowLineCreator(ElbowLineType.Vertical);
                    break;
                case ImageActionType.Freehand:
                    shapeCreator = new FreehandCreator();
                    break;
                case ImageActionType.Polygon:
                    shapeCreator = new PolygonCreator();
                    break;
                case ImageActionType.SmoothPolygon:
                    shapeCreator = new SmoothPolygonCreator();
                    break;
                case ImageActionType.Cloud:
                    shapeCreator = new CloudCreator();
                    break;
                case ImageActionType.Cross:
                    shapeCreator = new CrossCreator();
                    break;
                case ImageActionType.DiagonalStripe:
                    shapeCreator = new DiagonalStripeCreator();
                    break;
                case ImageActionType.Trapezoid:
                    shapeCreator = new TrapezoidCreator();
                    break;
                case ImageActionType.Parallelogram:
                    shapeCreator = new ParallelogramCreator();
                    break;
                case ImageActionType.LShape:
                    shapeCreator = new LShapeCreator();
                    break;
                case ImageActionType.TShape:
                    shapeCreator = new TShapeCreator();
                    break;
                case ImageActionType.Ribbon:
                    shapeCreator = new RibbonCreator();
                    break;
                case ImageActionType.SemiRibbon:
                    shapeCreator = new SemiRibbonCreator();
                    break;
                case ImageActionType.Rectangle:
                    shapeCreator = new RectangleCreator();
                    break;
                case ImageActionType.RoundRectangle:
                    shapeCreator = new RoundRectangleCreator();
                    break;
                case ImageActionType.DiagonalRoundRectangle:
                    shapeCreator = new DiagonalRoundRectangleCreator();
                    break;
                case ImageActionType.SameSideRoundRectangle:
                    shapeCreator = new SameSideRoundRectangleCreator();
                    break;
                case ImageActionType.DiagonalSnipRectangle:
                    shapeCreator = new DiagonalSnipRectangleCreator();
                    break;
                case ImageActionType.SameSideSnipRectangle:
                    shapeCreator = new SameSideSnipRectangleCreator();
                    break;
                case ImageActionType.Plaque:
                    shapeCreator = new PlaqueCreator();
                    break;
                case ImageActionType.JaggedRectangle:
                    shapeCreator = new JaggedRectCreator();
                    break;
                case ImageActionType.Oval:
                    shapeCreator = new OvalCreator();
                    break;
                case ImageActionType.Pie:
                    shapeCreator = new PieCreator();
                    break;
                case ImageActionType.Arc:
                    shapeCreator = new ArcCreator();
                    break;
                case ImageActionType.Arc2:
                    shapeCreator = new Arc2Creator();
                    break;
                case ImageActionType.BlockArc:
                    shapeCreator = new BlockArcCreator();
                    break;
                case ImageActionType.Chord:
                    shapeCreator = new ChordCreator();
                    break;
                case ImageActionType.Stadium:
                    shapeCreator = new StadiumCreator();
                    break;
                case ImageActionType.SemiStadium:
                    shapeCreator = new SemiStadiumCreator();
                    break;
                case ImageActionType.CalloutRect:
                    shapeCreator = new CalloutRectCreator();
                    break;
                case ImageActionType.CalloutRoundRect:
                    shapeCreator = new CalloutRoundRectCreator();
                    break;
                case ImageActionType.CalloutOval:
                    shapeCreator = new CalloutOvalCreator();
                    break;
                // The bordered and _NoBorder callout-line actions share a creator class and differ
                // only in the boolean. It is true for the plain action and false for the _NoBorder
                // one, and CalloutRectLine2 follows the same pattern.
                case ImageActionType.CalloutRectLine:
                    shapeCreator = new CalloutLineCreator(true);
                    break;
                case ImageActionType.CalloutRectLine_NoBorder:
                    shapeCreator = new CalloutLineCreator(false);
                    break;
                case ImageActionType.CalloutRectLine2:
                    shapeCreator = new CalloutLine2Creator(true);
                    break;
                case ImageActionType.CalloutRectLine2_NoBorder:
                    shapeCreator = new CalloutLine2Creator(false);
                    break;
                // The H and V variants share one creator and are told apart only by the
                // LineOrientation passed in.
                case ImageActionType.CalloutRectLine1BarH:
                    shapeCreator = new CalloutLine1BarCreator(LineOrientation.Horizontal);
                    break;
                case ImageActionType.CalloutRectLine1BarV:
                    shapeCreator = new CalloutLine1BarCreator(LineOrientation.Vertical);
                    break;
                case ImageActionType.CalloutOvalCurve:
                    shapeCreator = new CalloutOvalCurveCreator();
                    break;
                case ImageActionType.CalloutOvalLine:
                    shapeCreator = new CalloutOvalLineCreator();
                    break;
                case ImageActionType.CalloutOvalLine2:
                    shapeCreator = new CalloutOvalLine2Creator();
                    break;
                case ImageActionType.CalloutCloud:
                    shapeCreator = new CalloutCloudCreator();
                    break;
                case ImageActionType.Image:
                    shapeCreator = new ImageCreator();
                    break;
                case ImageActionType.Text:
                    // Reads the special-character symbol settings from _settings during
                    // construction, so _settings must already be set.
                    shapeCreator = new TextCreator(_settings.SpecialCharSymbolSettings);
                    break;
                // Each arrow action passes a fixed ArrowDirection. Most use Right, with Down,
                // LeftRight and UpDown for their named variants, while ArrowHead and ArrowHead2
                // below use Left.
                case ImageActionType.BlockArrowRight:
                    shapeCreator = new BlockArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.BlockArrowDown:
                    shapeCreator = new BlockArrowCreator(ArrowDirection.Down);
                    break;
                case ImageActionType.BlockArrowLeftRight:
                    shapeCreator = new BlockArrowDoubleCreator(ArrowDirection.LeftRight);
                    break;
                case ImageActionType.BlockArrowUpDown:
                    shapeCreator = new BlockArrowDoubleCreator(ArrowDirection.UpDown);
                    break;
                case ImageActionType.BlockArrowL:
                    shapeCreator = new BlockArrowLCreator();
                    break;
                case ImageActionType.FlatArrowRight:
                    shapeCreator = new FlatArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.FlatArrow2Right:
                    shapeCreator = new FlatArrow2Creator(ArrowDirection.Right);
                    break;
                case ImageActionType.PentagonArrow:
                    shapeCreator = new PentagonArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.Chevron:
                    shapeCreator = new ChevronCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.ArrowHead:
                    shapeCreator = new ArrowHeadCreator(ArrowDirection.Left);
                    break;
                case ImageActionType.ArrowHead2:
                    shapeCreator = new ArrowHead2Creator(ArrowDirection.Left);
                    break;
                case ImageActionType.ArrowCalloutRight:
                    shapeCreator = new ArrowCalloutCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.ArrowCalloutDown:
                    shapeCreator = new ArrowCalloutCreator(ArrowDirection.Down);
                    break;
                case ImageActionType.NotchedArrowRight:
                    shapeCreator = new NotchedArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.LinearDimension:
                    // Reads the document's scale info and the configured length units at
                    // construction, so _picDoc and _settings must be set. The creator receives the
                    // values current at this call.
                    shapeCreator = new LinearDimensionCreator(_settings.SpecialCharSymbolSettings, _settings.EditSettings, _settings.UnitSettings.LengthUnits, _picDoc.ScaleInfo);
                    break;
                case ImageActionType.LeaderLine:
                    // LeaderLine and AngularDimension also take the shape property configuration
                    // that Init supplies.
                    shapeCreator = new LeaderLineCreator(_settings.SpecialCharSymbolSettings, _configShapeProperties);
                    break;
                case ImageActionType.AngularDimension:
                    shapeCreator = new AngularDimensionCreator(_settings.SpecialCharSymbolSettings, _configShapeProperties);
                    break;
                case ImageActionType.SplineCurve:
                    shapeCreator = new CardinalSplineCreator();
                    break;
                case ImageActionType.BezierCurve:
                    shapeCreator = new BezierCurveCreator();
                    break;
                case ImageActionType.Triangle:
                    // The five regular-polygon actions share RegularPolygonCreator and the seven
                    // star actions share StarPolygonCreator; each passes its own ShapeType.
                    shapeCreator = new RegularPolygonCreator(ShapeType.Triangle);
                    break;
                case ImageActionType.Octagon:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Octagon);
                    break;
                case ImageActionType.Diamond:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Diamond);
                    break;
                case ImageActionType.Pentagon:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Pentagon);
                    break;
                case ImageActionType.Hexagon:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Hexagon);
                    break;
                case ImageActionType.Star24:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star24);
                    break;
                case ImageActionType.Star32:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star32);
                    break;
                case ImageActionType.Star48:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star48);
                    break;
                case ImageActionType.Star64:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star64);
                    break;
                case ImageActionType.Star8:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star8);
                    break;
                case ImageActionType.Star10:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star10);
                    break;
                case ImageActionType.Star12:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star12);
                    break;
                case ImageActionType.Explosion1:
                    shapeCreator = new ExplosionCreator(ExplosionShapeType.Type1);
                    break;
                case ImageActionType.Explosion2:
                    shapeCreator = new ExplosionCreator(ExplosionShapeType.Type2);
                    break;
                case ImageActionType.PixelationRect:
                    shapeCreator = new RectangularPixelationCreator();
                    break;
                case ImageActionType.PixelationOval:
                    shapeCreator = new OvalPixelationCreator();
                    break;
                case ImageActionType.PixelationPolygon:
                    shapeCreator = new PolygonPixelationCreator();
                    break;
                case ImageActionType.BlurRect:
                    shapeCreator = new RectangularBlurCreator();
                    break;
                case ImageActionType.BlurOval:
                    shapeCreator = new OvalBlurCreator();
                    break;
                case ImageActionType.BlurPolygon:
                    shapeCreator = new PolygonBlurCreator();
                    break;
                case ImageActionType.HighlighterRect:
                    // Among the pixelation, blur and highlighter region tools, only the
                    // highlighters take the shape property configuration.
                    shapeCreator = new RectangluarHighlighterCreator(_configShapeProperties);
                    break;
                case ImageActionType.HighlighterPolygon:
                    shapeCreator = new PolygonHighlighterCreator(_configShapeProperties);
                    break;
                case ImageActionType.NumberStamp:
                    // The stamp creators get the document object itself, not just its scale info,
                    // along with their own number or letter stamp settings.
                    shapeCreator = new NumberStampCreator(_picDoc, _settings.NumberStampSettings);
                    break;
                case ImageActionType.LetterStamp:
                    shapeCreator = new LetterStampCreator(_picDoc, _settings.LetterStampSettings);
                    break;
                case ImageActionType.Extended:
                    // Extended actions carry their tool definition in actionInfo.CustomToolItem,
                    // which is handed straight to the creator.
                    shapeCreator = new CustomToolCreator(actionInfo.CustomToolItem);
                    break;
            }

            if (shapeCreator != null)
            {
                // Reads _settings.DrawingSettings and _settings.EditSettings, so a null _settings
                // throws here. The event broker, file service and grid/guide controller are passed
                // as they stand, including any that were never set.
                shapeCreator.Init(_eventBroker, _service, _settings.DrawingSettings, _settings.EditSettings, _gridGuideController);
                // Assigned after Init, from whatever picture box the factory holds at this moment.
                shapeCreator.PicBox = _picBox;
            }
            return shapeCreator;
        }

        /// <summary>
        /// Builds a scale-bar creator outside the action switch. Unlike CreateShapeCreator, it
        /// initializes with _defaultDrawingSettings, set through DefaultDrawingSettings, rather
        /// than _settings.DrawingSettings. It also passes the picture box and document through the
        /// constructor and does not supply the event broker, file service or grid/guide controller.
        /// </summary>
        public ScaleBarCreator CreateScaleBarCreator()
        {
            ScaleBarCreator creator = new ScaleBarCreator(
                _picBox, _picDoc, _configShapeProperties);
            creator.Init(_defaultDrawingSettings, _settings.EditSettings);

            return creator;
        }

        /// <summary>
        /// Stores the core context most creators need. picBox and picDoc can also be replaced later
        /// through PicBox and PicDocument, and whichever assignment runs last is what new creators
        /// receive.
        /// </summary>
        public void Init(IPicBox picBox, IPicDocument picDoc, IConfigShapeProperties configShapeProperties,
            EditorFacadeSettings settings)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _configShapeProperties = configShapeProperties;
            _settings = settings;
        }

        /// <summary>
        /// This and the following setters are write-only and do no null checks. Each value is only
        /// read when a creator is built.
        /// </summary>
        public IEditEventBroker EventBroker
        {
            set { _eventBroker = value; }
        }

        public IPicBox PicBox
        {
            set { _picBox = value; }
        }

        public IFileService Service
        {
            set { _service = value; }
        }

        /// <summary>
        /// Read only when building the distance and area measurement tools.
        /// </summary>
        public IDialogFactory DialogFactory
        {
            set { _dialogFactory = value; }
        }

        /// <summary>
        /// Read only by CreateScaleBarCreator.
        /// </summary>
        public DrawingSettings DefaultDrawingSettings
        {
            set { _defaultDrawingSettings = value; }
        }

        /// <summary>
        /// Passed to each creator initialized in CreateShapeCreator.
        /// </summary>
        public IPositioningController GridGuideController
        {
            set { _gridGuideController = value; }
        }

        public IPicDocument PicDocument
        {
            set { _picDoc = value; }
        }

        /// <summary>
        /// Maps a Select sub-action to its tool, or returns null for a sub-action with no case.
        /// Every case except the pixel measurer reads _picDoc or _settings at construction, so both
        /// must be set first.
        /// </summary>
        private ShapeCreator CreateCreatorForSubType(SubActionType type)
        {
            ShapeCreator result = null;
            switch (type)
            {
                case SubActionType.ImageLengthScaleValueDefine:
                    result = new ImageLengthScaleDefiner(_picDoc, _settings);
                    break;
                case SubActionType.ImageDistanceMeasurement:
                    // The distance and area measurers take the dialog factory and the document's
                    // scale info as it is at this call. Only the distance measurer also takes the
                    // length units.
                    result = new ImageDistanceMeasurer(_dialogFactory, _picDoc.ScaleInfo, _settings.UnitSettings.LengthUnits);
                    break;
                case SubActionType.ImageAreaMeasurement:
                    result = new ImageAreaMeasurer(_dialogFactory, _picDoc.ScaleInfo);
                    break;
                case SubActionType.ImagePixelsMeasurement:
                    result = new ImagePixelsMeasurer();
                    break;
                case SubActionType.ImageDPIMeasurement:
                    result = new ImageDPIMeasurer(_settings.UnitSettings.LengthUnits);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Lock object for the lazy creation in GetInstance.
        /// </summary>
        private static object s_syncObject = new object();
        /// <summary>
        /// The single instance, null until the first GetInstance call.
        /// </summary>
        private static ShapeCreatorFactory _instance = null;

        /// <summary>
        /// Context fields, unset until Init or the setters run; creators receive whatever these
        /// hold when they are built.
        /// </summary>
        private IPicBox _picBox = null;
        private IPicDocument _picDoc = null;
        private IEditEventBroker _eventBroker = null;
        private IFileService _service = null;
        private IDialogFactory _dialogFactory = null;
        private DrawingSettings _defaultDrawingSettings;
        private IPositioningController _gridGuideController = null;
        private EditorFacadeSettings _settings = null;
        private IConfigShapeProperties _configShapeProperties = null;
    }
}
