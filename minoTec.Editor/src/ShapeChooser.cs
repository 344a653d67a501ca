/*
 * Picks shapes on the active layer for the editor: either the single shape under a point, or every
 * shape that a selection rectangle touches. ChooseShape and ChooseShapesWithRect read the document
 * and picture box set by Init and skip shapes that the LockedShapeManager reports as locked. They
 * call HitTestShape or IntersectTestShapeWithRect, which switch on the integer shape type and pass
 * the shape, cast with as, to a per-shape helper. Most helpers then branch on InRotation. Rotated
 * point tests turn the click backwards around the shape center, while rotated rectangle tests pass
 * the rotation to RectIntersectTester. Groups recurse through the same two dispatchers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Document;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// Keeps no selection state of its own. Each call reads the current document, picture box, lock
    /// manager and edit settings, so results follow whatever those objects hold at call time. Init
    /// must have run before either Choose method does any work, and before HitTestShape, which uses
    /// the picture box directly.
    /// </summary>
    public class ShapeChooser
    {
        /// <summary>
        /// Supplies HitTestBuffer, the pick tolerance in view units. HitTestShape converts it into
        /// image units on every call, so a change to the setting takes effect on the next click
        /// without rebuilding the chooser.
        /// </summary>
        private EditSettings _editSettings;
        /// <summary>
        /// Set by Init. While it is null, both Choose methods return null before looking at any
        /// layer.
        /// </summary>
        private Document.Document _doc;
        /// <summary>
        /// Set by Init and used to convert between image and view coordinates. The Choose methods
        /// guard against null, but HitTestShape and the view-space helpers dereference it without a
        /// check, so they need Init to have supplied a picture box first.
        /// </summary>
        private IPicBox _picBox;
        /// <summary>
        /// Asked about every candidate shape before any geometry runs, so a locked shape is never
        /// returned by either Choose method, however it is positioned.
        /// </summary>
        private LockedShapeManager _lockedShapes;

        /// <summary>
        /// Stores only the lock manager and the settings. The document and picture box arrive later
        /// through Init, so a chooser can exist before any document is open; until then the Choose
        /// methods return null.
        /// </summary>
        public ShapeChooser(LockedShapeManager lockedShapes, EditSettings editSettings)
        {
            _lockedShapes = lockedShapes;
            _editSettings = editSettings;
        }

        /// <summary>
        /// Need to pass a document and the picbox to do hit test.
        /// </summary>
        public void Init(Document.Document doc, IPicBox picBox)
        {
            // Replaces any previous pair, and every later call uses the new one. Passing null for
            // either argument disables both Choose methods until Init is called again with real
            // objects.
            _doc = doc;
            _picBox = picBox;
        }

        /// <summary>
        /// Lazy hit test on all shapes from top to bottom.
        /// </summary>
        public IShape ChooseShape(float xImage, float yImage)
        {
            // Stays null when no unlocked shape passes its test, and that null is what the caller
            // receives when nothing was clicked.
            IShape choice = null;
            // Without a document there is nothing to search, and without a picture box neither the
            // view-space point nor the buffer can be computed.
            if (_doc == null || _picBox == null)
            {
                return null;
            }
            // Only the active layer is searched; shapes on any other layer can never be chosen by
            // this method.
            Layer activeLayer = _doc.ActiveLayer;
            if (activeLayer == null)
            {
                return null;
            }
            float xView;
            float yView;
            // The view-space point is used only by shape types whose helpers work in view
            // coordinates: smooth polygons, the three curve kinds, and groups, which pass both
            // pairs on to their children.
            _picBox.FromImageToView(xImage, yImage, out xView, out yView);
            // The first unlocked shape in the layer's enumeration order whose test passes wins,
            // and the loop breaks there. Shapes later in that order are never tested, even if they
            // also contain the point.
            foreach (IShape shape in activeLayer)
            {
                // The lock check runs first, so a locked shape costs no geometry and does not
                // block the search. For example, a locked shape lying over an unlocked one lets
                // the unlocked one be chosen.
                if (!_lockedShapes.IsShapeLocked(shape)
                    && HitTestShape(shape, xView, yView, xImage, yImage)
                   )
                {
                    choice = shape;
                    break;
                }
            }
            return choice;
        }

        /// <summary>
        /// Collects every unlocked shape on the active layer that the rectangle touches, in the
        /// layer's enumeration order. Returns null when there is no document, picture box or active
        /// layer, and an empty list when nothing intersects, so callers must handle both cases.
        /// </summary>
        public List<IShape> ChooseShapesWithRect(RectangleF rImage)
        {
            RectangleF rView = new RectangleF();
            // Created before the guards, but it is returned only after they pass; the early exits
            // return null, not this empty list.
            List<IShape> chosenShapeList = new List<IShape>();            
            if (_doc == null || _picBox == null)
            {
                return null;
            }
            Layer activeLayer = _doc.ActiveLayer;
            if (activeLayer == null)
            {
                return null;
            }            
            // Converted once, before the loop. Only smooth polygons, curves and groups test
            // against the view rectangle; every other type uses rImage exactly as the caller gave
            // it.
            rView = CoordConverterHelper.Image2View(_picBox.ImageSpaceConverter, rImage);
            foreach (IShape shape in activeLayer)
            {
                // Unlike ChooseShape, the loop does not stop at the first match. Every shape is
                // tested, so the cost grows with the number of shapes on the layer.
                if (!_lockedShapes.IsShapeLocked(shape) && IntersectTestShapeWithRect(shape, rView, rImage))
                {
                    chosenShapeList.Add(shape);
                }
            }
            // Shapes are added in enumeration order with no duplicate check; each shape appears at
            // most once only because the layer yields it once.
            return chosenShapeList;
        }

        /// <summary>
        /// Dispatch to the right test method to do hit test.
        /// </summary>
        public bool HitTestShape(IShape shape,
            float xView, 
            float yView,
            float xImage, 
            float yImage)
        {
            // Stays false for any type that the switch does not list, so a shape of an unlisted
            // type can never be hit.
            bool b= false;
            // Null shapes miss instead of throwing; this also covers a null child handed back by a
            // group.
            if (shape == null)
            {
                return false;
            }
            //NOTE: convert the buffer width to image space since we do hittest in image space
            //
            float buffer = (float)_picBox.ImageSpaceConverter.DistanceViewToImage(_editSettings.HitTestBuffer);
            // Each case casts with as. If a shape's Type value does not match its class, the cast
            // yields null, and the helper's null check returns false rather than throwing. Where
            // several types share one helper, each of those types must be an instance of the
            // helper's class to be hittable.
            switch (shape.Type)
            {
                case (int)ShapeType.Line:           
                    // Most cases pass the image-space point; the few exceptions are marked where
                    // they occur.
                    b = HitTestLine(shape as ShapeLine, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.ElbowLine:
                    b = HitTestElbowLine(shape as ShapeElbowLine, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Rectangle:
                    b = HitTestRectangle(shape as ShapeRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.DiagonalRoundRectangle:
                    b = HitTestDiagonalRoundRectangle(shape as ShapeDiagonalRoundRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.SameSideRoundRectangle:
                    b = HitTestSameSideRoundRectangle(shape as ShapeSameSideRoundRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.DiagonalSnipRectangle:
                    b = HitTestDiagonalSnipRectangle(shape as ShapeDiagonalSnipRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.SameSideSnipRectangle:
                    b = HitTestSameSideSnipRectangle(shape as ShapeSameSideSnipRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Plaque:
                    b = HitTestPlaque(shape as ShapePlaque, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.JaggedRectangle:
                    b = HitTestJaggedRect(shape as ShapeJaggedRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Oval:
                    b = HitTestOval(shape as ShapeOval, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Pie:
                    b = HitTestPie(shape as ShapePie, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Arc:
                    b = HitTestArc(shape as ShapeArc, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Arc2:
                    b = HitTestArc2(shape as ShapeArc2, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.BlockArc:
                    b = HitTestBlockArc(shape as ShapeBlockArc, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Chord:
                    b = HitTestChord(shape as ShapeChord, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Stadium:
                    b = HitTestStadium(shape as ShapeStadium, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.SemiStadium:
                    b = HitTestSemiStadium(shape as ShapeSemiStadium, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Polygon:
                    b = HitTestPolygon(shape as ShapePolygon, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.SmoothPolygon:
                    // Smooth polygons get the view-space point, unlike their neighbours. Their
                    // rotated helper converts the shape center into view space to match.
                    b = HitTestSmoothPolygon(shape as ShapeSmoothPolygon, xView, yView, buffer);
                    break;
                case (int)ShapeType.Cloud:
                    b = HitTestCloud(shape as ShapeCloud, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Cross:
                case (int)ShapeType.DiagonalStripe:
                case (int)ShapeType.Trapezoid:
                case (int)ShapeType.Parallelogram:
                case (int)ShapeType.L:
                case (int)ShapeType.T:
                case (int)ShapeType.Ribbon:
                case (int)ShapeType.SemiRibbon:
                    // Eight block types share one outline-polygon test. Each must be a ShapeBlock
                    // instance, or the cast gives null and the shape is never hit.
                    b = HitTestBlock(shape as ShapeBlock, xImage, yImage, buffer);
                        break;
                case (int)ShapeType.Text:
                    b = HitTestText(shape as ShapeText, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxRect:
                    b = HitTestCalloutBoxRect(shape as ShapeCalloutBoxRect, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxRoundRect:
                    b = HitTestCalloutBoxRoundRect(shape as ShapeCalloutBoxRoundRect, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxOval:
                    b = HitTestCalloutBoxOval(shape as ShapeCalloutBoxOval, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxRectLine:
                    b = HitTestCalloutBoxRectLine(shape as ShapeCalloutBoxRectLine, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxRectLine2:
                    b = HitTestCalloutBoxRectLine2(shape as ShapeCalloutBoxRectLine2, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxRectLine1Bar:
                    b = HitTestCalloutBoxRectLine1Bar(shape as ShapeCalloutBoxRectLine1Bar, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxOvalCurve:
                    b = HitTestCalloutBoxOvalCurve(shape as ShapeCalloutBoxOvalCurve, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxOvalLine:
                    b = HitTestCalloutBoxOvalLine(shape as ShapeCalloutBoxOvalLine, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutBoxOvalLine2:
                    b = HitTestCalloutBoxOvalLine2(shape as ShapeCalloutBoxOvalLine2, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.CalloutCloud:
                    b = HitTestCalloutCloud(shape as ShapeCalloutCloud, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.Image:
                    // Images reuse the rectangle test. The call compiles only because ShapeImage
                    // converts implicitly to ShapeRectangle, so the same GetData rectangle,
                    // rotation and rounding properties are read.
                    b = HitTestRectangle(shape as ShapeImage, xImage, yImage, buffer);
                    break;

                case (int)ShapeType.BlockArrow:
                case (int)ShapeType.BlockArrowDouble:
                case (int)ShapeType.BlockArrowL:                
                case (int)ShapeType.FlatArrow:
                case (int)ShapeType.FlatArrow2:
                case (int)ShapeType.PentagonArrow:
                case (int)ShapeType.ChevronArrow:
                case (int)ShapeType.ArrowHead:
                case (int)ShapeType.ArrowHead2:
                case (int)ShapeType.ArrowCallout:
                case (int)ShapeType.NotchedArrow:
                    // All eleven arrow variants are tested as a single outline polygon read from
                    // ShapeBlockArrow.
                    b = HitTestBlockArrow(shape as ShapeBlockArrow, xImage, yImage, buffer);
                    break;

                case (int)ShapeType.LinearDimension:
                    // The dimension types that follow have no rotation branch; their parts are
                    // tested directly in image coordinates.
                    b = HitTestLinearDimension(shape as ShapeLinearDimension, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.LeaderLine:
                    b = HitTestLeaderLine(shape as ShapeLeaderLine, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.AngularDimension:
                    b = HitTestAngularDimension(shape as ShapeAngularDimension, xImage, yImage, buffer);
                    break;

                case (int)ShapeType.BezierCurve:
                case (int)ShapeType.CubicBezierCurve:
                case (int)ShapeType.CardinalSpline:
                    // The three curve kinds use the view-space point, matching the view-space
                    // center that HitTestCurve's rotated branch computes.
                    b = HitTestCurve(shape as ShapeCurve, xView, yView, buffer);
                    break;

                case (int)ShapeType.Triangle:
                case (int)ShapeType.Pentagon:
                case (int)ShapeType.Octagon:
                case (int)ShapeType.Hexagon:
                case (int)ShapeType.Diamond:
                case (int)ShapeType.Star12:
                case (int)ShapeType.Star48:
                case (int)ShapeType.Star64:
                case (int)ShapeType.Star8:
                case (int)ShapeType.Star10:
                case (int)ShapeType.Star24:
                case (int)ShapeType.Star32:
                    // Twelve polygon and star types share the regular-polygon outline test.
                    b = HitTestRegularPolygon(shape as ShapeRegularPolygon, xImage, yImage, buffer);
                    break;

                case (int)ShapeType.ScaleBar:
                    b = HitTestScaleBar(shape as ShapeScaleBar, xImage, yImage, buffer);
                    break;

                case (int)ShapeType.RectangularPixelation:
                case (int)ShapeType.RectangularBlur:
                case (int)ShapeType.RectangularHighlighter:
                    // Effect regions are picked by their outline alone. Rectangular ones use the
                    // rectangle test, oval ones the oval test and polygonal ones the polygon test,
                    // and each needs the matching class for the cast to succeed.
                    b = HitTestRectangle(shape as ShapeRectangle, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.OvalPixelation:
                case (int)ShapeType.OvalBlur:
                    b = HitTestOval(shape as ShapeOval, xImage, yImage, buffer);
                    break;
                case (int)ShapeType.PolygonPixelation:
                case (int)ShapeType.PolygonBlur:
                case (int)ShapeType.PolygonHighlighter:
                    b = HitTestPolygon(shape as ShapePolygon, xImage, yImage, buffer);
                    break;                
                case (int)ShapeType.Group:
                    // Groups get both coordinate pairs so that each child can be dispatched again
                    // with whichever pair its own type needs. Every child call recomputes the
                    // buffer inside HitTestShape.
                    b = HitTestGroup(shape as ShapeGroup, xView, yView, xImage, yImage, buffer);
                    break;
            }
            // A false result means either a miss, a null shape, a failed cast or an unlisted type;
            // callers cannot tell these apart.
            return b;
        }

        /// <summary>
        /// Rectangle counterpart of HitTestShape. It reports whether a shape touches a selection
        /// rectangle given both in view space (rView) and in image space (rImage). The switch lists
        /// the same types as HitTestShape. Null shapes and unlisted types return false.
        /// </summary>
        public bool IntersectTestShapeWithRect(IShape shape,
                                            RectangleF rView,
                                            RectangleF rImage
                                             )
        {
            bool b = false;
            if (shape == null)
            {
                return false;
            }            
            // No tolerance is applied in this dispatcher; the buffer setting plays no part in
            // rectangle selection.
            switch (shape.Type)
            {
                case (int)ShapeType.Line:
                    // Most cases pass rImage; the cases that pass rView are marked below.
                    b = IntersectTestLine(shape as ShapeLine, rImage);
                    break;
                case (int)ShapeType.ElbowLine:
                    b = IntersectTestElbowLine(shape as ShapeElbowLine, rImage);
                    break;
                case (int)ShapeType.Rectangle:
                    b = IntersectTestRectangle(shape as ShapeRectangle, rImage);
                    break;
                case (int)ShapeType.DiagonalRoundRectangle:
                    b = IntersectTestDiagonalRoundRectangle(shape as ShapeDiagonalRoundRectangle, rImage);
                    break;
                case (int)ShapeType.SameSideRoundRectangle:
                    b = IntersectTestSameSideRoundRectangle(shape as ShapeSameSideRoundRectangle, rImage);
                    break;
                case (int)ShapeType.DiagonalSnipRectangle:
                    b = IntersectTestDiagonalSnipRectangle(shape as ShapeDiagonalSnipRectangle, rImage);
                    break;
                case (int)ShapeType.SameSideSnipRectangle:
                    b = IntersectTestSameSideSnipRectangle(shape as ShapeSameSideSnipRectangle, rImage);
                    break;
                case (int)ShapeType.Plaque:
                    b = IntersectTestPlaque(shape as ShapePlaque, rImage);
                    break;
                case (int)ShapeType.JaggedRectangle:
                    b = IntersectTestJaggedRect(shape as ShapeJaggedRectangle, rImage);
                    break;
                case (int)ShapeType.Oval:
                    b = IntersectTestOval(shape as ShapeOval , rImage);
                    break;
                case (int)ShapeType.Pie:
                    b = IntersectTestPie(shape as ShapePie, rImage);
                    break;
                case (int)ShapeType.Arc:
                    b = IntersectTestArc(shape as ShapeArc, rImage);
                    break;
                case (int)ShapeType.Arc2:
                    b = IntersectTestArc2(shape as ShapeArc2, rImage);
                    break;
                case (int)ShapeType.BlockArc:
                    b = IntersectTestBlockArc(shape as ShapeBlockArc, rImage);
                    break;
                case (int)ShapeType.Chord:
                    b = IntersectTestChord(shape as ShapeChord, rImage);
                    break;
                case (int)ShapeType.Stadium:
                    b = IntersectTestStadium(shape as ShapeStadium, rImage);
                    break;
                case (int)ShapeType.SemiStadium:
                    b = IntersectTestSemiStadium(shape as ShapeSemiStadium, rImage);
                    break;
                case (int)ShapeType.Polygon:
                    b = IntersectTestPolygon(shape as ShapePolygon, rImage);
                    break;
                case (int)ShapeType.SmoothPolygon:
                    // Smooth polygons are matched against rView, like the curves and groups
                    // further down, because their point data is handled in view space.
                    b = IntersectTestSmoothPolygon(shape as ShapeSmoothPolygon, rView);
                    break;
                case (int)ShapeType.Cloud:
                    b = IntersectTestCloud(shape as ShapeCloud, rImage);
                    break;
                case (int)ShapeType.Cross:
                case (int)ShapeType.DiagonalStripe:
                case (int)ShapeType.Trapezoid:
                case (int)ShapeType.Parallelogram:
                case (int)ShapeType.L:
                case (int)ShapeType.T:
                case (int)ShapeType.Ribbon:
                case (int)ShapeType.SemiRibbon:
                       b = IntersectTestBlock(shape as ShapeBlock, rImage);
                        break;
                case (int)ShapeType.Text:
                    b = IntersectTestText(shape as ShapeText, rImage);
                    break;
                case (int)ShapeType.CalloutBoxRect:
                    b = IntersectTestCalloutBoxRect(shape as ShapeCalloutBoxRect, rImage);
                    break;
                case (int)ShapeType.CalloutBoxRoundRect:
                    b = IntersectTestCalloutBoxRoundRect(shape as ShapeCalloutBoxRoundRect, rImage);
                    break;
                case (int)ShapeType.CalloutBoxOval:
                    b = IntersectTestCalloutBoxOval(shape as ShapeCalloutBoxOval, rImage);
                    break;
                case (int)ShapeType.CalloutBoxRectLine:
                    b = IntersectTestCalloutBoxRectLine(shape as ShapeCalloutBoxRectLine, rImage);
                    break;
                case (int)ShapeType.CalloutBoxRectLine2:
                    b = IntersectTestCalloutBoxRectLine2(shape as ShapeCalloutBoxRectLine2, rImage);
                    break;
                case (int)ShapeType.CalloutBoxRectLine1Bar:
                    b = IntersectTestCalloutBoxRectLine1Bar(shape as ShapeCalloutBoxRectLine1Bar, rImage);
                    break;
                case (int)ShapeType.CalloutBoxOvalCurve:
                    b = IntersectTestCalloutBoxOvalCurve(shape as ShapeCalloutBoxOvalCurve, rImage);
                    break;
                case (int)ShapeType.CalloutBoxOvalLine:
                    b = IntersectTestCalloutBoxOvalLine(shape as ShapeCalloutBoxOvalLine, rImage);
                    break;
                case (int)ShapeType.CalloutBoxOvalLine2:
                    b = IntersectTestCalloutBoxOvalLine2(shape as ShapeCalloutBoxOvalLine2, rImage);
                    break;
                case (int)ShapeType.CalloutCloud:
                    b = IntersectTestCalloutCloud(shape as ShapeCalloutCloud, rImage);
                    break;
                case (int)ShapeType.Image:
                    // As in the hit test, images go through the ShapeRectangle path and its
                    // rotation handling.
                    b = IntersectTestRectangle(shape as ShapeImage, rImage);
                    break;

                case (int)ShapeType.BlockArrow:
                case (int)ShapeType.BlockArrowDouble:
                case (int)ShapeType.BlockArrowL:
                case (int)ShapeType.FlatArrow:
                case (int)ShapeType.FlatArrow2:
                case (int)ShapeType.PentagonArrow:
                case (int)ShapeType.ChevronArrow:
                case (int)ShapeType.ArrowHead:
                case (int)ShapeType.ArrowHead2:
                case (int)ShapeType.ArrowCallout:
                case (int)ShapeType.NotchedArrow:
                    b = IntersectTestBlockArrow(shape as ShapeBlockArrow, rImage);                   
                    break;

                case (int)ShapeType.LinearDimension:
                    b = IntersectTestLinearDimension(shape as ShapeLinearDimension, rImage);
                    break;
                case (int)ShapeType.LeaderLine:
                    b = IntersectTestLeaderLine(shape as ShapeLeaderLine, rImage);
                    break;
                case (int)ShapeType.AngularDimension:
                    b = IntersectTestAngularDimension(shape as ShapeAngularDimension, rImage);
                    break;

                case (int)ShapeType.BezierCurve:
                case (int)ShapeType.CubicBezierCurve:
                case (int)ShapeType.CardinalSpline:
                    // Curves use rView. Their rotated branch converts the center into view space
                    // so that the points and the rectangle share one frame.
                    b = IntersectTestCurve(shape as ShapeCurve, rView);
                    break;

                case (int)ShapeType.Triangle:
                case (int)ShapeType.Pentagon:
                case (int)ShapeType.Octagon:
                case (int)ShapeType.Hexagon:
                case (int)ShapeType.Diamond:
                case (int)ShapeType.Star12:
                case (int)ShapeType.Star48:
                case (int)ShapeType.Star64:
                case (int)ShapeType.Star8:
                case (int)ShapeType.Star10:
                case (int)ShapeType.Star24:
                case (int)ShapeType.Star32:
                    b = IntersectTestRegularPolygon(shape as ShapeRegularPolygon, rImage);
                    break;

                case (int)ShapeType.ScaleBar:
                    b = IntersectTestScaleBar(shape as ShapeScaleBar, rImage);
                    break;
                case (int)ShapeType.RectangularPixelation:
                case (int)ShapeType.RectangularBlur:
                case (int)ShapeType.RectangularHighlighter:
                    b = IntersectTestRectangle(shape as ShapeRectangle, rImage);
                    break;
                case (int)ShapeType.OvalPixelation:
                case (int)ShapeType.OvalBlur:
                    b = IntersectTestOval(shape as ShapeOval, rImage);
                    break;
                case (int)ShapeType.PolygonPixelation:
                case (int)ShapeType.PolygonBlur:
                case (int)ShapeType.PolygonHighlighter:
                    b = IntersectTestPolygon(shape as ShapePolygon, rImage);
                    break;                
                case (int)ShapeType.Group:
                    // Groups receive both rectangles and re-dispatch each child. The group counts
                    // as touched if any child does.
                    b = IntersectTestGroup(shape as ShapeGroup, rView, rImage);
                    break;

            }
            // As with HitTestShape, false covers a miss, a null shape, a failed cast and an
            // unlisted type alike.
            return b;
        }


        /// <summary>
        /// Special handling for the rotation.
        /// Reverse rotate the mouse pos and do hit test without rotation.
        /// </summary>
        private bool HitTestRectangle(ShapeRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            // A null here means the as cast in HitTestShape failed, for example when an
            // Image-typed shape is not a ShapeRectangle. Such a shape then misses quietly.
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestRectangleWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestRectangleWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Works in a frame centered on the shape. The click is turned by the negated rotation
        /// about shape.Center, and the stored unrotated rectangle is expressed relative to the same
        /// center, so a single axis-aligned test decides the hit. Example: for a rectangle rotated
        /// 30 degrees about (200, 100), the click is turned 30 degrees the other way about (200,
        /// 100).
        /// </summary>
        private bool HitTestRectangleWithRotation(ShapeRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            // GetData yields the unrotated rectangle. The rotation lives only in shape.Rotation,
            // which is why the click has to be brought back instead.
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            // Multiplying by -1 inverts the shape's rotation. Using shape.Rotation unchanged would
            // turn the click further away instead of back into the unrotated frame.
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            // The rectangle is rewritten relative to the shape's center here, and the test
            // compares it with the point produced by TransformPointAroundCenter, so both must
            // describe the same frame for the answer to mean anything.
            UtilGraphic.RelateToPoint(ref r, shape.Center);                                    
            // Rounded rectangles pass the RoundCornerRadius stored on the shape. The
            // rectangle-intersection path below uses CalculatePhysicalCornerRadius instead.
            if (shape.IsRounded)
            {                
                return HitTester.HitTestRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              pt,
                                              buffer);
            }
            
            return HitTester.HitTestRectangle(r,
                                              pt,
                                              buffer);
        }

        /// <summary>
        /// No transform is needed here, because the click and GetData's rectangle are both already
        /// in image coordinates.
        /// </summary>
        private bool HitTestRectangleWithoutRotation(ShapeRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);

            if (shape.IsRounded)
            {
                return HitTester.HitTestRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              pt,
                                              buffer);
            }
            return HitTester.HitTestRectangle(r, pt, buffer);
        }

        /// <summary>
        /// Intersection counterpart of the rectangle hit test. The rectangle r is in image
        /// coordinates, and instead of undoing the rotation here, the shape's rotation is passed on
        /// to RectIntersectTester.
        /// </summary>
        private bool IntersectTestRectangle(ShapeRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestRectangleWithRotation(shape, r);
            }
            else
            {
                return IntersectTestRectangleWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Plain and rounded rectangles share IntersectWithRoundRect, and the physical corner
        /// radius decides what the corners look like. The body box is handed over unrotated,
        /// together with shape.Rotation.
        /// </summary>
        private bool IntersectTestRectangleWithRotation(ShapeRectangle shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            // Converts the shape's stored corner setting into the radius actually used for
            // geometry; the hit test above reads RoundCornerRadius directly.
            float rCorner = shape.CalculatePhysicalCornerRadius();
            return RectIntersectTester.IntersectWithRoundRect(rImage,
                                                      bodyBox,
                                                      rCorner,
                                                      shape.Rotation);
        }

        /// <summary>
        /// Same call as the rotated variant minus the rotation argument, so the body box is taken
        /// as axis-aligned.
        /// </summary>
        private bool IntersectTestRectangleWithoutRotation(ShapeRectangle shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float rCorner = shape.CalculatePhysicalCornerRadius();
            return RectIntersectTester.IntersectWithRoundRect(rImage,
                                                      bodyBox,
                                                      rCorner);
        }

        /// <summary>
        /// Guard and rotation branch for rectangles with two diagonal corner radii; null means the
        /// cast in HitTestShape failed.
        /// </summary>
        private bool HitTestDiagonalRoundRectangle(ShapeDiagonalRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestDiagonalRoundRectangleWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestDiagonalRoundRectangleWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative pattern as the plain rectangle, with both corner radii read
        /// directly from the shape.
        /// </summary>
        private bool HitTestDiagonalRoundRectangleWithRotation(ShapeDiagonalRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {      
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center); 
            return HitTester.HitTestDiagonalRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              shape.RoundCornerRadius2,
                                              pt,
                                              buffer);
        }

        /// <summary>
        /// Unrotated case: the image-space click is compared with GetData's rectangle and the two
        /// stored radii directly.
        /// </summary>
        private bool HitTestDiagonalRoundRectangleWithoutRotation(ShapeDiagonalRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {            
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestDiagonalRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              shape.RoundCornerRadius2,
                                              pt,
                                              buffer);
        }

        /// <summary>
        /// Rectangle-selection dispatcher for the diagonal rounded rectangle. The selection
        /// rectangle is always in image space here.
        /// </summary>
        private bool IntersectTestDiagonalRoundRectangle(ShapeDiagonalRoundRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestDiagonalRoundRectangleWithRotation(shape, r);
            }
            else
            {
                return IntersectTestDiagonalRoundRectangleWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Both radii are converted with CalculatePhysicalCornerRadius before the test, whereas the
        /// hit test passes the raw stored values. The rotation is left for RectIntersectTester to
        /// apply to the body box.
        /// </summary>
        private bool IntersectTestDiagonalRoundRectangleWithRotation(ShapeDiagonalRoundRectangle shape,RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float corner1 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
            float corner2 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);
            return RectIntersectTester.IntersectWithDiagonalRoundRect(rImage,
                                                      bodyBox,
                                                      corner1,
                                                      corner2,
                                                      shape.Rotation);
        }

        /// <summary>
        /// Identical to the rotated form except that the body box is treated as axis-aligned.
        /// </summary>
        private bool IntersectTestDiagonalRoundRectangleWithoutRotation(ShapeDiagonalRoundRectangle shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float corner1 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
            float corner2 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);
            return RectIntersectTester.IntersectWithDiagonalRoundRect(rImage,
                                                      bodyBox,
                                                      corner1,
                                                      corner2);
        }

        /// <summary>
        /// Guard and rotation branch for rectangles whose rounded corners lie on the same side.
        /// </summary>
        private bool HitTestSameSideRoundRectangle(ShapeSameSideRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestSameSideRoundRectangleWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestSameSideRoundRectangleWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Turns the click back about the center and moves GetData's rectangle into the
        /// center-relative frame. The two stored radii are then passed unchanged.
        /// </summary>
        private bool HitTestSameSideRoundRectangleWithRotation(ShapeSameSideRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center); 
            return HitTester.HitTestSameSideRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              shape.RoundCornerRadius2,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Unrotated case: the raw image-space click, the rectangle and both stored radii go
        /// straight to the tester.
        /// </summary>
        private bool HitTestSameSideRoundRectangleWithoutRotation(ShapeSameSideRoundRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y); 
            return HitTester.HitTestSameSideRoundRectangle(r,
                                              shape.RoundCornerRadius,
                                              shape.RoundCornerRadius2,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Selection-rectangle dispatcher for same-side rounded rectangles.
        /// </summary>
        private bool IntersectTestSameSideRoundRectangle(ShapeSameSideRoundRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestSameSideRoundRectangleWithRotation(shape, r);
            }
            else
            {
                return IntersectTestSameSideRoundRectangleWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Physical radii from CalculatePhysicalCornerRadius, plus shape.Rotation, are handed to
        /// IntersectWithSameSideRoundRect so that it can place the rotated corners.
        /// </summary>
        private bool IntersectTestSameSideRoundRectangleWithRotation(ShapeSameSideRoundRectangle shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float corner1 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
            float corner2 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);
            return RectIntersectTester.IntersectWithSameSideRoundRect(rImage,
                                                      bodyBox,
                                                      corner1,
                                                      corner2,
                                                      shape.Rotation);
        }

        /// <summary>
        /// Axis-aligned form of the same-side intersection, using the same physical radii.
        /// </summary>
        private bool IntersectTestSameSideRoundRectangleWithoutRotation(ShapeSameSideRoundRectangle shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float corner1 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
            float corner2 = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);
            return RectIntersectTester.IntersectWithSameSideRoundRect(rImage,
                                                      bodyBox,
                                                      corner1,
                                                      corner2);
        }

        /// <summary>
        /// Guard and rotation branch for rectangles with two diagonally opposite snipped corners.
        /// </summary>
        private bool HitTestDiagonalSnipRectangle(ShapeDiagonalSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestDiagonalSnipRectangleWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestDiagonalSnipRectangleWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The snipped corners turn the outline into a polygon. OutlinePoints, moved into the
        /// center-relative frame, therefore replace the rectangle test used by the rounded
        /// variants.
        /// </summary>
        private bool HitTestDiagonalSnipRectangleWithRotation(ShapeDiagonalSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            List<PointF> points = shape.OutlinePoints;
            UtilGraphic.RelateToPoint(points, shape.Center);            
            return HitTester.HitTestPolygon(points,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Unrotated snip rectangle: OutlinePoints are already in image coordinates and are tested
        /// as a polygon directly against the click.
        /// </summary>
        private bool HitTestDiagonalSnipRectangleWithoutRotation(ShapeDiagonalSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(shape.OutlinePoints, 
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Selection-rectangle dispatcher for the diagonal snip rectangle.
        /// </summary>
        private bool IntersectTestDiagonalSnipRectangle(ShapeDiagonalSnipRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestDiagonalSnipRectangleWithRotation(shape, r);
            }
            else
            {
                return IntersectTestDiagonalSnipRectangleWithoutRotation(shape, r);
            }
        }


        /// <summary>
        /// The outline stays in unrotated coordinates; IntersectWithPolygon receives the center and
        /// rotation so that it can account for the rotation itself.
        /// </summary>
        private bool IntersectTestDiagonalSnipRectangleWithRotation(ShapeDiagonalSnipRectangle shape, RectangleF rImage)
        {
            List<PointF> points = shape.OutlinePoints;
            PointF center = shape.Center; 
            return RectIntersectTester.IntersectWithPolygon(rImage, points, center, shape.Rotation);
        }

        /// <summary>
        /// Axis-aligned polygon test on the outline points.
        /// </summary>
        private bool IntersectTestDiagonalSnipRectangleWithoutRotation(ShapeDiagonalSnipRectangle shape, RectangleF rImage)
        {
            List<PointF> points = shape.OutlinePoints;
            return RectIntersectTester.IntersectWithPolygon(rImage, points);

        }

        /// <summary>
        /// Guard and rotation branch for rectangles with two snipped corners on the same side.
        /// </summary>
        private bool HitTestSameSideSnipRectangle(ShapeSameSideSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestSameSideSnipRectangleWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestSameSideSnipRectangleWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative polygon approach as the diagonal snip rectangle: the click is
        /// turned back, the outline is moved relative to the center, and a polygon test decides.
        /// </summary>
        private bool HitTestSameSideSnipRectangleWithRotation(ShapeSameSideSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            List<PointF> points = shape.OutlinePoints;
            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Unrotated same-side snip rectangle, tested as the outline polygon in image coordinates.
        /// </summary>
        private bool HitTestSameSideSnipRectangleWithoutRotation(ShapeSameSideSnipRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(shape.OutlinePoints,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Selection-rectangle dispatcher for the same-side snip rectangle.
        /// </summary>
        private bool IntersectTestSameSideSnipRectangle(ShapeSameSideSnipRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestSameSideSnipRectangleWithRotation(shape, r);
            }
            else
            {
                return IntersectTestSameSideSnipRectangleWithoutRotation(shape, r);
            }
        }


        /// <summary>
        /// The outline, the center and the rotation go to IntersectWithPolygon, which handles the
        /// rotation; no points are rotated here.
        /// </summary>
        private bool IntersectTestSameSideSnipRectangleWithRotation(ShapeSameSideSnipRectangle shape, RectangleF rImage)
        {
            List<PointF> points = shape.OutlinePoints;
            PointF center = shape.Center;
            return RectIntersectTester.IntersectWithPolygon(rImage, points, center, shape.Rotation);
        }

        /// <summary>
        /// The outline is tested as given, treated as axis-aligned.
        /// </summary>
        private bool IntersectTestSameSideSnipRectangleWithoutRotation(ShapeSameSideSnipRectangle shape, RectangleF rImage)
        {
            List<PointF> points = shape.OutlinePoints;
            return RectIntersectTester.IntersectWithPolygon(rImage, points);

        }


        /// <summary>
        /// Guard and rotation branch for the plaque shape, a rectangle whose corner shape is set by
        /// RoundCornerRadius.
        /// </summary>
        private bool HitTestPlaque(ShapePlaque shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestPlaqueWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestPlaqueWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Turns the click back about the center and moves GetData's rectangle relative to it.
        /// HitTestPlaque then receives the stored RoundCornerRadius.
        /// </summary>
        private bool HitTestPlaqueWithRotation(ShapePlaque shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestPlaque(r,
                                              shape.RoundCornerRadius,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Unrotated plaque: the raw click, the GetData rectangle and the stored radius are passed
        /// as they are.
        /// </summary>
        private bool HitTestPlaqueWithoutRotation(ShapePlaque shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPlaque(r,
                                              shape.RoundCornerRadius,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Selection-rectangle dispatcher for plaques.
        /// </summary>
        private bool IntersectTestPlaque(ShapePlaque shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestPlaqueWithRotation(shape, r);
            }
            else
            {
                return IntersectTestPlaqueWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Uses the body box and the physical corner radius, and lets IntersectWithPlaque apply the
        /// shape's rotation.
        /// </summary>
        private bool IntersectTestPlaqueWithRotation(ShapePlaque shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float rCorner = shape.CalculatePhysicalCornerRadius();
            return RectIntersectTester.IntersectWithPlaque(rImage,
                                                      bodyBox,
                                                      rCorner,
                                                      shape.Rotation);
        }

        /// <summary>
        /// Axis-aligned plaque intersection with the same physical radius.
        /// </summary>
        private bool IntersectTestPlaqueWithoutRotation(ShapePlaque shape, RectangleF rImage)
        {
            RectangleF bodyBox = shape.BodyBox;
            float rCorner = shape.CalculatePhysicalCornerRadius();
            return RectIntersectTester.IntersectWithPlaque(rImage,
                                                      bodyBox,
                                                      rCorner);
        }

        /// <summary>
        /// Guard and rotation branch for the jagged rectangle, whose outline comes from
        /// GetOutlinePoints(null).
        /// </summary>
        private bool HitTestJaggedRect(ShapeJaggedRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestJaggedRectWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestJaggedRectWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The outline is cloned before RelateToPoint moves the points, so the shifted coordinates
        /// land in the copy returned by ClonePoints, which is then tested as a polygon against the
        /// turned-back click.
        /// </summary>
        private bool HitTestJaggedRectWithRotation(ShapeJaggedRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints(null));
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            
            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points,
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Unrotated jagged rectangle: a cloned outline is tested as a polygon against the
        /// image-space click.
        /// </summary>
        private bool HitTestJaggedRectWithoutRotation(ShapeJaggedRectangle shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            PointF pt = new PointF(x, y);            
            return HitTester.HitTestPolygon(UtilData.ClonePoints(shape.GetOutlinePoints(null)),
                                              pt,
                                              buffer);

        }

        /// <summary>
        /// Selection-rectangle dispatcher for jagged rectangles.
        /// </summary>
        private bool IntersectTestJaggedRect(ShapeJaggedRectangle shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestJaggedRectWithRotation(shape, r);
            }
            else
            {
                return IntersectTestJaggedRectWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Unlike most rotated intersect helpers, this one rotates the copied outline forward by
        /// shape.Rotation about the center itself, and then runs an ordinary axis-aligned polygon
        /// test.
        /// </summary>
        private bool IntersectTestJaggedRectWithRotation(ShapeJaggedRectangle shape, RectangleF r)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints(null));
            // Rotating the clone, not the shape's own list, lets the test see the drawn position
            // while the shape data stays unrotated.
            UtilShapeOperation.RotatePoints(points, 
                                            shape.Rotation,
                                            shape.Center);
            return RectIntersectTester.IntersectWithPolygon(r, points);

        }

        /// <summary>
        /// Tests the cloned, unrotated outline directly.
        /// </summary>
        private bool IntersectTestJaggedRectWithoutRotation(ShapeJaggedRectangle shape, RectangleF r)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints(null));
            return RectIntersectTester.IntersectWithPolygon(r, points);

        }

        /// <summary>
        /// Text is picked through the rectangle from GetExtents, not through any glyph geometry.
        /// </summary>
        private bool HitTestText(ShapeText shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }

            if (shape.InRotation)
            {
                return HitTestTextWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestTextWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Turns the click back about the center and moves the extents box relative to it, so the
        /// rotated text box is tested as if it were upright.
        /// </summary>
        private bool HitTestTextWithRotation(ShapeText shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            // GetExtents is used here, while the rotated intersection below rotates the body box
            // instead; both describe the text's rectangle.
            RectangleF r = shape.GetExtents();
            
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestRectangle(r, pt, buffer);
        }

        /// <summary>
        /// Unrotated text: the click is compared with the extents rectangle using the buffer.
        /// </summary>
        private bool HitTestTextWithoutRotation(ShapeText shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetExtents();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestRectangle(r, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for text shapes.
        /// </summary>
        private bool IntersectTestText(ShapeText shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestTextWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestTextWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// RotateShapeBodyBox returns the rotated body box as a point list, so the test becomes a
        /// polygon test rather than a rectangle test.
        /// </summary>
        private bool IntersectTestTextWithRotation(ShapeText shape, RectangleF rImage)
        {
            List<PointF> points = UtilShapeOperation.RotateShapeBodyBox(shape);
            return RectIntersectTester.IntersectWithPolygon(rImage, points);
        }

        /// <summary>
        /// Uses RectangleF.IntersectsWith directly. Rectangles that only share an edge do not
        /// count, because that method requires a strictly positive overlap on both axes.
        /// </summary>
        private bool IntersectTestTextWithoutRotation(ShapeText shape, RectangleF rImage)
        {
            RectangleF r = shape.GetExtents();
            return r.IntersectsWith(rImage);
        }

        /// <summary>
        /// Guard and rotation branch for ovals, including the oval blur and pixelation effects,
        /// which reach this method through HitTestShape.
        /// </summary>
        private bool HitTestOval(ShapeOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestOvalWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestOvalWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The ellipse is defined by GetData's rectangle. Turning the click back about the center
        /// makes the rotated ellipse testable as an axis-aligned one.
        /// </summary>
        private bool HitTestOvalWithRotation(ShapeOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestOval(r, pt, buffer);

        }

        /// <summary>
        /// Unrotated oval: the ellipse inscribed in GetData's rectangle is tested directly against
        /// the click.
        /// </summary>
        private bool HitTestOvalWithoutRotation(ShapeOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestOval(r, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for ovals and the oval effect regions.
        /// </summary>
        private bool IntersectTestOval(ShapeOval shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestOvalWithRotation(shape, r);
            }
            else
            {
                return IntersectTestOvalWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// The ellipse is taken from the body box, and IntersectWithEllipse receives the rotation
        /// to apply.
        /// </summary>
        private bool IntersectTestOvalWithRotation(ShapeOval shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithEllipse(r, bodyBox, shape.Rotation);
            
        }


        /// <summary>
        /// Axis-aligned ellipse from the body box.
        /// </summary>
        private bool IntersectTestOvalWithoutRotation(ShapeOval shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithEllipse(r, bodyBox);
            
        }


        /// <summary>
        /// Guard and rotation branch for pie slices defined by a bounding rectangle, a start angle
        /// and a sweep.
        /// </summary>
        private bool HitTestPie(ShapePie shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestPieWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestPieWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// StartAngle and SweepAngle are passed unchanged. Because the click, not the angles, is
        /// turned back, the angles stay relative to the unrotated ellipse.
        /// </summary>
        private bool HitTestPieWithRotation(ShapePie shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestPie(r, shape.StartAngle, shape.SweepAngle, pt, buffer);

        }

        /// <summary>
        /// Unrotated pie: the rectangle and both angles are used as stored.
        /// </summary>
        private bool HitTestPieWithoutRotation(ShapePie shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPie(r, shape.StartAngle, shape.SweepAngle, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for pies.
        /// </summary>
        private bool IntersectTestPie(ShapePie shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestPieWithRotation(shape, r);
            }
            else
            {
                return IntersectTestPieWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// The body box, both angles and the rotation go to IntersectWithPie, which places the
        /// rotated slice.
        /// </summary>
        private bool IntersectTestPieWithRotation(ShapePie shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithPie(r, bodyBox, shape.StartAngle, shape.SweepAngle, shape.Rotation);

        }

        /// <summary>
        /// Axis-aligned pie intersection from the body box and angles.
        /// </summary>
        private bool IntersectTestPieWithoutRotation(ShapePie shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithPie(r, 
                                                   bodyBox,
                                                   shape.StartAngle,
                                                   shape.SweepAngle);

        }

        /// <summary>
        /// Guard and rotation branch for arcs. The tester receives angles plus a rectangle, as it
        /// does for pies.
        /// </summary>
        private bool HitTestArc(ShapeArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestArcWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestArcWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative approach as the pie: the click is turned back, the rectangle is
        /// moved relative to the center, and the angles are kept as stored.
        /// </summary>
        private bool HitTestArcWithRotation(ShapeArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            
            return HitTester.HitTestArc(r, shape.StartAngle, shape.SweepAngle, pt, buffer);

        }

        /// <summary>
        /// Unrotated arc tested against GetData's rectangle and the stored angles.
        /// </summary>
        private bool HitTestArcWithoutRotation(ShapeArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestArc(r, shape.StartAngle, shape.SweepAngle, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for arcs.
        /// </summary>
        private bool IntersectTestArc(ShapeArc shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestArcWithRotation(shape, r);
            }
            else
            {
                return IntersectTestArcWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// IntersectWithArc receives the unrotated body box, the two angles and the rotation.
        /// </summary>
        private bool IntersectTestArcWithRotation(ShapeArc shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithArc(r, 
                                                   bodyBox, 
                                                   shape.StartAngle, 
                                                   shape.SweepAngle,
                                                   shape.Rotation);

        }

        /// <summary>
        /// Axis-aligned arc test from the body box and angles.
        /// </summary>
        private bool IntersectTestArcWithoutRotation(ShapeArc shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithArc(r, 
                                                   bodyBox, 
                                                   shape.StartAngle, 
                                                   shape.SweepAngle);

        }

        private bool HitTestArc2(ShapeArc2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            //arrows doesn't support rotation
            //so no need for rotation version
            return HitTestArc2WithoutRotation(shape, x, y, buffer);            
        }

        
        /// <summary>
        /// Falls back to a straight segment from StartingPoint to EndingPoint when ShapeArc2.HasArc
        /// reports no arc, so an Arc2 without an arc can still be picked along that line. The arc
        /// case reads BodyBox directly instead of GetData.
        /// </summary>
        private bool HitTestArc2WithoutRotation(ShapeArc2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            PointF pt = new PointF(x, y);
            // HasArc is a static check that takes the shape as its argument; both branches use the
            // same image-space click and buffer.
            if (ShapeArc2.HasArc(shape))
            {
                return HitTester.HitTestArc(shape.BodyBox,
                                            shape.StartAngle,
                                            shape.SweepAngle,
                                            pt,
                                            buffer);
            }
            else
            {
                return HitTester.HitTestLine(shape.StartingPoint, shape.EndingPoint, pt, buffer);
            }
        }

        private bool IntersectTestArc2(ShapeArc2 shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            //arrows doesn't support rotation
            //so no need for rotation version
            return IntersectTestArc2WithoutRotation(shape, r);
        }


        /// <summary>
        /// Mirrors HitTestArc2WithoutRotation: an arc intersection when HasArc is true, otherwise a
        /// line intersection between the two end points.
        /// </summary>
        private bool IntersectTestArc2WithoutRotation(ShapeArc2 shape, RectangleF r)
        {
            if (ShapeArc2.HasArc(shape))
            {
                return RectIntersectTester.IntersectWithArc(r,
                                                        shape.BodyBox,
                                                        shape.StartAngle,
                                                        shape.SweepAngle);
                                                   
            }
            else
            {
                return RectIntersectTester.IntersectWithLine(r, shape.StartingPoint, shape.EndingPoint);
            }

        }

        /// <summary>
        /// Guard and rotation branch for block arcs, whose thickness comes from InnerArcSizeFactor.
        /// </summary>
        private bool HitTestBlockArc(ShapeBlockArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestBlockArcWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestBlockArcWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Turns the click back about the center and moves the rectangle relative to it. The angles
        /// and InnerArcSizeFactor are passed as stored, so the inner edge follows the same
        /// unrotated frame.
        /// </summary>
        private bool HitTestBlockArcWithRotation(ShapeBlockArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            
            return HitTester.HitTestBlockArc(r, 
                                shape.StartAngle, 
                                shape.SweepAngle, 
                                shape.InnerArcSizeFactor, 
                                pt, 
                                buffer);

        }

        /// <summary>
        /// Unrotated block arc with the rectangle, the angles and the inner size factor used
        /// directly.
        /// </summary>
        private bool HitTestBlockArcWithoutRotation(ShapeBlockArc shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestBlockArc(r, 
                                shape.StartAngle, 
                                shape.SweepAngle, 
                                shape.InnerArcSizeFactor, 
                                pt,
                                buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for block arcs.
        /// </summary>
        private bool IntersectTestBlockArc(ShapeBlockArc shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestBlockArcWithRotation(shape, r);
            }
            else
            {
                return IntersectTestBlockArcWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// IntersectWithBlockArc gets the body box, both angles, the inner size factor and the
        /// rotation.
        /// </summary>
        private bool IntersectTestBlockArcWithRotation(ShapeBlockArc shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithBlockArc(r,
                                                   bodyBox,
                                                   shape.StartAngle,
                                                   shape.SweepAngle,
                                                   shape.InnerArcSizeFactor,
                                                   shape.Rotation);

        }

        /// <summary>
        /// Axis-aligned block-arc intersection with the same parameters minus the rotation.
        /// </summary>
        private bool IntersectTestBlockArcWithoutRotation(ShapeBlockArc shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithBlockArc(r, 
                                                   bodyBox,
                                                   shape.StartAngle,
                                                   shape.SweepAngle,
                                                   shape.InnerArcSizeFactor);                                                   
        }


        /// <summary>
        /// Guard and rotation branch for chords, closed by the straight line between the arc's
        /// ends.
        /// </summary>
        private bool HitTestChord(ShapeChord shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestChordWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestChordWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative pattern as the arc, with HitTestChord as the final test.
        /// </summary>
        private bool HitTestChordWithRotation(ShapeChord shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            
            return HitTester.HitTestChord(r, shape.StartAngle, shape.SweepAngle, pt, buffer);

        }

        /// <summary>
        /// Unrotated chord test on GetData's rectangle and the stored angles.
        /// </summary>
        private bool HitTestChordWithoutRotation(ShapeChord shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestChord(r, shape.StartAngle, shape.SweepAngle, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for chords.
        /// </summary>
        private bool IntersectTestChord(ShapeChord shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestChordWithRotation(shape, r);
            }
            else
            {
                return IntersectTestChordWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Takes a ShapeArc parameter; a ShapeChord argument reaches it through an implicit
        /// conversion, and only BodyBox, the angles and Rotation are read.
        /// </summary>
        private bool IntersectTestChordWithRotation(ShapeArc shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithChord(r, 
                                                   bodyBox, 
                                                   shape.StartAngle, 
                                                   shape.SweepAngle,
                                                   shape.Rotation);

        }

        /// <summary>
        /// Axis-aligned chord intersection.
        /// </summary>
        private bool IntersectTestChordWithoutRotation(ShapeChord shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithChord(r, 
                                                   bodyBox, 
                                                   shape.StartAngle, 
                                                   shape.SweepAngle);

        }



        /// <summary>
        /// Guard and rotation branch for stadiums, whose rounded ends are sized by
        /// PhysicalArcHeight.
        /// </summary>
        private bool HitTestStadium(ShapeStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestStadiumWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestStadiumWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Turns the click back and moves GetData's rectangle relative to the center;
        /// PhysicalArcHeight is passed unchanged because it is a size, not a position.
        /// </summary>
        private bool HitTestStadiumWithRotation(ShapeStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestStadium(r, shape.PhysicalArcHeight, pt, buffer);

        }

        /// <summary>
        /// Unrotated stadium with the rectangle and arc height used directly.
        /// </summary>
        private bool HitTestStadiumWithoutRotation(ShapeStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestStadium(r, shape.PhysicalArcHeight, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for stadiums.
        /// </summary>
        private bool IntersectTestStadium(ShapeStadium shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestStadiumWithRotation(shape, r);
            }
            else
            {
                return IntersectTestStadiumWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// IntersectWithStadium receives the body box, the physical arc height and the rotation.
        /// </summary>
        private bool IntersectTestStadiumWithRotation(ShapeStadium shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithStadium(r, 
                                                       bodyBox,
                                                       shape.PhysicalArcHeight,
                                                      shape.Rotation);
            
        }


        /// <summary>
        /// Axis-aligned stadium intersection.
        /// </summary>
        private bool IntersectTestStadiumWithoutRotation(ShapeStadium shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithStadium(r,
                                                       bodyBox,
                                                       shape.PhysicalArcHeight);

            
        }

        /// <summary>
        /// Guard and rotation branch for semi-stadiums, which have a rounded end on one side chosen
        /// by Direction.
        /// </summary>
        private bool HitTestSemiStadium(ShapeSemiStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestSemiStadiumWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestSemiStadiumWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative pattern as the stadium. Direction is passed as stored, so it refers
        /// to the unrotated shape, consistent with the turned-back click.
        /// </summary>
        private bool HitTestSemiStadiumWithRotation(ShapeSemiStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            return HitTester.HitTestSemiStadium(r, shape.PhysicalArcHeight, shape.Direction, pt, buffer);

        }

        /// <summary>
        /// Unrotated semi-stadium test with the arc height and direction as stored.
        /// </summary>
        private bool HitTestSemiStadiumWithoutRotation(ShapeSemiStadium shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            PointF pt = new PointF(x, y);
            return HitTester.HitTestSemiStadium(r, shape.PhysicalArcHeight, shape.Direction, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for semi-stadiums.
        /// </summary>
        private bool IntersectTestSemiStadium(ShapeSemiStadium shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestSemiStadiumWithRotation(shape, r);
            }
            else
            {
                return IntersectTestSemiStadiumWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// The body box, arc height, direction and rotation all go to IntersectWithSemiStadium.
        /// </summary>
        private bool IntersectTestSemiStadiumWithRotation(ShapeSemiStadium shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithSemiStadium(r,
                                                       bodyBox,
                                                       shape.PhysicalArcHeight,
                                                       shape.Direction,
                                                      shape.Rotation);

        }


        /// <summary>
        /// Axis-aligned semi-stadium intersection.
        /// </summary>
        private bool IntersectTestSemiStadiumWithoutRotation(ShapeSemiStadium shape, RectangleF r)
        {
            RectangleF bodyBox = shape.BodyBox;

            return RectIntersectTester.IntersectWithSemiStadium(r,
                                                       bodyBox,
                                                       shape.PhysicalArcHeight,
                                                       shape.Direction);


        }

        /// <summary>
        /// Guard and rotation branch for free polygons, and for the polygon blur, pixelation and
        /// highlighter regions routed here by HitTestShape.
        /// </summary>
        private bool HitTestPolygon(ShapePolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestPolygonWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestPolygonWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The polygon's points come from GetData and are cloned before RelateToPoint moves them
        /// into the center-relative frame; the click is turned back about the same center.
        /// </summary>
        private bool HitTestPolygonWithRotation(ShapePolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated polygon: a cloned copy of GetData's points is tested against the image-space
        /// click.
        /// </summary>
        private bool HitTestPolygonWithoutRotation(ShapePolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for polygons and the polygon effect regions.
        /// </summary>
        private bool IntersectTestPolygon(ShapePolygon shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestPolygonWithRotation(shape, r);
            }
            else
            {
                return IntersectTestPolygonWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// RotatePolygonPoints returns the outline already rotated into its drawn position, so a
        /// plain polygon test follows.
        /// </summary>
        private bool IntersectTestPolygonWithRotation(ShapePolygon shape, RectangleF r)
        {
            List<PointF> points = UtilShapeOperation.RotatePolygonPoints(shape);        

            return RectIntersectTester.IntersectWithPolygon(r, points);

        }


        /// <summary>
        /// Unrotated polygon: GetData's points are tested directly, with no clone taken before the
        /// call.
        /// </summary>
        private bool IntersectTestPolygonWithoutRotation(ShapePolygon shape, RectangleF r)
        {
            List<PointF> points = shape.GetData();

            return RectIntersectTester.IntersectWithPolygon(r, points);                                                   
        }

        /// <summary>
        /// Reached with view coordinates from HitTestShape, so every step in this family works in
        /// view space rather than image space.
        /// </summary>
        private bool HitTestSmoothPolygon(ShapeSmoothPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestSmoothPolygonWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestSmoothPolygonWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Shape.Center is converted from image to view space before the click is rotated around it
        /// and before the interpolation points are moved relative to it, so all three share the
        /// view-space frame of the incoming click.
        /// </summary>
        private bool HitTestSmoothPolygonWithRotation(ShapeSmoothPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;
            float cx;
            float cy;
            // Without this conversion, the center would be an image-space point mixed with
            // view-space coordinates, and the rotation pivot would land in the wrong place
            // whenever the zoom or scroll is not identity.
            _picBox.FromImageToView(center.X, center.Y, out cx, out cy);
            center.X = cx;
            center.Y = cy;
            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, center);
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated smooth polygon: the cloned interpolation points are tested against the
        /// view-space click as a polygon.
        /// </summary>
        private bool HitTestSmoothPolygonWithoutRotation(ShapeSmoothPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for smooth polygons; the rectangle passed on is rView,
        /// not rImage.
        /// </summary>
        private bool IntersectTestSmoothPolygon(ShapeSmoothPolygon shape, RectangleF rView)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestSmoothPolygonWithRotation(shape, rView);
            }
            else
            {
                return IntersectTestSmoothPolygonWithoutRotation(shape, rView);
            }
        }



        /// <summary>
        /// Converts the center into view space to match rView. The interpolation points are passed
        /// as cloned, with the pivot and rotation handled by IntersectWithPolygon.
        /// </summary>
        private bool IntersectTestSmoothPolygonWithRotation(ShapeSmoothPolygon shape, RectangleF rView)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF center = shape.Center;
            float cx, cy;
            _picBox.FromImageToView(center.X, center.Y, out cx, out cy);
            center.X = cx;
                        center.Y = cy;
            return RectIntersectTester.IntersectWithPolygon(rView, points, center,
                                                            shape.Rotation);
        }


        /// <summary>
        /// Unrotated smooth polygon compared with the view-space rectangle.
        /// </summary>
        private bool IntersectTestSmoothPolygonWithoutRotation(ShapeSmoothPolygon shape, RectangleF rView)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            return RectIntersectTester.IntersectWithPolygon(rView, points);
        }

        /// <summary>
        /// Guard and rotation branch for clouds, which are tested through their outline polygon.
        /// </summary>
        private bool HitTestCloud(ShapeCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCloudWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCloudWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Clones OutlinePoints, moves the clone relative to the center and tests it against the
        /// turned-back click.
        /// </summary>
        private bool HitTestCloudWithRotation(ShapeCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);                        
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated cloud: the cloned outline is tested as a polygon in image coordinates.
        /// </summary>
        private bool HitTestCloudWithoutRotation(ShapeCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for clouds.
        /// </summary>
        private bool IntersectTestCloud(ShapeCloud shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCloudWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCloudWithoutRotation(shape, rImage);
            }
        }



        /// <summary>
        /// The cloned outline, center and rotation go to IntersectWithPolygon, which applies the
        /// rotation.
        /// </summary>
        private bool IntersectTestCloudWithRotation(ShapeCloud shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
                        
            return RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center,
                                                            shape.Rotation);
        }


        /// <summary>
        /// Axis-aligned polygon test on the cloned cloud outline.
        /// </summary>
        private bool IntersectTestCloudWithoutRotation(ShapeCloud shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
                        
            return RectIntersectTester.IntersectWithPolygon(rImage, points);
        }

        /// <summary>
        /// A hit on either the body rectangle or the tip triangle counts. The triangle is tested
        /// only after the rectangle misses, so a click on the body does no polygon work.
        /// </summary>
        private bool HitTestCalloutBoxRect(ShapeCalloutBoxRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxRectWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxRectWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The rectangle and the cloned tip triangle are both moved into the same center-relative
        /// frame as the turned-back click, so the pointer rotates together with the body.
        /// </summary>
        private bool HitTestCalloutBoxRectWithRotation(ShapeCalloutBoxRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(points, shape.Center);
            // Example: a click 2 units outside the body but inside the triangle fails the
            // rectangle test and then succeeds on the polygon, returning true.
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Unrotated callout: the GetData rectangle first, then the cloned tip triangle, both in
        /// image coordinates.
        /// </summary>
        private bool HitTestCalloutBoxRectWithoutRotation(ShapeCalloutBoxRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;
                                              
        }

        /// <summary>
        /// Selection-rectangle dispatcher for rectangular callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxRect(ShapeCalloutBoxRect shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxRectWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxRectWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The body is tested with IntersectWithRect using the rotation; the tip triangle goes to
        /// IntersectWithPolygon with the center and rotation. The first part that meets the
        /// rectangle returns true.
        /// </summary>
        private bool IntersectTestCalloutBoxRectWithRotation(ShapeCalloutBoxRect shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            if (RectIntersectTester.IntersectWithRect(rImage, r, shape.Rotation))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            if (RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center, 
                                                            shape.Rotation))
            {
                return true;
            }
            return false;
        }

        private bool IntersectTestCalloutBoxRectWithoutRotation(ShapeCalloutBoxRect shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            // IntersectsWith ignores contact along an edge only. The tip triangle is checked only
            // when the body misses.
            if (rImage.IntersectsWith(r))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);            
            if (RectIntersectTester.IntersectWithPolygon(rImage, points))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Guard and rotation branch for rounded-rectangle callouts, tested as a rounded body plus
        /// a tip triangle.
        /// </summary>
        private bool HitTestCalloutBoxRoundRect(ShapeCalloutBoxRoundRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxRoundRectWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxRoundRectWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same pattern as the rectangular callout, with HitTestRoundRectangle for the body using
        /// the stored RoundCornerRadius.
        /// </summary>
        private bool HitTestCalloutBoxRoundRectWithRotation(ShapeCalloutBoxRoundRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(points, shape.Center);

            if (!HitTester.HitTestRoundRectangle(r, shape.RoundCornerRadius, pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Unrotated rounded callout: the rounded body first, then the cloned tip triangle.
        /// </summary>
        private bool HitTestCalloutBoxRoundRectWithoutRotation(ShapeCalloutBoxRoundRect shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestRoundRectangle(r, shape.RoundCornerRadius, pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;

        }

        /// <summary>
        /// Selection-rectangle dispatcher for rounded-rectangle callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxRoundRect(ShapeCalloutBoxRoundRect shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxRoundRectWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxRoundRectWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The body uses GetData with the physical corner radius and the rotation; the tip triangle
        /// is handed over with the center and rotation.
        /// </summary>
        private bool IntersectTestCalloutBoxRoundRectWithRotation(ShapeCalloutBoxRoundRect shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            float corner = shape.CalculatePhysicalCornerRadius();
            if (RectIntersectTester.IntersectWithRoundRect(rImage, r, corner, shape.Rotation))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            if (RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center,
                                                            shape.Rotation))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned rounded body first, then the tip triangle polygon.
        /// </summary>
        private bool IntersectTestCalloutBoxRoundRectWithoutRotation(ShapeCalloutBoxRoundRect shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            float corner = shape.CalculatePhysicalCornerRadius();
            if (RectIntersectTester.IntersectWithRoundRect(rImage, r, corner))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            if (RectIntersectTester.IntersectWithPolygon(rImage, points))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Guard and rotation branch for oval callouts: an ellipse body plus a tip triangle.
        /// </summary>
        private bool HitTestCalloutBoxOval(ShapeCalloutBoxOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxOvalWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxOvalWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The rectangle and the cloned triangle are moved relative to the center and compared with
        /// the turned-back click; the ellipse goes first and the triangle only on a miss.
        /// </summary>
        private bool HitTestCalloutBoxOvalWithRotation(ShapeCalloutBoxOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(points, shape.Center);

            if (!HitTester.HitTestOval(r, pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Unrotated oval callout: the ellipse from GetData first, then the cloned tip triangle.
        /// </summary>
        private bool HitTestCalloutBoxOvalWithoutRotation(ShapeCalloutBoxOval shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.GetData();
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestOval(r,  pt, buffer))
            {
                return HitTester.HitTestPolygon(points, pt, buffer);
            }
            return true;

        }

        /// <summary>
        /// Selection-rectangle dispatcher for oval callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxOval(ShapeCalloutBoxOval shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxOvalWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxOvalWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// IntersectWithEllipse receives the rotation for the body; the triangle goes to
        /// IntersectWithPolygon with the center and rotation.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalWithRotation(ShapeCalloutBoxOval shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            if (RectIntersectTester.IntersectWithEllipse(rImage, r, shape.Rotation))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            if (RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center,
                                                            shape.Rotation))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned ellipse test, then the tip triangle.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalWithoutRotation(ShapeCalloutBoxOval shape, RectangleF rImage)
        {
            RectangleF r = shape.GetData();
            if (RectIntersectTester.IntersectWithEllipse(rImage, r))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.TipTriangle);
            if (RectIntersectTester.IntersectWithPolygon(rImage, points))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for rectangle callouts whose pointer is a single straight
        /// line.
        /// </summary>
        private bool HitTestCalloutBoxRectLine(ShapeCalloutBoxRectLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxRectLineWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxRectLineWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The pointer runs from the base point returned by GetBasePointPhysicalPosition to Tip.
        /// The body box, both pointer ends and the click are all brought into the same
        /// center-relative frame before testing.
        /// </summary>
        private bool HitTestCalloutBoxRectLineWithRotation(ShapeCalloutBoxRectLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            // Rectangle and points are relocated one by one with the ref overloads, since
            // RelateToPoint updates each value in place.
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(ref backPoint, shape.Center);
            UtilGraphic.RelateToPoint(ref tip, shape.Center);

            // The line is tested only when the body misses; a body hit returns true at once.
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                return HitTester.HitTestLine(backPoint, tip, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Unrotated line callout: the body box, then the segment from base point to tip, all in
        /// image coordinates.
        /// </summary>
        private bool HitTestCalloutBoxRectLineWithoutRotation(ShapeCalloutBoxRectLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                return HitTester.HitTestLine(backPoint, tip, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for single-line rectangle callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine(ShapeCalloutBoxRectLine shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxRectLineWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxRectLineWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The body is checked with the rotation. If it misses, the pointer ends are rotated
        /// forward to their drawn positions, because IntersectWithLine has no rotation argument.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLineWithRotation(ShapeCalloutBoxRectLine shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithRect(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            // RotatePoint receives the converted value, so it works in radians. Example: a
            // rotation of 90 degrees becomes about 1.5708.
            double angle = UnitConverter.Degree2Radian(shape.Rotation);
            
            // Both pointer ends turn about the shape center by the same angle, so the segment
            // keeps its length and moves with the body.
            UtilGraphic.RotatePoint(center, ref tip, angle);
            UtilGraphic.RotatePoint(center, ref backPoint, angle);

            if (RectIntersectTester.IntersectWithLine(rImage, tip, backPoint))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned body with IntersectsWith, then the base-to-tip segment.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLineWithoutRotation(ShapeCalloutBoxRectLine shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (rImage.IntersectsWith(r))
            {
                return true;
            }
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();            
            if (RectIntersectTester.IntersectWithLine(rImage, tip, backPoint))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for rectangle callouts whose pointer bends once at MidPoint.
        /// </summary>
        private bool HitTestCalloutBoxRectLine2(ShapeCalloutBoxRectLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxRectLine2WithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxRectLine2WithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Tip, MidPoint and base point are relocated relative to the center along with the body
        /// box and the turned-back click. The pointer is treated as the two segments base-to-mid
        /// and mid-to-tip.
        /// </summary>
        private bool HitTestCalloutBoxRectLine2WithRotation(ShapeCalloutBoxRectLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();

            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(ref backPoint, shape.Center);
            UtilGraphic.RelateToPoint(ref mid, shape.Center);
            UtilGraphic.RelateToPoint(ref tip, shape.Center);

            // Order of checks: body rectangle, then base-to-mid, then mid-to-tip. The first
            // success returns true, so later segments are skipped.
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, mid, pt, buffer))
                {
                    return HitTester.HitTestLine(mid, tip, pt, buffer);         
                }
            }
            return true;
        }

        /// <summary>
        /// Unrotated two-segment callout, with the same order of checks in image coordinates.
        /// </summary>
        private bool HitTestCalloutBoxRectLine2WithoutRotation(ShapeCalloutBoxRectLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();

            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, mid, pt, buffer))
                {
                    return HitTester.HitTestLine(mid, tip, pt, buffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for two-segment rectangle callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine2(ShapeCalloutBoxRectLine2 shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxRectLine2WithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxRectLine2WithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The body is checked with the rotation; on a miss, the three pointer points are rotated
        /// forward about the center, and the two segments are tested with IntersectWithLine.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine2WithRotation(ShapeCalloutBoxRectLine2 shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithRect(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            double angle = UnitConverter.Degree2Radian(shape.Rotation);

            // The angle comes from Degree2Radian just above, and the same angle and pivot are used
            // for all three points so the bent pointer keeps its shape.
            UtilGraphic.RotatePoint(center, ref tip, angle);
            UtilGraphic.RotatePoint(center, ref mid, angle);
            UtilGraphic.RotatePoint(center, ref backPoint, angle);

            if (RectIntersectTester.IntersectWithLine(rImage, tip, mid) ||
                RectIntersectTester.IntersectWithLine(rImage, mid, backPoint))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned body, then the two pointer segments; || stops after the first segment that
        /// meets the rectangle.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine2WithoutRotation(ShapeCalloutBoxRectLine2 shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (rImage.IntersectsWith(r))
            {
                return true;
            }
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            if (RectIntersectTester.IntersectWithLine(rImage, tip, mid) ||
                RectIntersectTester.IntersectWithLine(rImage, mid, backPoint))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for rectangle callouts with a line pointer plus a separate bar
        /// segment.
        /// </summary>
        private bool HitTestCalloutBoxRectLine1Bar(ShapeCalloutBoxRectLine1Bar shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxRectLine1BarWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxRectLine1BarWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The bar's two ends come from CalcPhysicalPositionForBarPoints. They are relocated
        /// together with the body, tip and base point, so all parts rotate as one.
        /// </summary>
        private bool HitTestCalloutBoxRectLine1BarWithRotation(ShapeCalloutBoxRectLine1Bar shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            // The new PointF values above are only initial assignments; the out call overwrites
            // both.
            shape.CalcPhysicalPositionForBarPoints(out p1, out p2);


            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(ref backPoint, shape.Center);
            UtilGraphic.RelateToPoint(ref tip, shape.Center);
            UtilGraphic.RelateToPoint(ref p1, shape.Center);
            UtilGraphic.RelateToPoint(ref p2, shape.Center);

            // Order of checks: body, then the base-to-tip line, then the bar from p1 to p2. Each
            // later test runs only when the earlier ones miss.
            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, tip, pt, buffer))
                {
                    return HitTester.HitTestLine(p1, p2, pt, buffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Unrotated version of the bar callout, with the same three-step order in image
        /// coordinates.
        /// </summary>
        private bool HitTestCalloutBoxRectLine1BarWithoutRotation(ShapeCalloutBoxRectLine1Bar shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            shape.CalcPhysicalPositionForBarPoints(out p1, out p2);
            
            PointF pt = new PointF(x, y);

            if (!HitTester.HitTestRectangle(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, tip, pt, buffer))
                {
                    return HitTester.HitTestLine(p1, p2, pt, buffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for bar callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine1Bar(ShapeCalloutBoxRectLine1Bar shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxRectLine1BarWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxRectLine1BarWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The body is checked with the rotation; on a miss, the tip, base point and both bar ends
        /// are rotated forward to their drawn positions before the two segment tests.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine1BarWithRotation(ShapeCalloutBoxRectLine1Bar shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithRect(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            shape.CalcPhysicalPositionForBarPoints(out p1, out p2);
            // The angle is converted once and shared by all four RotatePoint calls below.
            double angle = UnitConverter.Degree2Radian(shape.Rotation);

            UtilGraphic.RotatePoint(center, ref tip, angle);
            UtilGraphic.RotatePoint(center, ref backPoint, angle);
            UtilGraphic.RotatePoint(center, ref p1, angle);
            UtilGraphic.RotatePoint(center, ref p2, angle);

            if (RectIntersectTester.IntersectWithLine(rImage, backPoint, tip))
            {
                return true;
            }
            if (RectIntersectTester.IntersectWithLine(rImage, p1, p2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned body, then the pointer line, then the bar segment.
        /// </summary>
        private bool IntersectTestCalloutBoxRectLine1BarWithoutRotation(ShapeCalloutBoxRectLine1Bar shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (rImage.IntersectsWith(r))
            {
                return true;
            }
            PointF tip = shape.Tip;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            PointF p1 = new PointF();
            PointF p2 = new PointF();
            shape.CalcPhysicalPositionForBarPoints(out p1, out p2);

            if (RectIntersectTester.IntersectWithLine(rImage, backPoint, tip))
            {
                return true;
            }
            if (RectIntersectTester.IntersectWithLine(rImage, p1, p2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for oval callouts whose pointer is a curve given by
        /// CurvePoints.
        /// </summary>
        private bool HitTestCalloutBoxOvalCurve(ShapeCalloutBoxOvalCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxOvalCurveWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxOvalCurveWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Tests the ellipse first in the center-relative frame. The curve points are cloned and
        /// moved only after the ellipse misses, and are then tested as an open polyline rather than
        /// a closed polygon.
        /// </summary>
        private bool HitTestCalloutBoxOvalCurveWithRotation(ShapeCalloutBoxOvalCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);            

            if (HitTester.HitTestOval(r, pt, buffer))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.CurvePoints);
            UtilGraphic.RelateToPoint(points, shape.Center);
            
            return HitTester.HitTestPolyline(points, pt, buffer);
        }

        /// <summary>
        /// Unrotated curve callout: the ellipse from the body box, then the cloned curve as a
        /// polyline.
        /// </summary>
        private bool HitTestCalloutBoxOvalCurveWithoutRotation(ShapeCalloutBoxOvalCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF pt = new PointF(x, y);            
            if (HitTester.HitTestOval(r, pt, buffer))
            {
                return true;
            }
            return HitTester.HitTestPolyline(UtilData.ClonePoints(shape.CurvePoints), pt, buffer);
            
        }

        /// <summary>
        /// Selection-rectangle dispatcher for curve-pointer oval callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalCurve(ShapeCalloutBoxOvalCurve shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxOvalCurveWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxOvalCurveWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The rotated body is tested as a rectangle with IntersectWithRect. The cloned curve
        /// points are then rotated forward about the center and tested as an open polyline.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalCurveWithRotation(ShapeCalloutBoxOvalCurve shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithRect(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            List<PointF> points = UtilData.ClonePoints(shape.CurvePoints);            
            // Rotating the clone places the curve where it is drawn, which IntersectWithPolyline
            // needs because it receives no rotation.
            UtilShapeOperation.RotatePoints(points, shape.Rotation, center);
            
            if (RectIntersectTester.IntersectWithPolyline(rImage, points))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned ellipse, then the cloned curve as a polyline.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalCurveWithoutRotation(ShapeCalloutBoxOvalCurve shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithEllipse(rImage, r))
            {
                return true;
            }
            List<PointF> points = UtilData.ClonePoints(shape.CurvePoints);
                        
            if (RectIntersectTester.IntersectWithPolyline(rImage, points))
            {
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// Guard and rotation branch for oval callouts with a straight pointer line.
        /// </summary>
        private bool HitTestCalloutBoxOvalLine(ShapeCalloutBoxOvalLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxOvalLineWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxOvalLineWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The ellipse and the tip are moved into the center-relative frame, and the click is
        /// turned back about the center. The pointer is tested as the line from frontPt to the tip
        /// only when the ellipse misses.
        /// </summary>
        private bool HitTestCalloutBoxOvalLineWithRotation(ShapeCalloutBoxOvalLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(ref tip, shape.Center);
            // The pointer's start is the literal point (0, 0) in the frame produced by
            // RelateToPoint around shape.Center; the unrotated variant starts it at the body box
            // center instead.
            PointF frontPt = new PointF(0, 0);

            if (!HitTester.HitTestOval(r, pt, buffer))
            {
                return HitTester.HitTestLine(frontPt, tip, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Unrotated oval-line callout: the pointer starts at the body box center and ends at Tip.
        /// </summary>
        private bool HitTestCalloutBoxOvalLineWithoutRotation(ShapeCalloutBoxOvalLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            // CalcRectangleFCenter gives the middle of the body box. Example: a box at (10, 20)
            // that is 40 wide and 30 high gives (30, 35).
            PointF frontPoint = UtilGraphic.CalcRectangleFCenter(r);

            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestOval(r, pt, buffer))
            {
                return HitTester.HitTestLine(frontPoint, tip, pt, buffer);
            }
            return true;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for oval-line callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLine(ShapeCalloutBoxOvalLine shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxOvalLineWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxOvalLineWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The ellipse is tested with the rotation first. The pointer is then built as a two-point
        /// polyline from tip to center and rotated forward about the center.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLineWithRotation(ShapeCalloutBoxOvalLine shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithEllipse(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            PointF tip = shape.Tip;
            // Rotating the center about itself leaves it in place, so in effect only the tip
            // moves.
            List<PointF> polyPoints = new List<PointF>();
            polyPoints.Add(tip);
            polyPoints.Add(center);            
            
            UtilShapeOperation.RotatePoints(polyPoints, shape.Rotation, center);
             
                       
            if (RectIntersectTester.IntersectWithPolyline(rImage, polyPoints))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned ellipse, then the straight line from Tip to the shape center.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLineWithoutRotation(ShapeCalloutBoxOvalLine shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithEllipse(rImage, r))
            {
                return true;
            }
            PointF tip = shape.Tip;
            PointF center = shape.Center;            
            if (RectIntersectTester.IntersectWithLine(rImage, tip, center))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for oval callouts whose pointer bends once at MidPoint.
        /// </summary>
        private bool HitTestCalloutBoxOvalLine2(ShapeCalloutBoxOvalLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutBoxOvalLine2WithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutBoxOvalLine2WithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The body box, base point, midpoint and tip are all relocated relative to the center
        /// alongside the turned-back click. The order of checks is ellipse, then base-to-mid, then
        /// mid-to-tip.
        /// </summary>
        private bool HitTestCalloutBoxOvalLine2WithRotation(ShapeCalloutBoxOvalLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            

            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);
            UtilGraphic.RelateToPoint(ref r, shape.Center);
            UtilGraphic.RelateToPoint(ref backPoint, shape.Center);
            UtilGraphic.RelateToPoint(ref mid, shape.Center);
            UtilGraphic.RelateToPoint(ref tip, shape.Center);

            if (!HitTester.HitTestOval(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, mid, pt, buffer))
                {
                    return HitTester.HitTestLine(mid, tip, pt, buffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Unrotated two-segment oval callout with the same order of checks in image coordinates.
        /// </summary>
        private bool HitTestCalloutBoxOvalLine2WithoutRotation(ShapeCalloutBoxOvalLine2 shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            PointF pt = new PointF(x, y);
            if (!HitTester.HitTestOval(r, pt, buffer))
            {
                if (!HitTester.HitTestLine(backPoint, mid, pt, buffer))
                {
                    return HitTester.HitTestLine(mid, tip, pt, buffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for two-segment oval callouts.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLine2(ShapeCalloutBoxOvalLine2 shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutBoxOvalLine2WithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutBoxOvalLine2WithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The ellipse is checked with the rotation first; on a miss, the three pointer points are
        /// rotated forward and tested as one polyline.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLine2WithRotation(ShapeCalloutBoxOvalLine2 shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithEllipse(rImage, r, shape.Rotation))
            {
                return true;
            }
            PointF center = shape.Center;
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            // Listed in drawing order tip, mid, base, so the polyline covers exactly the two
            // pointer segments.
            List<PointF> polyPoints = new List<PointF>();
            polyPoints.Add(tip);
            polyPoints.Add(mid);
            polyPoints.Add(backPoint);
                        
            UtilShapeOperation.RotatePoints(polyPoints, shape.Rotation, center);

            if (RectIntersectTester.IntersectWithPolyline(rImage, polyPoints))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Axis-aligned ellipse, then the two pointer segments, each tested with IntersectWithLine.
        /// </summary>
        private bool IntersectTestCalloutBoxOvalLine2WithoutRotation(ShapeCalloutBoxOvalLine2 shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;
            if (RectIntersectTester.IntersectWithEllipse(rImage, r))
            {
                return true;
            }
            PointF tip = shape.Tip;
            PointF mid = shape.MidPoint;
            PointF backPoint = shape.GetBasePointPhysicalPosition();
            
            if (RectIntersectTester.IntersectWithLine(rImage, tip, mid) ||
                RectIntersectTester.IntersectWithLine(rImage, mid, backPoint))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Guard and rotation branch for cloud callouts, which consist of a cloud outline plus a
        /// set of small oval tips from GetOvalTips.
        /// </summary>
        private bool HitTestCalloutCloud(ShapeCalloutCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCalloutCloudWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCalloutCloudWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The cloned outline is tested first in the center-relative frame. Only if it misses are
        /// the oval tips tested one by one, and the first tip hit returns true.
        /// </summary>
        private bool HitTestCalloutCloudWithRotation(ShapeCalloutCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);

            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            if (HitTester.HitTestPolygon(points, pt, buffer))
            {
                return true;
            }
            // Each tip rectangle is copied into r1 because a foreach iteration variable cannot be
            // passed by ref. The copy is then moved into the center-relative frame.
            foreach (RectangleF r in shape.GetOvalTips())
            {
                RectangleF r1 = r;
                UtilGraphic.RelateToPoint(ref r1, shape.Center);
                if (HitTester.HitTestOval(r1, pt, buffer))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unrotated cloud callout: the outline polygon first, then each oval tip rectangle as
        /// given.
        /// </summary>
        private bool HitTestCalloutCloudWithoutRotation(ShapeCalloutCloud shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);

            PointF pt = new PointF(x, y);
            if (HitTester.HitTestPolygon(points, pt, buffer))
            {
                return true;
            }
            foreach (RectangleF r in shape.GetOvalTips())
            {                
                if (HitTester.HitTestOval(r, pt, buffer))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Selection-rectangle dispatcher for cloud callouts.
        /// </summary>
        private bool IntersectTestCalloutCloud(ShapeCalloutCloud shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCalloutCloudWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestCalloutCloudWithoutRotation(shape, rImage);
            }
        }



        /// <summary>
        /// The cloned outline is tested with the center and rotation, then each oval tip is tested
        /// with the shape's rotation; the first part that meets the rectangle ends the search.
        /// </summary>
        private bool IntersectTestCalloutCloudWithRotation(ShapeCalloutCloud shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);

            if (RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center,
                                                            shape.Rotation))
            {
                return true;
            }
            // GetOvalTips is called again here, separately from the hit test, so the tips reflect
            // the shape's current state.
            foreach (RectangleF r in shape.GetOvalTips())
            {             
                if (RectIntersectTester.IntersectWithEllipse(rImage, r, shape.Rotation))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Axis-aligned outline, then each oval tip as an axis-aligned ellipse.
        /// </summary>
        private bool IntersectTestCalloutCloudWithoutRotation(ShapeCalloutCloud shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);

            if (RectIntersectTester.IntersectWithPolygon(rImage, points))
            {
                return true;
            }
            foreach (RectangleF r in shape.GetOvalTips())
            {                
                if (RectIntersectTester.IntersectWithEllipse(rImage, r))
                {
                    return true;
                }
            }
            return false;
        }

         /// <summary>
         /// Guard and rotation branch shared by the eight block types (cross, stripe, trapezoid and
         /// so on), all of which are tested through OutlinePoints.
         /// </summary>
         private bool HitTestBlock(ShapeBlock shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestBlockWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestBlockWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Clones the outline, moves it relative to the center and compares it with the turned-back
        /// click as a polygon.
        /// </summary>
        private bool HitTestBlockWithRotation(ShapeBlock shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated block: the cloned outline is tested against the image-space click.
        /// </summary>
        private bool HitTestBlockWithoutRotation(ShapeBlock shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);            
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for block shapes.
        /// </summary>
        private bool IntersectTestBlock(ShapeBlock shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestBlockWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestBlockWithoutRotation(shape, rImage);
            }
        }


        /// <summary>
        /// The cloned outline, center and rotation go to IntersectWithPolygon, which applies the
        /// rotation.
        /// </summary>
        private bool IntersectTestBlockWithRotation(ShapeBlock shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            
            return RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center, 
                                                            shape.Rotation);
        }


        /// <summary>
        /// Axis-aligned polygon test on the cloned block outline.
        /// </summary>
        private bool IntersectTestBlockWithoutRotation(ShapeBlock shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            return RectIntersectTester.IntersectWithPolygon(rImage, points);
        }

        /// <summary>
        /// Guard and rotation branch shared by all the block-arrow variants listed in HitTestShape.
        /// </summary>
        private bool HitTestBlockArrow(ShapeBlockArrow shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestBlockArrowWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestBlockArrowWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Same center-relative polygon test as the block shapes, using the arrow's OutlinePoints.
        /// </summary>
        private bool HitTestBlockArrowWithRotation(ShapeBlockArrow shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated arrow: the cloned outline is tested as a polygon.
        /// </summary>
        private bool HitTestBlockArrowWithoutRotation(ShapeBlockArrow shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for block arrows.
        /// </summary>
        private bool IntersectTestBlockArrow(ShapeBlockArrow shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestBlockArrowWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestBlockArrowWithoutRotation(shape, rImage);
            }
        }


        /// <summary>
        /// IntersectWithPolygon receives the cloned outline with the center and rotation.
        /// </summary>
        private bool IntersectTestBlockArrowWithRotation(ShapeBlockArrow shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);

            return RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center,
                                                            shape.Rotation);
        }


        /// <summary>
        /// Axis-aligned polygon test on the cloned arrow outline.
        /// </summary>
        private bool IntersectTestBlockArrowWithoutRotation(ShapeBlockArrow shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            return RectIntersectTester.IntersectWithPolygon(rImage, points);
        }

        /// <summary>
        /// Guard and rotation branch for straight lines, which are tested as an open polyline
        /// rather than a closed polygon.
        /// </summary>
        private bool HitTestLine(ShapeLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestLineWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestLineWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The outline points are cloned and moved relative to the center, and the click is turned
        /// back about the same center before the polyline test.
        /// </summary>
        private bool HitTestLineWithRotation(ShapeLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            // GetOutlinePoints is called here without an argument, unlike the jagged rectangle's
            // GetOutlinePoints(null).
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints());
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolyline(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated line: the cloned outline is tested as a polyline in image coordinates.
        /// </summary>
        private bool HitTestLineWithoutRotation(ShapeLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints());
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolyline(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for straight lines.
        /// </summary>
        private bool IntersectTestLine(ShapeLine shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestLineWithRotation(shape, r);
            }
            else
            {
                return IntersectTestLineWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// Rotates the cloned outline forward by shape.Rotation about the center, then tests it as
        /// a polyline with no further rotation.
        /// </summary>
        private bool IntersectTestLineWithRotation(ShapeLine shape, RectangleF r)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints());
            UtilShapeOperation.RotatePoints(points, shape.Rotation, shape.Center);
            return RectIntersectTester.IntersectWithPolyline(r, points);

        }

        /// <summary>
        /// Axis-aligned polyline test on the cloned outline.
        /// </summary>
        private bool IntersectTestLineWithoutRotation(ShapeLine shape, RectangleF rTest)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetOutlinePoints());
            
            return RectIntersectTester.IntersectWithPolyline(rTest, points);
        }

        /// <summary>
        /// Guard and rotation branch for elbow lines, whose bend points come from GetData.
        /// </summary>
        private bool HitTestElbowLine(ShapeElbowLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestElbowLineWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestElbowLineWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Clones GetData's points and moves them relative to the center; the click is turned back,
        /// and the points are tested as a polyline so the elbow is followed segment by segment.
        /// </summary>
        private bool HitTestElbowLineWithRotation(ShapeElbowLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolyline(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated elbow line tested as a polyline in image coordinates.
        /// </summary>
        private bool HitTestElbowLineWithoutRotation(ShapeElbowLine shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolyline(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for elbow lines.
        /// </summary>
        private bool IntersectTestElbowLine(ShapeElbowLine shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestElbowLineWithRotation(shape, r);
            }
            else
            {
                return IntersectTestElbowLineWithoutRotation(shape, r);
            }
        }

        /// <summary>
        /// The cloned points are rotated forward about the center into their drawn position, then
        /// tested as a polyline.
        /// </summary>
        private bool IntersectTestElbowLineWithRotation(ShapeElbowLine shape, RectangleF r)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            UtilShapeOperation.RotatePoints(points, shape.Rotation, shape.Center);
            return RectIntersectTester.IntersectWithPolyline(r, points);

        }

        /// <summary>
        /// Axis-aligned polyline test on the cloned elbow points.
        /// </summary>
        private bool IntersectTestElbowLineWithoutRotation(ShapeElbowLine shape, RectangleF rTest)
        {
            List<PointF> points = UtilData.ClonePoints(shape.GetData());
            
            return RectIntersectTester.IntersectWithPolyline(rTest, points);
        }

        /// <summary>
        /// Guard and rotation branch for Bezier curves and cardinal splines. HitTestShape passes
        /// view coordinates here, so everything below works in view space.
        /// </summary>
        private bool HitTestCurve(ShapeCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestCurveWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestCurveWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// The interpolation points are cloned, and the center is converted from image to view
        /// space so that the click, the pivot and the points share one frame before the backward
        /// rotation and the polyline test.
        /// </summary>
        private bool HitTestCurveWithRotation(ShapeCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;
            float cx;
            float cy;
            // The pivot must be in view space: rotating a view-space click about an image-space
            // center would place it wrongly whenever the view is zoomed or scrolled.
            _picBox.FromImageToView(center.X, center.Y, out cx, out cy);
            center.X = cx;
            center.Y = cy;
            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, center);
            return HitTester.HitTestPolyline(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated curve: the cloned interpolation points are tested against the view-space click
        /// as a polyline.
        /// </summary>
        private bool HitTestCurveWithoutRotation(ShapeCurve shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolyline(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for curves; rTest here is the view-space rectangle.
        /// </summary>
        private bool IntersectTestCurve(ShapeCurve shape, RectangleF rTest)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestCurveWithRotation(shape, rTest);
            }
            else
            {
                return IntersectTestCurveWithoutRotation(shape, rTest);
            }
        }

        /// <summary>
        /// Converts the center into view space, then rotates the cloned points forward about it and
        /// tests them as a polyline against the view rectangle.
        /// </summary>
        private bool IntersectTestCurveWithRotation(ShapeCurve shape, RectangleF rTest)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);
            PointF center = shape.Center;
            float cx, cy;
            _picBox.FromImageToView(center.X, center.Y, out cx, out cy);
            center.X = cx;
            center.Y = cy;
            SimpleTransformer transformer = new SimpleTransformer();
            // The positive rotation turns the points forward to their drawn positions, the
            // opposite of the hit test, which turns the click backward.
            transformer.Init(shape.Rotation, center.X, center.Y);
            transformer.TransformPoints(points);

            return RectIntersectTester.IntersectWithPolyline(rTest, points);

        }

        /// <summary>
        /// Axis-aligned polyline test on the cloned interpolation points.
        /// </summary>
        private bool IntersectTestCurveWithoutRotation(ShapeCurve shape, RectangleF rTest)
        {
            List<PointF> points = UtilData.ClonePoints(shape.InterpolationPoints);

            return RectIntersectTester.IntersectWithPolyline(rTest, points);
        }

        
        /// <summary>
        /// No rotation branch. The dimension line, the optional witness lines and the text-box
        /// polygon are read in image coordinates and tested in that order, and the first success
        /// returns true.
        /// </summary>
        private bool HitTestLinearDimension(ShapeLinearDimension shape,
                                              float x, float y, float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            
            PointF pt = new PointF(x, y);
            // One pair of locals serves as the out targets for both witness lines; the second call
            // overwrites the first pair.
            PointF dimLineStart = new PointF(), dimLineEnd = new PointF();
            if (HitTester.HitTestLine(shape.StartAt, shape.EndAt, pt, buffer))
            {
                return true;                
            }
            // Witness lines are tested only when HasWitnessLine is set; otherwise only the
            // dimension line and the text box can be hit.
            if (shape.HasWitnessLine)
            {
                shape.GetStartWitnesslLine(out dimLineStart, out dimLineEnd);
            
                if (HitTester.HitTestLine(dimLineStart, dimLineEnd, pt, buffer))
                {
                    return true;
                }
            
                shape.GetEndWitnessLine(out dimLineStart, out dimLineEnd);
                if (HitTester.HitTestLine(dimLineStart, dimLineEnd, pt, buffer))
                {
                    return true;
                }
            }
            // The text box is tested in every case, so a click on the label alone still picks the
            // dimension.
            if (HitTester.HitTestPolygon(shape.TextBoxPolygon, pt, buffer))
            {
                return true;
            }
            return false;
                
        }

        /// <summary>
        /// Same three parts and order as the hit test, using line and polygon intersection with the
        /// selection rectangle.
        /// </summary>
        private bool IntersectTestLinearDimension(ShapeLinearDimension shape,
                                              RectangleF rTest)
        {
            PointF dimLineStart = new PointF(), dimLineEnd = new PointF();
            if (shape == null)
            {
                return false;
            }
            if (RectIntersectTester.IntersectWithLine(rTest, shape.StartAt, shape.EndAt))
            {
                return true;
            }
            if (shape.HasWitnessLine)
            {
                shape.GetStartWitnesslLine(out dimLineStart, out dimLineEnd);

                if (RectIntersectTester.IntersectWithLine(rTest, dimLineStart, dimLineEnd))
                {
                    return true;
                }

                shape.GetEndWitnessLine(out dimLineStart, out dimLineEnd);
                if (RectIntersectTester.IntersectWithLine(rTest, dimLineStart, dimLineEnd))
                {
                    return true;
                }
            }
            if (RectIntersectTester.IntersectWithPolygon(rTest, shape.TextBoxPolygon))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Three parts can be hit: the polyline from StartPoint through MidPoint to PointTo, the
        /// label extents, and the associated shape's extents when HasAssociatedShape is set.
        /// </summary>
        private bool HitTestLeaderLine(ShapeLeaderLine shape,
                                              float x, float y, float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            PointF pt = new PointF(x,y);
            // A temporary three-point list forms the leader path, so the bend at MidPoint is
            // followed as two segments.
            if (HitTester.HitTestPolyline(new List<PointF>() { shape.StartPoint, shape.MidPoint, shape.PointTo },
                                          pt,
                                          buffer))
            {
                return true;                
            }
            // The label uses RectangleF.Contains, so the buffer does not widen it: a click just
            // outside the label misses it even when it lies within the buffer.
            if (shape.LabelExtents.Contains(pt))
            {
                return true;
            }
            // The associated shape's extents count only when HasAssociatedShape is set, and they
            // are tested as a rectangle with the buffer.
            if (shape.HasAssociatedShape && 
                HitTester.HitTestRectangle(shape.AssociatedShapeExtents, pt, buffer))
            {
                return true;                
            }
            return false;
         
        }

        /// <summary>
        /// Intersection counterpart of the leader-line hit test, with the same three parts in the
        /// same order.
        /// </summary>
        private bool IntersectTestLeaderLine(ShapeLeaderLine shape,
                                              RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            List<PointF> points = new List<PointF>();
            points.Add(shape.StartPoint);
            points.Add(shape.MidPoint);
            points.Add(shape.PointTo);
            
            if (RectIntersectTester.IntersectWithPolyline(rImage, points))
            {
                return true;
            }
            // A rotation of 0 makes IntersectWithRect an axis-aligned overlap test of the label
            // box.
            if (RectIntersectTester.IntersectWithRect(rImage, shape.LabelExtents, 0))
            {
                return true;
            }
            if (shape.HasAssociatedShape && 
                RectIntersectTester.IntersectWithRect(rImage, shape.AssociatedShapeExtents, 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests the two extension lines when HasExtensionLine is set, then the dimension arc, then
        /// the text-box polygon; the first success returns true.
        /// </summary>
        private bool HitTestAngularDimension(ShapeAngularDimension shape,
                                              float x, float y, float buffer)
        {            
            if (shape == null)
            {
                return false;
            }

            PointF pt = new PointF(x, y);
            if (shape.AngularDimensionSettings.ExtensionLine.HasExtensionLine)
            {
                List<PointF> line1 = shape.GetFirstExtensionLine();
                List<PointF> line2 = shape.GetSecondExtensionLine();
                if (HitTester.HitTestPolyline(line1, pt, buffer))
                {
                    return true;
                }
                if (HitTester.HitTestPolyline(line2, pt, buffer))
                {
                    return true;
                }
            }
            
            RectangleF r = new RectangleF();
            double startAngle = 0, sweepAngle = 0;
            // GetTransientData fills the arc's bounding rectangle and its start and sweep angles
            // as doubles; the initial values above are overwritten, since out parameters must be
            // assigned by the callee.
            shape.GetTransientData(out r, out startAngle, out sweepAngle);
            if (HitTester.HitTestArc(r, startAngle, sweepAngle, pt, buffer))
            {
                return true;
            }
           
            // The text box is always tested, so the angle label alone can pick the dimension.
            if (HitTester.HitTestPolygon(shape.TextBoxPolygon, pt, buffer))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Same parts and order as the hit test, using polyline, arc and polygon intersection with
        /// the image-space rectangle.
        /// </summary>
        private bool IntersectTestAngularDimension(ShapeAngularDimension shape,
                                              RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }

            if (shape.AngularDimensionSettings.ExtensionLine.HasExtensionLine)
            {
                List<PointF> line1 = shape.GetFirstExtensionLine();
                List<PointF> line2 = shape.GetSecondExtensionLine();
                if (RectIntersectTester.IntersectWithPolyline(rImage, line1))
                {
                    return true;
                }
                if (RectIntersectTester.IntersectWithPolyline(rImage, line2))
                {
                    return true;
                }
            }
           
            RectangleF r = new RectangleF();
            double startAngle = 0, sweepAngle = 0;            
            shape.GetTransientData(out r, out startAngle, out sweepAngle);
            if (RectIntersectTester.IntersectWithArc(rImage, r, startAngle, sweepAngle))
            {
                return true;
            }            
            if (RectIntersectTester.IntersectWithPolygon(rImage, shape.TextBoxPolygon))
            {
                return true;
            }            
            return false;
            
        }
        /// <summary>
        /// Guard and rotation branch shared by the triangle, hexagon, diamond and star types, all
        /// tested through OutlinePoints.
        /// </summary>
        private bool HitTestRegularPolygon(ShapeRegularPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return HitTestRegularPolygonWithRotation(shape, x, y, buffer);
            }
            else
            {
                return HitTestRegularPolygonWithoutRotation(shape, x, y, buffer);
            }
        }

        /// <summary>
        /// Clones the outline, moves it relative to the center and tests it against the turned-back
        /// click as a polygon.
        /// </summary>
        private bool HitTestRegularPolygonWithRotation(ShapeRegularPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            PointF pt = new PointF(x, y);
            PointF center = shape.Center;

            SimpleTransformer transformer = new SimpleTransformer();
            transformer.Init(-1 * shape.Rotation, center.X, center.Y);
            transformer.TransformPointAroundCenter(ref pt);

            UtilGraphic.RelateToPoint(points, shape.Center);
            return HitTester.HitTestPolygon(points, pt, buffer);

        }

        /// <summary>
        /// Unrotated regular polygon, tested as the cloned outline in image coordinates.
        /// </summary>
        private bool HitTestRegularPolygonWithoutRotation(ShapeRegularPolygon shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            PointF pt = new PointF(x, y);
            return HitTester.HitTestPolygon(points, pt, buffer);
        }

        /// <summary>
        /// Selection-rectangle dispatcher for regular polygons and stars.
        /// </summary>
        private bool IntersectTestRegularPolygon(ShapeRegularPolygon shape, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            if (shape.InRotation)
            {
                return IntersectTestRegularPolygonWithRotation(shape, rImage);
            }
            else
            {
                return IntersectTestRegularPolygonWithoutRotation(shape, rImage);
            }
        }

        /// <summary>
        /// The cloned outline, center and rotation go to IntersectWithPolygon, which applies the
        /// rotation.
        /// </summary>
        private bool IntersectTestRegularPolygonWithRotation(ShapeRegularPolygon shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);
            
            return RectIntersectTester.IntersectWithPolygon(rImage, points, shape.Center, 
                                                            shape.Rotation);
        }


        /// <summary>
        /// Axis-aligned polygon test on the cloned outline.
        /// </summary>
        private bool IntersectTestRegularPolygonWithoutRotation(ShapeRegularPolygon shape, RectangleF rImage)
        {
            List<PointF> points = UtilData.ClonePoints(shape.OutlinePoints);            
            return RectIntersectTester.IntersectWithPolygon(rImage, points);
        }

        /// <summary>
        /// InRotation is never consulted, so a scale bar is always treated as axis-aligned.
        /// </summary>
        private bool HitTestScaleBar(ShapeScaleBar shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            if (shape == null)
            {
                return false;
            }
          

          
                return HitTestScaleBarWithoutRotation(shape, x, y, buffer);
            
        }

      
        /// <summary>
        /// A hit on either the bar body box or the text rectangle counts; || skips the text test
        /// once the body is hit.
        /// </summary>
        private bool HitTestScaleBarWithoutRotation(ShapeScaleBar shape,
                                        float x,
                                        float y,
                                        float buffer)
        {
            RectangleF r = shape.BodyBox;
            PointF pt = new PointF(x, y);

            if (HitTester.HitTestRectangle(r, pt, buffer) || 
                HitTester.HitTestRectangle(shape.TextRectangle, pt, buffer))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// As in the hit test, the scale bar skips the rotation branch.
        /// </summary>
        private bool IntersectTestScaleBar(ShapeScaleBar shape, RectangleF r)
        {
            if (shape == null)
            {
                return false;
            }           
                return IntersectTestScaleBarWithoutRotation(shape, r);            
        }
                                        

        /// <summary>
        /// Zero rotation reduces IntersectWithRect to an axis-aligned check. The text rectangle is
        /// checked only if the body misses.
        /// </summary>
        private bool IntersectTestScaleBarWithoutRotation(ShapeScaleBar shape, RectangleF rImage)
        {
            RectangleF r = shape.BodyBox;

            if (!RectIntersectTester.IntersectWithRect(rImage, r, 0))
            {
                return RectIntersectTester.IntersectWithRect(rImage, shape.TextRectangle, 0);
            }
            return true;
        }

        

        /// <summary>
        /// Children are visited by index from 0 to Count - 1, and the first hit returns true.
        /// Children are not checked against the lock manager; only the group as a whole was. Nested
        /// groups recurse through HitTestShape. Example: with three children where the second is
        /// hit, two child tests run and the third is skipped.
        /// </summary>
        private bool HitTestGroup(ShapeGroup shape,
                                  float xView,
                                  float yView,
                                  float xImage,
                                  float yImage,
                                  float buffer)
        {
            if (shape == null)
            {
                return false;
            }
            int n = shape.Count;
            for(int i=0; i < n; i++)
            {
                IShape childShape = shape.GetShape(i);
                // Each child is re-dispatched by its own type, so a child receives view or image
                // coordinates as its type needs, and the buffer is recomputed from the settings.
                if (HitTestShape(childShape, xView, yView, xImage, yImage))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether any child touches the rectangle, stopping at the first that does. Both
        /// rectangles are passed down because children may need either one, and an empty group
        /// (Count 0) returns false.
        /// </summary>
        private bool IntersectTestGroup(ShapeGroup shape, RectangleF rView, RectangleF rImage)
        {
            if (shape == null)
            {
                return false;
            }
            int n = shape.Count;
            for(int i=0; i < n; i++)
            {
                IShape childShape = shape.GetShape(i);
                if (IntersectTestShapeWithRect(childShape, rView, rImage))
                {
                    return true;
                }
            }
            return false;
        }


    }
}
