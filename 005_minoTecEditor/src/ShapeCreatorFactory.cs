using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class ShapeCreatorFactory
    {
        /// <summary>
        /// Private so that GetInstance is the only way to get the factory, which keeps one shared
        /// set of collaborators.
        /// </summary>
        ShapeCreatorFactory()
        { }

        public static ShapeCreatorFactory GetInstance()
        {
            // The null check sits inside the lock so two threads calling together cannot each
            // build a separate instance; every caller shares the one factory and the collaborators
            // set on it.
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
        /// Builds a fresh creator for each call, so no drawing state carries over between tools.
        /// Creators are only as complete as the collaborators set on the factory before this call:
        /// Init, EventBroker, Service and GridGuideController should all be assigned first, or the
        /// creator gets nulls.
        /// </summary>
        public ShapeCreator CreateShapeCreator(ImageActionInfo actionInfo)
        {
            ShapeCreator shapeCreator = null;
            switch (actionInfo.ActionType)
            {
                case ImageActionType.DrawingGraphics:
                    // Measurement and scale tools share one action type and are told apart by the
                    // sub-action; an unmatched sub-action gives null and skips initialisation
                    // below.
                    shapeCreator = CreateCreatorForSubType(actionInfo.SubActionType);
                    break;
                case ImageActionType.DrawingLine:
                    shapeCreator = new LineCreator();
                    break;
                case ImageActionType.DrawingArrowLine:
                    shapeCreator = new ArrowLineCreator();
                    break;
                case ImageActionType.DrawingPolyline:
                    shapeCreator = new PolylineCreator();
                    break;
                case ImageActionType.DrawingRightAngleLine:
                    shapeCreator = new ElbowLineCreator(ElbowLineType.RightAngle);
                    break;
                case ImageActionType.DrawingTwoSegmentLine:
                    shapeCreator = new ElbowLineCreator(ElbowLineType.TwoSegment);
                    break;
                case ImageActionType.DrawingFreehand:
                    shapeCreator = new FreehandCreator();
                    break;
                case ImageActionType.DrawingPolygon:
                    shapeCreator = new PolygonCreator();
                    break;
                case ImageActionType.DrawingFreeSmooth:
                    shapeCreator = new SmoothPolygonCreator();
                    break;
                case ImageActionType.DrawingCloud:
                    shapeCreator = new CloudCreator();
                    break;
                case ImageActionType.DrawingCross:
                    shapeCreator = new CrossCreator();
                    break;
                case ImageActionType.DrawingDiagonalStripe:
                    shapeCreator = new DiagonalStripeCreator();
                    break;
                case ImageActionType.DrawingTrapezoid:
                    shapeCreator = new TrapezoidCreator();
                    break;
                case ImageActionType.DrawingParallelogram:
                    shapeCreator = new ParallelogramCreator();
                    break;
                case ImageActionType.DrawingLShape:
                    shapeCreator = new LShapeCreator();
                    break;
                case ImageActionType.DrawingTShape:
                    shapeCreator = new TShapeCreator();
                    break;
                case ImageActionType.DrawingRibbon:
                    shapeCreator = new RibbonCreator();
                    break;
                case ImageActionType.DrawingSemiRibbon:
                    shapeCreator = new SemiRibbonCreator();
                    break;
                case ImageActionType.DrawingRect:
                    shapeCreator = new RectangleCreator();
                    break;
                case ImageActionType.DrawingRoundRect:
                    shapeCreator = new RoundRectangleCreator();
                    break;
                case ImageActionType.DrawingSnip1Rect:
                    shapeCreator = new DiagonalRoundRectangleCreator();
                    break;
                case ImageActionType.DrawingSnip2SameRect:
                    shapeCreator = new SameSideRoundRectangleCreator();
                    break;
                case ImageActionType.DrawingSnipDiagonalRect:
                    shapeCreator = new DiagonalSnipRectangleCreator();
                    break;
                case ImageActionType.DrawingSnipSameSideRect:
                    shapeCreator = new SameSideSnipRectangleCreator();
                    break;
                case ImageActionType.DrawingPlaque:
                    shapeCreator = new PlaqueCreator();
                    break;
                case ImageActionType.DrawingJaggedRect:
                    shapeCreator = new JaggedRectCreator();
                    break;
                case ImageActionType.DrawingOval:
                    shapeCreator = new OvalCreator();
                    break;
                case ImageActionType.DrawingPie:
                    shapeCreator = new PieCreator();
                    break;
                case ImageActionType.DrawingArc:
                    shapeCreator = new ArcCreator();
                    break;
                case ImageActionType.DrawingArc2:
                    shapeCreator = new Arc2Creator();
                    break;
                case ImageActionType.DrawingBlockArc:
                    shapeCreator = new BlockArcCreator();
                    break;
                case ImageActionType.DrawingChordArc:
                    shapeCreator = new ChordCreator();
                    break;
                case ImageActionType.DrawingStadium:
                    shapeCreator = new StadiumCreator();
                    break;
                case ImageActionType.DrawingSemiStadium:
                    shapeCreator = new SemiStadiumCreator();
                    break;
                case ImageActionType.DrawingCalloutRect:
                    shapeCreator = new CalloutRectCreator();
                    break;
                case ImageActionType.DrawingCalloutRoundRect:
                    shapeCreator = new CalloutRoundRectCreator();
                    break;
                case ImageActionType.DrawingCalloutOval:
                    shapeCreator = new CalloutOvalCreator();
                    break;
                case ImageActionType.DrawingCalloutRectLine:
                    // The flag chooses between the rectangle-bordered and plain variant of the
                    // same callout-line tool; the same split applies to the next three cases.
                    shapeCreator = new CalloutLineCreator(true);
                    break;
                case ImageActionType.DrawingCalloutLine:
                    shapeCreator = new CalloutLineCreator(false);
                    break;
                case ImageActionType.DrawingCalloutRectLine2:
                    shapeCreator = new CalloutLine2Creator(true);
                    break;
                case ImageActionType.DrawingCalloutLine2:
                    shapeCreator = new CalloutLine2Creator(false);
                    break;
                case ImageActionType.DrawingCalloutRectLine1Bar:
                    // Orientation is the only difference between the two one-bar callout variants.
                    shapeCreator = new CalloutLine1BarCreator(LineOrientation.Horizontal);
                    break;
                case ImageActionType.DrawingCalloutLine1Bar:
                    shapeCreator = new CalloutLine1BarCreator(LineOrientation.Vertical);
                    break;
                case ImageActionType.DrawingCalloutOval2:
                    shapeCreator = new CalloutOvalCurveCreator();
                    break;
                case ImageActionType.DrawingCalloutOvalLine:
                    shapeCreator = new CalloutOvalLineCreator();
                    break;
                case ImageActionType.DrawingCalloutOvalLine2:
                    shapeCreator = new CalloutOvalLine2Creator();
                    break;
                case ImageActionType.DrawingCalloutCloud:
                    shapeCreator = new CalloutCloudCreator();
                    break;
                case ImageActionType.DrawingPicture:
                    shapeCreator = new ImageCreator();
                    break;
                case ImageActionType.DrawingText:
                    // Only text, dimension and leader tools receive the special-character symbol
                    // settings.
                    shapeCreator = new TextCreator(_settings.SpecialCharSymbolSettings);
                    break;
                case ImageActionType.DrawingBlockArrowUp:
                    shapeCreator = new BlockArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingBlockArrowDown:
                    shapeCreator = new BlockArrowCreator(ArrowDirection.Down);
                    break;
                case ImageActionType.DrawingBlockArrowDouble:
                    shapeCreator = new BlockArrowDoubleCreator(ArrowDirection.HorizontalDouble);
                    break;
                case ImageActionType.DrawingBlockArrowDoubleUpDown:
                    shapeCreator = new BlockArrowDoubleCreator(ArrowDirection.VerticalDouble);
                    break;
                case ImageActionType.DrawingBlockArrow:
                    shapeCreator = new BlockArrowLCreator();
                    break;
                case ImageActionType.DrawingFlatArrow:
                    shapeCreator = new FlatArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingFlatArrow2:
                    shapeCreator = new FlatArrow2Creator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingPentagonArrow:
                    shapeCreator = new PentagonArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingChevron:
                    shapeCreator = new ChevronCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingArrowHead:
                    shapeCreator = new ArrowHeadCreator(ArrowDirection.Left);
                    break;
                case ImageActionType.DrawingArrowHead2:
                    shapeCreator = new ArrowHead2Creator(ArrowDirection.Left);
                    break;
                case ImageActionType.DrawingArrowCallout:
                    shapeCreator = new ArrowCalloutCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingArrowCalloutDoubleHorizontal:
                    shapeCreator = new ArrowCalloutCreator(ArrowDirection.Down);
                    break;
                case ImageActionType.DrawingNotchedArrow:
                    shapeCreator = new NotchedArrowCreator(ArrowDirection.Right);
                    break;
                case ImageActionType.DrawingLinearDimension:
                    // Reads the document's scale info and length units now, so a scale defined
                    // after this point is not seen by a creator that already exists.
                    shapeCreator = new LinearDimensionCreator(_settings.SpecialCharSymbolSettings, _settings.EditSettings, _settings.UnitSettings.LengthUnits, _picDoc.ScaleInfo);
                    break;
                case ImageActionType.DrawingLeaderLine:
                    shapeCreator = new LeaderLineCreator(_settings.SpecialCharSymbolSettings, _configShapeProperties);
                    break;
                case ImageActionType.DrawingDirectionalArrowLine:
                    shapeCreator = new AngularDimensionCreator(_settings.SpecialCharSymbolSettings, _configShapeProperties);
                    break;
                case ImageActionType.DrawingCardinalSpline:
                    shapeCreator = new CardinalSplineCreator();
                    break;
                case ImageActionType.DrawingBezier:
                    shapeCreator = new BezierCurveCreator();
                    break;
                case ImageActionType.DrawingTriangle:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Triangle);
                    break;
                case ImageActionType.DrawingIsosTriangle:
                    shapeCreator = new RegularPolygonCreator(ShapeType.IsosTriangle);
                    break;
                case ImageActionType.DrawingDiamond:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Diamond);
                    break;
                case ImageActionType.DrawingPentagon:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Pentagon);
                    break;
                case ImageActionType.DrawingHexagon:
                    shapeCreator = new RegularPolygonCreator(ShapeType.Hexagon);
                    break;
                case ImageActionType.DrawingStar4:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star4);
                    break;
                case ImageActionType.DrawingStar5:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star5);
                    break;
                case ImageActionType.DrawingStar6:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star6);
                    break;
                case ImageActionType.DrawingStar7:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star7);
                    break;
                case ImageActionType.DrawingStar8:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star8);
                    break;
                case ImageActionType.DrawingStar10:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star10);
                    break;
                case ImageActionType.DrawingStar12:
                    shapeCreator = new StarPolygonCreator(ShapeType.Star12);
                    break;
                case ImageActionType.DrawingExplosion1:
                    shapeCreator = new ExplosionCreator(ExplosionShapeType.Explosion1);
                    break;
                case ImageActionType.DrawingExplosion2:
                    shapeCreator = new ExplosionCreator(ExplosionShapeType.Explosion2);
                    break;
                case ImageActionType.DrawingPixelationRect:
                    shapeCreator = new RectangularPixelationCreator();
                    break;
                case ImageActionType.DrawingPixelationOval:
                    shapeCreator = new OvalPixelationCreator();
                    break;
                case ImageActionType.DrawingPixelationFreehand:
                    shapeCreator = new PolygonPixelationCreator();
                    break;
                case ImageActionType.DrawingBlurRect:
                    shapeCreator = new RectangularBlurCreator();
                    break;
                case ImageActionType.DrawingBlurOval:
                    shapeCreator = new OvalBlurCreator();
                    break;
                case ImageActionType.DrawingBlurFreehand:
                    shapeCreator = new PolygonBlurCreator();
                    break;
                case ImageActionType.DrawingHighlighterRect:
                    shapeCreator = new RectangluarHighlighterCreator(_configShapeProperties);
                    break;
                case ImageActionType.DrawingHighlighterFreehand:
                    shapeCreator = new PolygonHighlighterCreator(_configShapeProperties);
                    break;
                case ImageActionType.DrawingNumberStamp:
                    // Stamp creators get the document so that a number or letter sequence can be
                    // kept per document rather than per creator.
                    shapeCreator = new NumberStampCreator(_picDoc, _settings.NumberStampSettings);
                    break;
                case ImageActionType.DrawingLetterStamp:
                    shapeCreator = new LetterStampCreator(_picDoc, _settings.LetterStampSettings);
                    break;
                case ImageActionType.DrawingCustomTool:
                    // The custom tool comes from the action info itself rather than from the
                    // factory's settings, so it must be filled in for this action type.
                    shapeCreator = new CustomToolCreator(actionInfo.CustomToolItem);
                    break;
            }

            if (shapeCreator != null)
            {
                // Init runs only for a creator the switch produced; an unlisted action type skips
                // it and the method returns null, so callers must check for null before using the
                // result.
                shapeCreator.Init(_eventBroker, _service, _settings.DrawingSettings, _settings.EditSettings, _gridGuideController);
                // PicBox is assigned after Init, so Init cannot rely on the creator's PicBox being
                // set.
                shapeCreator.PicBox = _picBox;
            }
            return shapeCreator;
        }

        /// <summary>
        /// The scale bar is built apart from CreateShapeCreator, so it never goes through the
        /// common Init call there; it gets the default drawing settings, not the current ones, set
        /// through DefaultDrawingSettings.
        /// </summary>
        public ScaleBarCreator CreateScaleBarCreator()
        {
            ScaleBarCreator creator = new ScaleBarCreator(
                _picBox, _picDoc, _configShapeProperties);
            creator.Init(_defaultDrawingSettings, _settings.EditSettings);

            return creator;
        }

        /// <summary>
        /// Sets the document-level collaborators. It does not touch the event broker, file service,
        /// dialog factory, grid controller or default settings; those come from the property
        /// setters, and all should be set before any creator is built.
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
        /// Write-only setters: the factory hands these values to creators and exposes nothing back.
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
        /// Used only by the distance and area measurers.
        /// </summary>
        public IDialogFactory DialogFactory
        {
            set { _dialogFactory = value; }
        }

        public DrawingSettings DefaultDrawingSettings
        {
            set { _defaultDrawingSettings = value; }
        }

        public IPositioningController GridGuideController
        {
            set { _gridGuideController = value; }
        }

        public IPicDocument PicDocument
        {
            set { _picDoc = value; }
        }

        /// <summary>
        /// Measurement tools that need the scale info read it from the document at creation time.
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
                    // Distance and area measurers take the current scale info so results are shown
                    // in real units rather than pixels.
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
        /// Guards creation of the single shared instance.
        /// </summary>
        private static object s_syncObject = new object();
        private static ShapeCreatorFactory _instance = null;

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
