/*
 * Converts drawing shapes to and from XML nodes. SaveShape switches on the shape's numeric type
 * and passes the node to a writer for that type. ReadShape reads the node's Type attribute, builds
 * the matching shape class, fills it through a reader and then calls UpdateResource on it. Most
 * writer and reader pairs share one layout: common data on the shape node through PersistCommon,
 * then a Data child holding attributes and sub-nodes such as Box, Extent or Points, so each
 * attribute string a writer uses must be read back under exactly the same string. Groups recurse
 * through SaveShape and ReadShape for each child, while the pixelation, blur and highlighter
 * writers put only a Type attribute on the shape node in place of the common data.
 */
using System.Runtime.Serialization.Formatters;
using System;
using System.Collections.Generic;
using System.Xml; 
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Render
{
    /// <summary>
    /// Holds no fields and every member is static, so it keeps no state between calls. Callers use
    /// SaveShape and ReadShape as the entry points; the per-type methods can also be called
    /// directly when the concrete class is already known.
    /// </summary>
    public class ShapePersister
    {
        #region Save

        /// <summary>
        /// Save the shape to the xml node.  
        /// </summary>
        public static void SaveShape(XmlNode node, IShape data)
        {
            // A null shape leaves the node untouched, so the caller gets an element with no
            // attributes or children from this method.
            if (data == null)
            {
                return;
            }
            // The numeric Type is cast to the enum and the switch has no default branch, so a type
            // value not listed here writes nothing. Each case downcasts with `as`; if the object's
            // class does not match its Type, the cast yields null and the writer returns at its
            // own null check, again leaving the node empty.
            switch ((ShapeType)data.Type)
            {
                case ShapeType.Line: SaveShapeLine(node, data as ShapeLine); break;
                case ShapeType.ElbowLine: SaveShapeElbowLine(node, data as ShapeElbowLine); break;
                case ShapeType.Polygon: SaveShapePolygon(node, data as ShapePolygon); break;
                case ShapeType.SmoothPolygon: SaveShapeSmoothPolygon(node, data as ShapeSmoothPolygon); break;
                case ShapeType.Cloud: SaveShapeCloud(node, data as ShapeCloud); break;
                case ShapeType.Cross: SaveShapeCross(node, data as ShapeCross); break;
                case ShapeType.DiagonalStripe: SaveShapeDiagonalStripe(node, data as ShapeDiagonalStripe); break;
                case ShapeType.Trapezoid: SaveShapeTrapezoid(node, data as ShapeTrapezoid); break;
                case ShapeType.Parallelogram: SaveShapeParallelogram(node, data as ShapeParallelogram); break;
                case ShapeType.L: SaveShapeL(node, data as ShapeL); break;
                case ShapeType.T: SaveShapeT(node, data as ShapeT); break;
                case ShapeType.Ribbon: SaveShapeRibbon(node, data as ShapeRibbon); break;
                case ShapeType.SemiRibbon: SaveShapeSemiRibbon(node, data as ShapeSemiRibbon); break;
                case ShapeType.Rectangle: SaveShapeRectangle(node, data as ShapeRectangle); break;
                case ShapeType.DiagonalRoundRectangle: SaveShapeDiagonalRoundRectangle(node, data as ShapeDiagonalRoundRectangle); break;
                case ShapeType.SameSideRoundRectangle: SaveShapeSameSideRoundRectangle(node, data as ShapeSameSideRoundRectangle); break;
                case ShapeType.DiagonalSnipRectangle: SaveShapeDiagonalSnipRectangle(node, data as ShapeDiagonalSnipRectangle); break;
                case ShapeType.SameSideSnipRectangle: SaveShapeSameSideSnipRectangle(node, data as ShapeSameSideSnipRectangle); break;
                case ShapeType.Plaque: SaveShapePlaque(node, data as ShapePlaque); break;
                case ShapeType.JaggedRectangle: SaveShapeJaggedRect(node, data as ShapeJaggedRectangle); break;
                case ShapeType.Oval: SaveShapeOval(node, data as ShapeOval); break;
                case ShapeType.Stadium: SaveShapeStadium(node, data as ShapeStadium); break;
                case ShapeType.SemiStadium: SaveShapeSemiStadium(node, data as ShapeSemiStadium); break;
                case ShapeType.Text: SaveShapeText(node, data as ShapeText); break;
                case ShapeType.Image: SaveShapeImage(node, data as ShapeImage); break;
                case ShapeType.CalloutBoxRect: SaveShapeCalloutBoxRect(node, data as ShapeCalloutBoxRect); break;
                case ShapeType.CalloutBoxRoundRect: SaveShapeCalloutBoxRoundRect(node, data as ShapeCalloutBoxRoundRect); break;
                case ShapeType.CalloutBoxOval: SaveShapeCalloutBoxOval(node, data as ShapeCalloutBoxOval); break;
                case ShapeType.CalloutBoxRectLine: SaveShapeCalloutBoxRectLine(node, data as ShapeCalloutBoxRectLine); break;
                case ShapeType.CalloutBoxRectLine2: SaveShapeCalloutBoxRectLine2(node, data as ShapeCalloutBoxRectLine2); break;
                case ShapeType.CalloutBoxRectLine1Bar: SaveShapeCalloutBoxRectLine1Bar(node, data as ShapeCalloutBoxRectLine1Bar); break;
                case ShapeType.CalloutBoxOvalCurve: SaveShapeCalloutBoxOvalCurve(node, data as ShapeCalloutBoxOvalCurve); break;
                case ShapeType.CalloutBoxOvalLine: SaveShapeCalloutBoxOvalLine(node, data as ShapeCalloutBoxOvalLine); break;
                case ShapeType.CalloutBoxOvalLine2: SaveShapeCalloutBoxOvalLine2(node, data as ShapeCalloutBoxOvalLine2); break;
                case ShapeType.CalloutCloud: SaveShapeCalloutCloud(node, data as ShapeCalloutCloud); break;
                // Linear dimensions are written by PersistLinearDimension, not by a method in this
                // class, so their XML layout is defined there.
                case ShapeType.LinearDimension: PersistLinearDimension.SaveShapeLinearDimension(node, data as ShapeLinearDimension); break;
                case ShapeType.LeaderLine: SaveShapeLeaderLine(node, data as ShapeLeaderLine); break;
                case ShapeType.AngularDimension: SaveShapeAngularDimension(node, data as ShapeAngularDimension); break;
                case ShapeType.BezierCurve: SaveShapeBezierCurve(node, data as ShapeBezierCurve); break;
                case ShapeType.CubicBezierCurve: SaveShapeCubicBezierCurve(node, data as ShapeCubicBezierCurve); break;
                case ShapeType.CardinalSpline: SaveShapeCardinalSpline(node, data as ShapeCardinalSpline); break;
                case ShapeType.BlockArrow: SaveShapeBlockArrow(node, data as ShapeBlockArrow); break;
                case ShapeType.BlockArrowDouble: SaveShapeBlockArrowDouble(node, data as ShapeBlockArrowDouble); break;
                case ShapeType.BlockArrowL: SaveShapeBlockArrowL(node, data as ShapeBlockArrowL); break;
                case ShapeType.FlatArrow: SaveShapeFlatArrow(node, data as ShapeFlatArrow); break;
                case ShapeType.FlatArrow2: SaveShapeFlatArrow2(node, data as ShapeFlatArrow2); break;
                case ShapeType.PentagonArrow: SaveShapePentagonArrow(node, data as ShapePentagonArrow); break;
                // The enum value is ChevronArrow and the class is ShapeChevron. The writer is
                // named SaveShapeChevronArrow and the matching reader is ReadShapeChevron, so a
                // search by one name will not find the other.
                case ShapeType.ChevronArrow: SaveShapeChevronArrow(node, data as ShapeChevron); break;
                case ShapeType.ArrowHead: SaveShapeArrowHead(node, data as ShapeArrowHead); break;
                case ShapeType.ArrowHead2: SaveShapeArrowHead2(node, data as ShapeArrowHead2); break;
                case ShapeType.ArrowCallout: SaveShapeArrowCallout(node, data as ShapeArrowCallout); break;
                // Notched arrows go through the block-arrow writer. The ShapeNotchedArrow
                // reference is accepted where a ShapeBlockArrow is expected, and the writer emits
                // Rotation, ArrowHeadWidth, ArrowBaseWidth, ArrowDirection and Box.
                // ReadShapeNotchedArrow reads back exactly these names.
                case ShapeType.NotchedArrow: SaveShapeBlockArrow(node, data as ShapeNotchedArrow); break;
                case ShapeType.Triangle: SaveShapeTriangle(node, data as ShapeTriangle); break;
                case ShapeType.Pentagon: SaveShapePentagon(node, data as ShapePentagon); break;
                // Diamond, Hexagon and Octagon share one writer and one Data layout: Rotation,
                // XStartPosition and Box. Nothing in that layout tells them apart; on reload,
                // ReadShape picks ShapeDiamond, ShapeHexagon or ShapeOctagon from the node's Type
                // attribute.
                case ShapeType.Diamond:
                case ShapeType.Hexagon:
                case ShapeType.Octagon: SaveShapeRegularPolygon(node, data as ShapeRegularPolygon); break;
                // The seven star variants share one writer that stores only Rotation, MinorRadius
                // and Box. The variant is fixed on reload by the class that ReadShape constructs
                // for the Type attribute, so nothing in the Data node records the number of
                // points.
                case ShapeType.Star8:
                case ShapeType.Star10:
                case ShapeType.Star12:
                case ShapeType.Star24:
                case ShapeType.Star32:
                case ShapeType.Star48:
                case ShapeType.Star64: SaveShapeStarPolygon(node, data as ShapeStarPolygon); break;
                case ShapeType.Pie: SaveShapePie(node, data as ShapePie); break;
                case ShapeType.Arc: SaveShapeArc(node, data as ShapeArc); break;
                case ShapeType.Arc2: SaveShapeArc2(node, data as ShapeArc2); break;
                case ShapeType.BlockArc: SaveShapeBlockArc(node, data as ShapeBlockArc); break;
                case ShapeType.Chord: SaveShapeChord(node, data as ShapeChord); break;
                case ShapeType.ScaleBar: SaveShapeScaleBar(node, data as ShapeScaleBar); break;

                // The pixelation, blur and highlighter writers below do not call
                // PersistCommon.SaveShapeCommonData. They write the Type attribute themselves,
                // which is the one value ReadShape needs to dispatch.
                case ShapeType.RectangularPixelation: SaveShapeRectangularPixelation(node, data as ShapeRectangularPixelation); break;
                case ShapeType.OvalPixelation: SaveShapeOvalPixelation(node, data as ShapeOvalPixelation); break;
                case ShapeType.PolygonPixelation: SaveShapePolygonPixelation(node, data as ShapePolygonPixelation); break;

                case ShapeType.RectangularBlur: SaveShapeRectangularBlur(node, data as ShapeRectangularBlur); break;
                case ShapeType.OvalBlur: SaveShapeOvalBlur(node, data as ShapeOvalBlur); break;
                case ShapeType.PolygonBlur: SaveShapePolygonBlur(node, data as ShapePolygonBlur); break;

                case ShapeType.RectangularHighlighter: SaveShapeRectangularHighlighter(node, data as ShapeRectangularHighlighter); break;
                case ShapeType.PolygonHighlighter: SaveShapePolygonHighlighter(node, data as ShapePolygonHighlighter); break;

                // A group's writer calls back into SaveShape for each child, so one call here
                // serialises the whole subtree below the group.
                case ShapeType.Group: SaveShapeGroup(node, data as ShapeGroup); break;
            }
        }

        #endregion

        #region Read
        /// <summary>
        /// Read the shape from the xml node 
        /// </summary> 
        public static IShape ReadShape(XmlNode node)
        {
            // A null node returns null at once, so ReadShapeGroup can pass any ChildShape node and
            // rely on null meaning "nothing read".
            if (node == null)
            {
                return null;
            }

            // The Type attribute is read with an empty string as its default and turned into the
            // enum by name. The string must therefore be the same name the converter produces on
            // save, not the enum's numeric value.
            string strType = UtilXML.GetXMLAttrWithDefaultValue(node, "Type", "");
            ShapeType type = NameTypeConverter.GetShapeTypeFromName(strType);

            // Stays null unless one of the cases below matches. That null is the signal used after
            // the switch to skip UpdateResource and return null.
            IShape shape = null;

            switch (type)
            {
                // Every case follows one pattern: construct the concrete class with its default
                // state, then let the reader overwrite what the node holds. Any value the node
                // lacks keeps either the constructor's value or the reader's default.
                case ShapeType.Line:
                    shape = new ShapeLine();
                    ReadShapeLine(node, shape as ShapeLine);
                    break;
                case ShapeType.ElbowLine:
                    shape = new ShapeElbowLine();
                    ReadShapeElbowLine(node, shape as ShapeElbowLine);
                    break;
                case ShapeType.Polygon:
                    shape = new ShapePolygon();
                    ReadShapePolygon(node, shape as ShapePolygon);
                    break;
                case ShapeType.SmoothPolygon:
                    shape = new ShapeSmoothPolygon();
                    ReadShapeSmoothPolygon(node, shape as ShapeSmoothPolygon);
                    break;
                case ShapeType.Cloud:
                    shape = new ShapeCloud();
                    ReadShapeCloud(node, shape as ShapeCloud);
                    break;
                case ShapeType.Cross:
                    shape = new ShapeCross();
                    ReadShapeCross(node, shape as ShapeCross);
                    break;
                case ShapeType.DiagonalStripe:
                    shape = new ShapeDiagonalStripe();
                    ReadShapeDiagonalStripe(node, shape as ShapeDiagonalStripe);
                    break;
                case ShapeType.Trapezoid:
                    shape = new ShapeTrapezoid();
                    ReadShapeTrapezoid(node, shape as ShapeTrapezoid);
                    break;
                case ShapeType.Parallelogram:
                    shape = new ShapeParallelogram();
                    ReadShapeParallelogram(node, shape as ShapeParallelogram);
                    break;
                case ShapeType.L:
                    shape = new ShapeL();
                    ReadShapeL(node, shape as ShapeL);
                    break;
                case ShapeType.T:
                    shape = new ShapeT();
                    ReadShapeT(node, shape as ShapeT);
                    break;
                case ShapeType.Ribbon:
                    shape = new ShapeRibbon();
                    ReadShapeRibbon(node, shape as ShapeRibbon);
                    break;
                case ShapeType.SemiRibbon:
                    shape = new ShapeSemiRibbon();
                    ReadShapeSemiRibbon(node, shape as ShapeSemiRibbon);
                    break;
                case ShapeType.Rectangle:
                    shape = new ShapeRectangle();
                    ReadShapeRectangle(node, shape as ShapeRectangle);
                    break;
                case ShapeType.DiagonalRoundRectangle:
                    shape = new ShapeDiagonalRoundRectangle();
                    ReadShapeDiagonalRoundRectangle(node, shape as ShapeDiagonalRoundRectangle);
                    break;
                case ShapeType.SameSideRoundRectangle:
                    shape = new ShapeSameSideRoundRectangle();
                    ReadShapeSameSideRoundRectangle(node, shape as ShapeSameSideRoundRectangle);
                    break;
                case ShapeType.DiagonalSnipRectangle:
                    shape = new ShapeDiagonalSnipRectangle();
                    ReadShapeDiagonalSnipRectangle(node, shape as ShapeDiagonalSnipRectangle);
                    break;
                case ShapeType.SameSideSnipRectangle:
                    shape = new ShapeSameSideSnipRectangle();
                    ReadShapeSameSideSnipRectangle(node, shape as ShapeSameSideSnipRectangle);
                    break;
                case ShapeType.Plaque:
                    shape = new ShapePlaque();
                    ReadShapePlaque(node, shape as ShapePlaque);
                    break;
                case ShapeType.JaggedRectangle:
                    shape = new ShapeJaggedRectangle();
                    ReadShapeJaggedRect(node, shape as ShapeJaggedRectangle);
                    break;
                case ShapeType.Oval:
                    shape = new ShapeOval();
                    ReadShapeOval(node, shape as ShapeOval);
                    break;
                case ShapeType.Stadium:
                    shape = new ShapeStadium();
                    ReadShapeStadium(node, shape as ShapeStadium);
                    break;
                case ShapeType.SemiStadium:
                    shape = new ShapeSemiStadium();
                    ReadShapeSemiStadium(node, shape as ShapeSemiStadium);
                    break;
                case ShapeType.Text:
                    shape = new ShapeText();
                    ReadShapeText(node, shape as ShapeText);
                    break;
                case ShapeType.Image:
                    shape = new ShapeImage();
                    ReadShapeImage(node, shape as ShapeImage);
                    break;
                case ShapeType.CalloutBoxRect:
                    shape = new ShapeCalloutBoxRect();
                    ReadShapeCalloutBoxRect(node, shape as ShapeCalloutBoxRect);
                    break;
                case ShapeType.CalloutBoxRoundRect:
                    shape = new ShapeCalloutBoxRoundRect();
                    ReadShapeCalloutBoxRoundRect(node, shape as ShapeCalloutBoxRoundRect);
                    break;
                case ShapeType.CalloutBoxOval:
                    shape = new ShapeCalloutBoxOval();
                    ReadShapeCalloutBoxOval(node, shape as ShapeCalloutBoxOval);
                    break;
                case ShapeType.CalloutBoxRectLine:
                    shape = new ShapeCalloutBoxRectLine();
                    ReadShapeCalloutBoxRectLine(node, shape as ShapeCalloutBoxRectLine);
                    break;
                case ShapeType.CalloutBoxRectLine2:
                    shape = new ShapeCalloutBoxRectLine2();
                    ReadShapeCalloutBoxRectLine2(node, shape as ShapeCalloutBoxRectLine2);
                    break;
                case ShapeType.CalloutBoxRectLine1Bar:
                    shape = new ShapeCalloutBoxRectLine1Bar();
                    ReadShapeCalloutBoxRectLine1Bar(node, shape as ShapeCalloutBoxRectLine1Bar);
                    break;
                case ShapeType.CalloutBoxOvalCurve:
                    shape = new ShapeCalloutBoxOvalCurve();
                    ReadShapeCalloutBoxOvalCurve(node, shape as ShapeCalloutBoxOvalCurve);
                    break;
                case ShapeType.CalloutBoxOvalLine:
                    shape = new ShapeCalloutBoxOvalLine();
                    ReadShapeCalloutBoxOvalLine(node, shape as ShapeCalloutBoxOvalLine);
                    break;
                case ShapeType.CalloutBoxOvalLine2:
                    shape = new ShapeCalloutBoxOvalLine2();
                    ReadShapeCalloutBoxOvalLine2(node, shape as ShapeCalloutBoxOvalLine2);
                    break;
                case ShapeType.CalloutCloud:
                    shape = new ShapeCalloutCloud();
                    ReadShapeCalloutCloud(node, shape as ShapeCalloutCloud);
                    break;
                // The linear-dimension reader lives in PersistLinearDimension, paired with the
                // writer used in SaveShape.
                case ShapeType.LinearDimension:
                    shape = new ShapeLinearDimension();
                    PersistLinearDimension.ReadShapeLinearDimension(node, shape as ShapeLinearDimension);
                    break;
                case ShapeType.LeaderLine:
                    shape = new ShapeLeaderLine();
                    ReadShapeLeaderLine(node, shape as ShapeLeaderLine);
                    break;
                case ShapeType.AngularDimension:
                    shape = new ShapeAngularDimension();
                    ReadShapeAngularDimension(node, shape as ShapeAngularDimension);
                    break;
                case ShapeType.BezierCurve:
                    shape = new ShapeBezierCurve();
                    ReadShapeBezierCurve(node, shape as ShapeBezierCurve);
                    break;
                case ShapeType.CubicBezierCurve:
                    shape = new ShapeCubicBezierCurve();
                    ReadShapeCubicBezierCurve(node, shape as ShapeCubicBezierCurve);
                    break;
                case ShapeType.CardinalSpline:
                    shape = new ShapeCardinalSpline();
                    ReadShapeCardinalSpline(node, shape as ShapeCardinalSpline);
                    break;
                case ShapeType.BlockArrow:
                    shape = new ShapeBlockArrow();
                    ReadShapeBlockArrow(node, shape as ShapeBlockArrow);
                    break;
                case ShapeType.BlockArrowDouble:
                    shape = new ShapeBlockArrowDouble();
                    ReadShapeBlockArrowDouble(node, shape as ShapeBlockArrowDouble);
                    break;
                case ShapeType.BlockArrowL:
                    shape = new ShapeBlockArrowL();
                    ReadShapeBlockArrowL(node, shape as ShapeBlockArrowL);
                    break;
                case ShapeType.FlatArrow:
                    shape = new ShapeFlatArrow();
                    ReadShapeFlatArrow(node, shape as ShapeFlatArrow);
                    break;
                case ShapeType.FlatArrow2:
                    shape = new ShapeFlatArrow2();
                    ReadShapeFlatArrow2(node, shape as ShapeFlatArrow2);
                    break;
                case ShapeType.PentagonArrow:
                    shape = new ShapePentagonArrow();
                    ReadShapePentagonArrow(node, shape as ShapePentagonArrow);
                    break;
                // The ChevronArrow enum value maps to the ShapeChevron class, matching the
                // writer's downcast in SaveShape.
                case ShapeType.ChevronArrow:
                    shape = new ShapeChevron();
                    ReadShapeChevron(node, shape as ShapeChevron);
                    break;
                case ShapeType.ArrowHead:
                    shape = new ShapeArrowHead();
                    ReadShapeArrowHead(node, shape as ShapeArrowHead);
                    break;
                case ShapeType.ArrowHead2:
                    shape = new ShapeArrowHead2();
                    ReadShapeArrowHead2(node, shape as ShapeArrowHead2);
                    break;
                case ShapeType.ArrowCallout:
                    shape = new ShapeArrowCallout();
                    ReadShapeArrowCallout(node, shape as ShapeArrowCallout);
                    break;
                // Notched arrows have their own reader here, although SaveShape writes them
                // through the block-arrow writer. Both use the same attribute and node names, so
                // the pair round-trips.
                case ShapeType.NotchedArrow:
                    shape = new ShapeNotchedArrow();
                    ReadShapeNotchedArrow(node, shape as ShapeNotchedArrow);
                    break;
                case ShapeType.Triangle:
                    shape = new ShapeTriangle();
                    ReadShapeTriangle(node, shape as ShapeTriangle);
                    break;
                // The concrete class is chosen here, but filling goes through the shared
                // ShapeRegularPolygon reader. If ShapeDiamond were not convertible to
                // ShapeRegularPolygon, the `as` cast would give null and the reader would return
                // without reading anything, leaving a default diamond.
                case ShapeType.Diamond:
                    shape = new ShapeDiamond();
                    ReadShapeRegularPolygon(node, shape as ShapeRegularPolygon);
                    break;
                case ShapeType.Pentagon:
                    shape = new ShapePentagon();
                    ReadShapePentagon(node, shape as ShapePentagon);
                    break;
                case ShapeType.Hexagon:
                    shape = new ShapeHexagon();
                    ReadShapeRegularPolygon(node, shape as ShapeRegularPolygon);
                    break;
                case ShapeType.Octagon:
                    shape = new ShapeOctagon();
                    ReadShapeRegularPolygon(node, shape as ShapeRegularPolygon);
                    break;
                // Each star size gets its own concrete class and the shared ShapeStarPolygon
                // reader. The class is the only thing that separates, for example, Star8 from
                // Star64, since the Data node stores just rotation, MinorRadius and Box.
                case ShapeType.Star8:
                    shape = new ShapeStar8Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star10:
                    shape = new ShapeStar10Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star12:
                    shape = new ShapeStar12Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star24:
                    shape = new ShapeStar24Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star32:
                    shape = new ShapeStar32Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star48:
                    shape = new ShapeStar48Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Star64:
                    shape = new ShapeStar64Polygon();
                    ReadShapeStarPolygon(node, shape as ShapeStarPolygon);
                    break;
                case ShapeType.Pie:
                    shape = new ShapePie();
                    ReadShapePie(node, shape as ShapePie);
                    break;
                case ShapeType.Arc:
                    shape = new ShapeArc();
                    ReadShapeArc(node, shape as ShapeArc);
                    break;
                case ShapeType.Arc2:
                    shape = new ShapeArc2();
                    ReadShapeArc2(node, shape as ShapeArc2);
                    break;
                case ShapeType.BlockArc:
                    shape = new ShapeBlockArc();
                    ReadShapeBlockArc(node, shape as ShapeBlockArc);
                    break;
                case ShapeType.Chord:
                    shape = new ShapeChord();
                    ReadShapeChord(node, shape as ShapeChord);
                    break;

                case ShapeType.ScaleBar:
                    shape = new ShapeScaleBar();
                    ReadShapeScaleBar(node, shape as ShapeScaleBar);
                    break;

                // The pixelation, blur and highlighter readers skip
                // PersistCommon.ReadShapeCommonData to match their writers, which store only the
                // Type attribute on the shape node.
                case ShapeType.RectangularPixelation:
                    shape = new ShapeRectangularPixelation();
                    ReadShapeRectangularPixelation(node, shape as ShapeRectangularPixelation);
                    break;

                case ShapeType.OvalPixelation:
                    shape = new ShapeOvalPixelation();
                    ReadShapeOvalPixelation(node, shape as ShapeOvalPixelation);
                    break;

                case ShapeType.PolygonPixelation:
                    shape = new ShapePolygonPixelation();
                    ReadShapePolygonPixelation(node, shape as ShapePolygonPixelation);
                    break;

                case ShapeType.RectangularBlur:
                    shape = new ShapeRectangularBlur();
                    ReadShapeRectangularBlur(node, shape as ShapeRectangularBlur);
                    break;


                case ShapeType.OvalBlur:
                    shape = new ShapeOvalBlur();
                    ReadShapeOvalBlur(node, shape as ShapeOvalBlur);
                    break;

                case ShapeType.PolygonBlur:
                    shape = new ShapePolygonBlur();
                    ReadShapePolygonBlur(node, shape as ShapePolygonBlur);
                    break;


                case ShapeType.RectangularHighlighter:
                    shape = new ShapeRectangularHighlighter();
                    ReadShapeRectangularHighlighter(node, shape as ShapeRectangularHighlighter);
                    break;

                case ShapeType.PolygonHighlighter:
                    shape = new ShapePolygonHighlighter();
                    ReadShapePolygonHighlighter(node, shape as ShapePolygonHighlighter);
                    break;
                // ReadShapeGroup calls ReadShape for each child node, so reading a group reenters
                // this switch once for every child.
                case ShapeType.Group:
                    {
                        shape = new ShapeGroup();
                        ReadShapeGroup(node, shape as ShapeGroup);
                    }
                    break;


            }

            // Reached when the Type attribute was missing or matched no case. The caller gets null
            // and no UpdateResource call is made.
            if (shape == null)
            {
                return null;
            }

            // Update the shape's transient data
            shape.UpdateResource();

            // UpdateResource has run after the reader filled the shape. For a group, each child
            // passed through this method first, so every child's UpdateResource runs before the
            // group's own.
            return shape;
        }

        #endregion

        #region SaveShape ShapeLine

        /// <summary>
        /// Writes a line as common data plus a Data child that holds Rotation and a Points list.
        /// Polygon, SmoothPolygon and CardinalSpline use the same layout, so the four readers could
        /// read each other's Data nodes. Only the Type attribute keeps them apart.
        /// </summary>
        public static void SaveShapeLine(XmlNode node, ShapeLine data)
        {
            // Returns before writing anything if either argument is null, so a Data child is never
            // appended without its shape.
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape); 

            // Data part             
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            // Rotation is stored as an attribute of the Data node, not of the shape node, and
            // ReadShapeLine looks for it there.
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Polygon
            XmlNode polygonNode = UtilXML.AppendChildNode(dataNode, "Points");
            // Writes all vertices in list order under one Points child. Order matters on reload
            // because ReadPoints refills a new list from this node.
            PersistCommon.SavePoints(polygonNode, data.Points);

        }

        #endregion

        #region  Read Shape ShapeLine
        /// <summary>
        /// Reads common data first, then the Data child. A missing Data child ends the read after
        /// the common data, so Rotation and Points keep the values ShapeLine's constructor gave
        /// them.
        /// </summary>
        public static void ReadShapeLine(XmlNode node, ShapeLine data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            // A node without Data still yields a shape from ReadShape; only its geometry stays at
            // the defaults.
            if (dataNode == null)
            {
                return;
            }

            // A missing Rotation attribute reads as 0.0, so an unrotated line saved without the
            // attribute comes back unchanged.
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            // A fresh list is filled and then assigned as a whole through the Points property, so
            // the shape's setter sees the complete set of vertices in one assignment.
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;

        }

        #endregion

        #region SaveShape - ElbowLine
        /// <summary>
        /// Writes an elbow line from its ElbowLineData: the elbow type as a name, MidPointPosition,
        /// and the two end points as separate Point1 and Point2 children.
        /// </summary>
        public static void SaveShapeElbowLine(XmlNode node, ShapeElbowLine data)
        {
            if (node == null || data == null)
            {
                return;
            }

            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Taken once so that every field written below comes from the same ElbowLineData
            // object.
            ElbowLineData lineData = data.ElbowLineData;

            // Data part             
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            //Elbow Type
            string elbowType = NameTypeConverter.GetElbowLineTypeName(lineData.ElbowType);
            // The elbow type is stored by name, not by number. GetElbowLineTypeByName in the
            // reader must accept the exact string GetElbowLineTypeName produces here.
            UtilXML.SaveXMLAttrValue(dataNode, "ElbowLineType", elbowType);

            //MidPointPosition
            UtilXML.SaveXMLAttrValue(dataNode, "MidPointPosition", lineData.MidPointPosition);

            //Points
            XmlNode pointNode1 = UtilXML.AppendChildNode(dataNode, "Point1");
            // Each end point gets its own child node, so the reader finds them by name and not by
            // position.
            PersistCommon.SavePoint(pointNode1, lineData.Point1);

            XmlNode pointNode2 = UtilXML.AppendChildNode(dataNode, "Point2");
            PersistCommon.SavePoint(pointNode2, lineData.Point2);
        }

        #endregion

        #region Read Shape ElbowLine
        /// <summary>
        /// Rebuilds ElbowLineData from the node and hands it to the shape in one UpdateShapeData
        /// call, instead of setting fields on the shape one by one.
        /// </summary>
        public static void ReadShapeElbowLine(XmlNode node, ShapeElbowLine data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // A new data object, so nothing from the shape's existing ElbowLineData carries over.
            // It is only used if a Data node exists.
            ElbowLineData lineData = new ElbowLineData();


            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode != null)
            {
                // ElbowLine Type
                string strType = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ElbowLineType", "");
                // A missing ElbowLineType attribute reaches the converter as an empty string, and
                // the converter decides which elbow type that becomes.
                lineData.ElbowType = NameTypeConverter.GetElbowLineTypeByName(strType);

                // MidPointPosition falls back to 0.5 when the attribute is absent.
                lineData.MidPointPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "MidPointPosition", 0.5);

                XmlNode pointNode1 = dataNode.SelectSingleNode("Point1");
                // ReadPoint receives whatever SelectSingleNode found, including null when Point1
                // is missing.
                lineData.Point1 = PersistCommon.ReadPoint(pointNode1);

                XmlNode pointNode2 = dataNode.SelectSingleNode("Point2");
                lineData.Point2 = PersistCommon.ReadPoint(pointNode2);

                // Runs only inside the Data branch. Without a Data node the shape keeps the
                // ElbowLineData its constructor set, and only the common data is applied.
                data.UpdateShapeData(lineData);
            }
        }

        #endregion

        #region SaveShape Polygon

        /// <summary>
        /// Same layout as SaveShapeLine: Rotation on the Data node and a Points child with every
        /// vertex.
        /// </summary>
        public static void SaveShapePolygon(XmlNode node, ShapePolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part             
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            // Stored on the Data node; ReadShapePolygon reads it from there with 0.0 as default.
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Polygon
            XmlNode polygonNode = UtilXML.AppendChildNode(dataNode, "Points");
            // Vertex order is preserved, and it decides the polygon's edges when the points are
            // read back into a list.
            PersistCommon.SavePoints(polygonNode, data.Points);
        }

        #endregion

        #region Read Shape Polygon
        /// <summary>
        /// Mirrors SaveShapePolygon. A missing Data node leaves Rotation and Points as
        /// ShapePolygon's constructor set them.
        /// </summary>
        public static void ReadShapePolygon(XmlNode node, ShapePolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            // Builds the list locally and assigns it once through the Points property.
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;
        }

        #endregion

        #region SaveShape SmoothPolygon
        /// <summary>
        /// Same Data layout as the plain polygon. Only the Type attribute, which ReadShape uses to
        /// build a ShapeSmoothPolygon, separates the two.
        /// </summary>
        public static void SaveShapeSmoothPolygon(XmlNode node, ShapeSmoothPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part             
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Polygon
            XmlNode polygonNode = UtilXML.AppendChildNode(dataNode, "Points");
            // The control vertices are stored as-is; no smoothed outline is written, so the curve
            // is computed again from these points after loading.
            PersistCommon.SavePoints(polygonNode, data.Points);
        }
        #endregion

        #region Read Shape SmoothPolygon
        /// <summary>
        /// Reads Rotation and Points from the Data child after common data, and returns early
        /// without Data.
        /// </summary>
        public static void ReadShapeSmoothPolygon(XmlNode node, ShapeSmoothPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            // A new list per read keeps the loaded shape from sharing point storage with anything
            // else.
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;
        }
        #endregion

        #region SaveShape Cloud
        /// <summary>
        /// Writes a cloud as Rotation, its current flip state as a name, and an Extent child.
        /// </summary>
        public static void SaveShapeCloud(XmlNode node, ShapeCloud data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // The flip is written through the name converter; the reader turns it back with
            // GetFlipResultByName.
            string flipResultName = NameTypeConverter.GetFlipResultName(data.CurrentFlip);
            UtilXML.SaveXMLAttrValue(dataNode, "CurrentFlip", flipResultName);

            // The child node is named Extent here, while several other shapes use Box. The reader
            // must ask for the same name.
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion
         
        #region Read Shape Cloud
        /// <summary>
        /// Restores rotation, flip and extent. Without a Data node only the common data is applied.
        /// </summary>
        public static void ReadShapeCloud(XmlNode node, ShapeCloud data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            // A missing CurrentFlip attribute gives an empty string, and GetFlipResultByName
            // decides what that maps to.
            string strCurrentFlip = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CurrentFlip", string.Empty);
            data.CurrentFlip = NameTypeConverter.GetFlipResultByName(strCurrentFlip);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            // ReadExtent gets null when the Extent child is missing, and whatever it returns for
            // that is assigned to Extent.
            data.Extent = PersistCommon.ReadExtent(xmlExtent);

        }

        #endregion

        #region SaveShape Cross
        /// <summary>
        /// Writes a cross as Rotation, the two internal sizes CXInternal and CYInternal, and its
        /// Box.
        /// </summary>
        public static void SaveShapeCross(XmlNode node, ShapeCross data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // Both inner sizes are stored separately, so a cross whose arms differ in width
            // round-trips with each value kept.
            UtilXML.SaveXMLAttrValue(dataNode, "CXInternal", data.CXInternal);
            UtilXML.SaveXMLAttrValue(dataNode, "CYInternal", data.CYInternal);

            // The variable is named xmlExtent but the node is named Box, and it stores the Box
            // property. The reader must select "Box".
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }
        #endregion

        #region Read Shape Cross
        /// <summary>
        /// Reads the cross fields with Constants.DefaultInternalSize for either missing inner size.
        /// </summary>
        public static void ReadShapeCross(XmlNode node, ShapeCross data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            // Each inner size falls back to the same constant on its own, so a node with only
            // CXInternal gives a CYInternal equal to the default.
            data.CXInternal = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CXInternal", Constants.DefaultInternalSize);
            data.CYInternal = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CYInternal", Constants.DefaultInternalSize);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape DiagonalStripe

        /// <summary>
        /// Writes a diagonal stripe as Rotation, one inner size CXInternal, the corner it hangs
        /// from, and its Box.
        /// </summary>
        public static void SaveShapeDiagonalStripe(XmlNode node, ShapeDiagonalStripe data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "CXInternal", data.CXInternal);

            string cornerName = NameTypeConverter.GetRectCornerName(data.Corner);
            // The attribute string "CornorPosition" is part of the stored format. The stripe and L
            // readers look it up by this exact string, so changing it here alone would make older
            // and newer files read differently.
            UtilXML.SaveXMLAttrValue(dataNode, "CornorPosition", cornerName);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape DiagonalStripe

        /// <summary>
        /// Reads rotation, inner size, corner and Box. A missing Data node leaves all four as
        /// constructed.
        /// </summary>
        public static void ReadShapeDiagonalStripe(XmlNode node, ShapeDiagonalStripe data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            // Uses the same default inner size constant as the cross.
            data.CXInternal = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CXInternal", Constants.DefaultInternalSize);

            string cornerName = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CornorPosition", string.Empty);
            // The corner name goes through GetRectCornerByName; an absent attribute passes an
            // empty string.
            data.Corner = NameTypeConverter.GetRectCornerByName(cornerName);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Trapezoid

        /// <summary>
        /// Writes a trapezoid as Rotation, the position of its primary base as a name, the
        /// secondary base offset, and its Box.
        /// </summary>
        public static void SaveShapeTrapezoid(XmlNode node, ShapeTrapezoid data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // The enum is stored by name through GetPrimaryBasePositionName; ShapeT uses the same
            // converter for its own PrimaryBasePosition.
            string directionName = NameTypeConverter.GetPrimaryBasePositionName(data.PrimaryBasePosition);
            UtilXML.SaveXMLAttrValue(dataNode, "PrimaryBasePosition", directionName);

            // SecondaryBaseOffset is also written by the parallelogram writer under the same
            // attribute name.
            UtilXML.SaveXMLAttrValue(dataNode, "SecondaryBaseOffset", data.SecondaryBaseOffset);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);

        }

        #endregion

        #region Read Shape Trapezoid

        /// <summary>
        /// Reads trapezoid fields; a missing SecondaryBaseOffset becomes 0.0.
        /// </summary>
        public static void ReadShapeTrapezoid(XmlNode node, ShapeTrapezoid data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "PrimaryBasePosition", "");
            // An empty string from a missing attribute is handed to the converter, which picks the
            // resulting enum value.
            data.PrimaryBasePosition = NameTypeConverter.GetPrimaryBasePositionByName(direction);

            data.SecondaryBaseOffset = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "SecondaryBaseOffset", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Parallelogram

        /// <summary>
        /// Writes a parallelogram as Rotation, shear direction by name, SecondaryBaseOffset and
        /// Box.
        /// </summary>
        public static void SaveShapeParallelogram(XmlNode node, ShapeParallelogram data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // The shear direction is stored as a converter name, not as an integer, so reordering
            // the enum does not change saved files.
            string directionName = NameTypeConverter.GetShearDirectionName(data.ShearDirection);
            UtilXML.SaveXMLAttrValue(dataNode, "ShearDirection", directionName);

            UtilXML.SaveXMLAttrValue(dataNode, "SecondaryBaseOffset", data.SecondaryBaseOffset);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);

        }

        #endregion

        #region Read Shape Parallelogram

        /// <summary>
        /// Reads rotation, shear direction, offset and Box, with 0.0 as the default offset.
        /// </summary>
        public static void ReadShapeParallelogram(XmlNode node, ShapeParallelogram data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ShearDirection", "");
            // GetShearDirectionByName receives an empty string when the attribute is absent.
            data.ShearDirection = NameTypeConverter.GetShearDirectionByName(direction);

            data.SecondaryBaseOffset = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "SecondaryBaseOffset", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape ShapeL

        /// <summary>
        /// Writes an L shape as Rotation, the corner its angle sits in, Thickness and Box.
        /// </summary>
        public static void SaveShapeL(XmlNode node, ShapeL data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            string cornerName = NameTypeConverter.GetRectCornerName(data.Corner);
            // Uses the same "CornorPosition" attribute string and corner converter as the diagonal
            // stripe.
            UtilXML.SaveXMLAttrValue(dataNode, "CornorPosition", cornerName);

            UtilXML.SaveXMLAttrValue(dataNode, "Thickness", data.Thickness);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);

        }

        #endregion

        #region Read Shape ShapeL

        /// <summary>
        /// Reads the L shape. Thickness falls back to 20.0 when absent, the same default ShapeT
        /// uses.
        /// </summary>
        public static void ReadShapeL(XmlNode node, ShapeL data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            string cornerName = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "CornorPosition", string.Empty);
            // An absent corner attribute reaches the converter as an empty string.
            data.Corner = NameTypeConverter.GetRectCornerByName(cornerName);

            data.Thickness = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Thickness", 20.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            // The Box node is read last, after the corner and thickness are set.
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape T

        /// <summary>
        /// Writes a T shape as Rotation, primary base position, Thickness, TPosition and Box.
        /// </summary>
        public static void SaveShapeT(XmlNode node, ShapeT data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            string direction = NameTypeConverter.GetPrimaryBasePositionName(data.PrimaryBasePosition);
            UtilXML.SaveXMLAttrValue(dataNode, "PrimaryBasePosition", direction);

            UtilXML.SaveXMLAttrValue(dataNode, "Thickness", data.Thickness);

            // TPosition is stored as a plain number. Its default on reload is 0.5, so a file that
            // lacks it gives the reader's 0.5.
            UtilXML.SaveXMLAttrValue(dataNode, "TPosition", data.TPosition);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);

        }

        #endregion

        #region Read Shape T

        /// <summary>
        /// Reads the T shape. Absent Thickness becomes 20.0 and absent TPosition becomes 0.5.
        /// </summary>
        public static void ReadShapeT(XmlNode node, ShapeT data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "PrimaryBasePosition", string.Empty);
            // Shares the primary-base-position converter with the trapezoid.
            data.PrimaryBasePosition = NameTypeConverter.GetPrimaryBasePositionByName(direction);

            data.Thickness = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Thickness", 20.0);

            data.TPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TPosition", 0.5);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Ribbon
        /// <summary>
        /// Writes a ribbon as Rotation, RibbonTipSize and Box.
        /// </summary>
        public static void SaveShapeRibbon(XmlNode node, ShapeRibbon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // Tip size is stored as a number with no unit tag; the reader's default for it is 0.0.
            UtilXML.SaveXMLAttrValue(dataNode, "RibbonTipSize", data.RibbonTipSize);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }
        #endregion

        #region Read Shape Ribbon
        /// <summary>
        /// Reads ribbon rotation, tip size and Box; without a Data node all three keep constructor
        /// values.
        /// </summary>
        public static void ReadShapeRibbon(XmlNode node, ShapeRibbon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.RibbonTipSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RibbonTipSize", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape SemiRibbon
        /// <summary>
        /// Writes a semi-ribbon with the ribbon's fields plus a horizontal Direction stored by
        /// name.
        /// </summary>
        public static void SaveShapeSemiRibbon(XmlNode node, ShapeSemiRibbon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "RibbonTipSize", data.RibbonTipSize);

            // GetHorizontalDirectionName is shared with the semi-stadium writer, so both shapes
            // store directions in the same vocabulary.
            string direction = NameTypeConverter.GetHorizontalDirectionName(data.Direction);
            UtilXML.SaveXMLAttrValue(dataNode, "Direction", direction);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }
        #endregion

        #region Read Shape SemiRibbon
        /// <summary>
        /// Reads semi-ribbon fields; Direction is resolved from its name, with an empty string when
        /// absent.
        /// </summary>
        public static void ReadShapeSemiRibbon(XmlNode node, ShapeSemiRibbon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.RibbonTipSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RibbonTipSize", 0.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Direction", string.Empty);
            data.Direction = NameTypeConverter.GetHorizontalDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Rectangle
        /// <summary>
        /// Writes a rectangle as its rounding flag, corner radius, Rotation and an Extent child.
        /// </summary>
        public static void SaveShapeRectangle(XmlNode node, ShapeRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            // The property is IsRounded but the attribute is "IsRoundCorner". The callout
            // rectangle writers use the same attribute string, and renaming the property must not
            // change this string.
            UtilXML.SaveXMLAttrValue(dataNode, "IsRoundCorner", data.IsRounded);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape Rectangle
        /// <summary>
        /// Reads the rectangle. A missing IsRoundCorner reads as false and a missing radius as 0.0,
        /// so an old node without them loads as a sharp-cornered rectangle.
        /// </summary>
        public static void ReadShapeRectangle(XmlNode node, ShapeRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // Boolean attributes go through the same default-value helper as numbers, with false
            // passed as the fallback.
            data.IsRounded = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "IsRoundCorner", false);
            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape DiagonalRoundRectangle
        /// <summary>
        /// Writes a diagonal-round rectangle with two radii, RoundCornerRadius and
        /// RoundCornerRadius2, plus Rotation and Extent.
        /// </summary>
        public static void SaveShapeDiagonalRoundRectangle(XmlNode node, ShapeDiagonalRoundRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            // Both radii are stored separately, so two opposite corner pairs with different radii
            // round-trip.
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius2", data.RoundCornerRadius2);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape DiagonalRoundRectangle
        /// <summary>
        /// Reads both radii with 0.0 as default, then Rotation and Extent.
        /// </summary>
        public static void ReadShapeDiagonalRoundRectangle(XmlNode node, ShapeDiagonalRoundRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.RoundCornerRadius2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius2", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape SameSideRoundRectangle
        /// <summary>
        /// Same Data layout as the diagonal-round rectangle: two radii, Rotation and Extent. Only
        /// the class ReadShape builds from the Type attribute tells them apart.
        /// </summary>
        public static void SaveShapeSameSideRoundRectangle(XmlNode node, ShapeSameSideRoundRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius2", data.RoundCornerRadius2);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape SameSideRoundRectangle
        /// <summary>
        /// Reads the same three attributes and Extent as the diagonal-round reader.
        /// </summary>
        public static void ReadShapeSameSideRoundRectangle(XmlNode node, ShapeSameSideRoundRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.RoundCornerRadius2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius2", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape DiagonalSnipRectangle
        /// <summary>
        /// The snip rectangles reuse the RoundCornerRadius attribute names for their snip sizes, so
        /// the attribute name does not say whether a corner is rounded or cut.
        /// </summary>
        public static void SaveShapeDiagonalSnipRectangle(XmlNode node, ShapeDiagonalSnipRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius2", data.RoundCornerRadius2);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape DiagonalSnipRectangle
        /// <summary>
        /// Reads the two snip sizes from the RoundCornerRadius attributes, defaulting each to 0.0.
        /// </summary>
        public static void ReadShapeDiagonalSnipRectangle(XmlNode node, ShapeDiagonalSnipRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.RoundCornerRadius2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius2", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape SameSideSnipRectangle
        /// <summary>
        /// Identical layout to the other three two-radius rectangles.
        /// </summary>
        public static void SaveShapeSameSideSnipRectangle(XmlNode node, ShapeSameSideSnipRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius2", data.RoundCornerRadius2);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape SameSideSnipRectangle
        /// <summary>
        /// Reads the same fields; a missing Data node leaves the shape at its constructed size.
        /// </summary>
        public static void ReadShapeSameSideSnipRectangle(XmlNode node, ShapeSameSideSnipRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.RoundCornerRadius2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius2", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape Plaque
        /// <summary>
        /// Writes a plaque with a single RoundCornerRadius, Rotation and Extent.
        /// </summary>
        public static void SaveShapePlaque(XmlNode node, ShapePlaque data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape Plaque
        /// <summary>
        /// Reads the plaque's radius, with 0.0 when absent, then Rotation and Extent.
        /// </summary>
        public static void ReadShapePlaque(XmlNode node, ShapePlaque data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape JaggedRect
        /// <summary>
        /// Writes a jagged rectangle as Rotation, a JaggedRectData child and its body box.
        /// </summary>
        public static void SaveShapeJaggedRect(XmlNode node, ShapeJaggedRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlJaggedData = UtilXML.AppendChildNode(dataNode, "JaggedRectData");
            // The jagged edge settings go into their own child so that PersistCommon owns their
            // attribute names.
            PersistCommon.SaveJaggedRectData(xmlJaggedData, data.JaggedRectData);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            // The body box is written under the node name Extent, not Box, even though the
            // property is BodyBox.
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);
        }

        #endregion

        #region Read Shape JaggedRect
        /// <summary>
        /// Reads rotation, the jagged settings and the body box, in that order.
        /// </summary>
        public static void ReadShapeJaggedRect(XmlNode node, ShapeJaggedRectangle data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode jaggedDataNode = dataNode.SelectSingleNode("JaggedRectData");
            // ReadJaggedRectData fills the shape's existing JaggedRectData object instead of
            // returning a new one, so any reference to that object held elsewhere sees the loaded
            // values.
            PersistCommon.ReadJaggedRectData(jaggedDataNode, data.JaggedRectData);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            // Read from the Extent node, matching the writer's name rather than the property name.
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape Oval
        /// <summary>
        /// Writes an oval as Rotation and Extent only.
        /// </summary>
        public static void SaveShapeOval(XmlNode node, ShapeOval data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape Oval
        /// <summary>
        /// Reads oval rotation, 0.0 by default, and its Extent.
        /// </summary>
        public static void ReadShapeOval(XmlNode node, ShapeOval data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape Stadium
        /// <summary>
        /// Writes a stadium as Rotation, ArcHeightRatio and Extent.
        /// </summary>
        public static void SaveShapeStadium(XmlNode node, ShapeStadium data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // The ratio is stored as a plain number; the reader uses 1.0 when it is absent.
            UtilXML.SaveXMLAttrValue(dataNode, "ArcHeightRatio", data.ArcHeightRatio);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape Stadium
        /// <summary>
        /// Reads stadium rotation, ratio and extent.
        /// </summary>
        public static void ReadShapeStadium(XmlNode node, ShapeStadium data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            // A node without ArcHeightRatio loads with 1.0, not 0.0.
            data.ArcHeightRatio = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArcHeightRatio", 1.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion

        #region SaveShape SemiStadium
        /// <summary>
        /// Writes a semi-stadium with the stadium's fields plus a horizontal Direction by name.
        /// </summary>
        public static void SaveShapeSemiStadium(XmlNode node, ShapeSemiStadium data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "ArcHeightRatio", data.ArcHeightRatio);
            string direction = NameTypeConverter.GetHorizontalDirectionName(data.Direction);
            UtilXML.SaveXMLAttrValue(dataNode, "Direction", direction);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }
        #endregion

        #region Read Shape SemiStadium
        /// <summary>
        /// Reads semi-stadium fields. The ratio defaults to 1.0 and the direction name to an empty
        /// string.
        /// </summary>
        public static void ReadShapeSemiStadium(XmlNode node, ShapeSemiStadium data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.ArcHeightRatio = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArcHeightRatio", 1.0);
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Direction",string.Empty);
            data.Direction = NameTypeConverter.GetHorizontalDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }
        #endregion


        #region SaveShape CalloutBoxRect

        /// <summary>
        /// Writes a rectangular callout: rounding, radius, Rotation, the tip base's size and
        /// position, then the body Box and the Tip point.
        /// </summary>
        public static void SaveShapeCalloutBoxRect(XmlNode node, ShapeCalloutBoxRect data)
        {
            if (node == null || data == null)
            {
                return;
            }

            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "IsRoundCorner", data.IsRounded);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // The property is TipBaseSize but the attribute is "TipSize". All three callout box
            // readers look for "TipSize".
            UtilXML.SaveXMLAttrValue(dataNode, "TipSize", data.TipBaseSize);
            UtilXML.SaveXMLAttrValue(dataNode, "TipBasePosition", data.TipBasePosition);

            // The body box goes in a Box child and the tip in a separate Tip child, so the tip
            // point is stored apart from the box rather than relative to it.
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);
        }

        #endregion

        #region Read Shape CalloutBoxRect

        /// <summary>
        /// Reads the rectangular callout in the same field order the writer used.
        /// </summary>
        public static void ReadShapeCalloutBoxRect(XmlNode node, ShapeCalloutBoxRect data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.IsRounded = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "IsRoundCorner", false);
            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            // Fallbacks are -20.0 for the tip base size and -1.0 for its position when these
            // attributes are missing.
            data.TipBaseSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipSize", -20.0);
            data.TipBasePosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipBasePosition", -1.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            // The xmlExtent variable is reused for the Tip node, but that node holds a point and
            // is read with ReadPoint.
            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutBoxRoundRect

        /// <summary>
        /// Writes a round-rect callout with the same attribute and child names as the rectangular
        /// callout.
        /// </summary>
        public static void SaveShapeCalloutBoxRoundRect(XmlNode node, ShapeCalloutBoxRoundRect data)
        {
            if (node == null || data == null)
            {
                return;
            }
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "IsRoundCorner", data.IsRounded);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "TipSize", data.TipBaseSize);
            UtilXML.SaveXMLAttrValue(dataNode, "TipBasePosition", data.TipBasePosition);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);
        }

        #endregion

        #region Read Shape CalloutBoxRoundRect

        /// <summary>
        /// Reads the same fields as ReadShapeCalloutBoxRect, with the same -20.0 and -1.0
        /// fallbacks, though position is set before size here.
        /// </summary>
        public static void ReadShapeCalloutBoxRoundRect(XmlNode node, ShapeCalloutBoxRoundRect data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.IsRounded = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "IsRoundCorner", false);
            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.TipBasePosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipBasePosition", -1.0);
            data.TipBaseSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipSize", -20.0);
            
            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutBoxOval

        /// <summary>
        /// Writes an oval callout: Rotation, tip base size, the cone angle used for the tip base,
        /// then Box and Tip.
        /// </summary>
        public static void SaveShapeCalloutBoxOval(XmlNode node, ShapeCalloutBoxOval data)
        {
            if (node == null || data == null)
            {
                return;
            }



            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "TipSize", data.TipBaseSize);
            // The property is ConeAngleForTipBase and the attribute is "TipBaseConeAngle"; the
            // reader uses the attribute string.
            UtilXML.SaveXMLAttrValue(dataNode, "TipBaseConeAngle", data.ConeAngleForTipBase);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);
        }

        #endregion

        #region Read Shape CalloutBoxOval

        /// <summary>
        /// Reads the oval callout. Size falls back to -20.0 and cone angle to -1.0 when missing.
        /// </summary>
        public static void ReadShapeCalloutBoxOval(XmlNode node, ShapeCalloutBoxOval data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.TipBaseSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipSize", -20.0);
            data.ConeAngleForTipBase = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "TipBaseConeAngle", -1.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            // The tip point comes from its own Tip child and is set after the body box.
            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutBoxRectLine

        /// <summary>
        /// Writes a line callout with a rectangular box: rounding, radius, Rotation, HasBorder,
        /// then Box, Tip and the box base point.
        /// </summary>
        public static void SaveShapeCalloutBoxRectLine(XmlNode node, ShapeCalloutBoxRectLine data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "IsRoundCorner", data.IsRounded);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // The border flag is saved so a borderless callout stays borderless; the reader
            // defaults it to true.
            UtilXML.SaveXMLAttrValue(dataNode, "HasBorder", data.HasBorder);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

            // The base point is a BoxBasePoint object and is written with its own SaveBasePoint
            // helper, not SavePoint.
            XmlNode xmlBasePoint = UtilXML.AppendChildNode(dataNode, "BasePoint");
            PersistCommon.SaveBasePoint(xmlBasePoint, data.BoxBasePoint);
        }

        #endregion

        #region Read Shape CalloutBoxRectLine

        /// <summary>
        /// Reads the line callout. HasBorder defaults to true, the radius to 0.0 and rounding to
        /// false.
        /// </summary>
        public static void ReadShapeCalloutBoxRectLine(XmlNode node, ShapeCalloutBoxRectLine data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.IsRounded = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "IsRoundCorner", false);
            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.HasBorder = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "HasBorder", true);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);

            // The variable xmlExtent is reused a third time, here for the BasePoint node.
            xmlExtent = dataNode.SelectSingleNode("BasePoint");
            BoxBasePoint basePoint = PersistCommon.ReadBasePoint(xmlExtent);
            // CopyFrom copies the read values into the shape's existing BoxBasePoint instead of
            // replacing the object, so the shape keeps its own instance.
            data.BoxBasePoint.CopyFrom(basePoint);
        }

        #endregion

        #region SaveShape CalloutBoxRectLine2

        /// <summary>
        /// Writes the two-segment line callout: the same fields as the single-line version plus a
        /// MidPoint child for the bend.
        /// </summary>
        public static void SaveShapeCalloutBoxRectLine2(XmlNode node, ShapeCalloutBoxRectLine2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "IsRoundCorner", data.IsRounded);
            UtilXML.SaveXMLAttrValue(dataNode, "RoundCornerRadius", data.RoundCornerRadius);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "HasBorder", data.HasBorder);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

            // MidPoint is stored as an absolute point in its own child, like Tip.
            XmlNode xmlMidPoint = UtilXML.AppendChildNode(dataNode, "MidPoint");
            PersistCommon.SavePoint(xmlMidPoint, data.MidPoint);

            XmlNode xmlBasePoint = UtilXML.AppendChildNode(dataNode, "BasePoint");
            PersistCommon.SaveBasePoint(xmlBasePoint, data.BoxBasePoint);
        }

        #endregion

        #region Read Shape CalloutBoxRectLine2

        /// <summary>
        /// Reads the two-segment callout, including MidPoint, then copies the base point into the
        /// existing object.
        /// </summary>
        public static void ReadShapeCalloutBoxRectLine2(XmlNode node, ShapeCalloutBoxRectLine2 data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.IsRounded = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "IsRoundCorner", false);
            data.RoundCornerRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "RoundCornerRadius", 0.0);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.HasBorder = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "HasBorder", true);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("MidPoint");
            data.MidPoint = PersistCommon.ReadPoint(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("BasePoint");
            BoxBasePoint basePoint = PersistCommon.ReadBasePoint(xmlExtent);
            // As in the single-line reader, the base point is copied in, not assigned.
            data.BoxBasePoint.CopyFrom(basePoint);
        }

        #endregion

        #region SaveShape CalloutBoxRectLine1Bar

        /// <summary>
        /// Writes a line callout with a base bar: bar position, bar orientation by name, Rotation,
        /// Box, Tip and base point.
        /// </summary>
        public static void SaveShapeCalloutBoxRectLine1Bar(XmlNode node, ShapeCalloutBoxRectLine1Bar data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            //BaseBarPosition
            UtilXML.SaveXMLAttrValue(dataNode, "BaseBarPosition", data.BaseBarPosition);

            //BaseBarOrientation
            string strOrientation = NameTypeConverter.GetLineOrientationName(data.BarOrientation);
            // Orientation is stored by name through GetLineOrientationName, and read back with
            // GetLineOrientationByName.
            UtilXML.SaveXMLAttrValue(dataNode, "BaseBarOrientation", strOrientation);

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);

            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

            XmlNode xmlBasePoint = UtilXML.AppendChildNode(dataNode, "BasePoint");
            PersistCommon.SaveBasePoint(xmlBasePoint, data.BoxBasePoint);
        }

        #endregion

        #region Read Shape CalloutBoxRectLine1Bar

        /// <summary>
        /// Reads the bar callout's orientation and position, then geometry, then adjusts the base
        /// point's side from the orientation.
        /// </summary>
        public static void ReadShapeCalloutBoxRectLine1Bar(XmlNode node, ShapeCalloutBoxRectLine1Bar data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // Orientation is read before the base point because the switch at the end depends on
            // it.
            string strOrientation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "BaseBarOrientation", "");
            data.BarOrientation = NameTypeConverter.GetLineOrientationByName(strOrientation);

            // A missing BaseBarPosition becomes 1.0.
            data.BaseBarPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "BaseBarPosition", 1.0);

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            // The tip is read before the base point, so the base point's adjustment below is the
            // last change made to the shape here.
            data.Tip = PersistCommon.ReadPoint(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("BasePoint");
            BoxBasePoint basePoint = PersistCommon.ReadBasePoint(xmlExtent);
            data.BoxBasePoint.CopyFrom(basePoint);

            // After the saved BasePoint is copied in, its Side is overridden from the bar
            // orientation: Vertical forces Top and Horizontal forces Left, the sides along which
            // each orientation's base point moves. Any other orientation keeps the Side that was
            // read. This must run after CopyFrom, or the copy would overwrite it.
            switch (data.BarOrientation)
            {
                case LineOrientation.Vertical:
                    {
                        data.BoxBasePoint.Side = BoxSide.Top;
                        break;
                    }
                case LineOrientation.Horizontal:
                    {
                        data.BoxBasePoint.Side = BoxSide.Left;
                        break;
                    }
            }
        }

        #endregion

        #region SaveShape CalloutBoxOvalCurve

        /// <summary>
        /// Writes an oval callout with a curved pointer: Rotation, BasePointAngle, Box, Tip and one
        /// Bezier control point.
        /// </summary>
        public static void SaveShapeCalloutBoxOvalCurve(XmlNode node, ShapeCalloutBoxOvalCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // The pointer's attachment on the oval is stored as an angle, not as a point.
            UtilXML.SaveXMLAttrValue(dataNode, "BasePointAngle", data.BasePointAngle);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);


            //Tip
            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

            //Control Point
            XmlNode xmlControlPoint = UtilXML.AppendChildNode(dataNode, "BezierControlPoint");
            // A single control point is stored; ShapeBezierCurve stores a list of them instead.
            PersistCommon.SavePoint(xmlControlPoint, data.BezierControlPoint);
        }

        #endregion

        #region Read Shape CalloutBoxOvalCurve

        /// <summary>
        /// Reads the curved oval callout. BasePointAngle defaults to 0.0.
        /// </summary>
        public static void ReadShapeCalloutBoxOvalCurve(XmlNode node, ShapeCalloutBoxOvalCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.BasePointAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "BasePointAngle", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("BezierControlPoint");
            // The control point is read last, after Box and Tip.
            data.BezierControlPoint = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutBoxOvalLine

        /// <summary>
        /// Writes an oval callout with a straight pointer: Rotation, Box and Tip only.
        /// </summary>
        public static void SaveShapeCalloutBoxOvalLine(XmlNode node, ShapeCalloutBoxOvalLine data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);


            //Tip
            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);
        }

        #endregion

        #region Read Shape CalloutBoxOvalLine

        /// <summary>
        /// Private, so it is reached only through ReadShape. It reads Rotation, Box and Tip.
        /// </summary>
        private static void ReadShapeCalloutBoxOvalLine(XmlNode node, ShapeCalloutBoxOvalLine data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutBoxOvalLine2

        /// <summary>
        /// Writes the two-segment oval callout: Rotation, BasePointAngle, Box, Tip and MidPoint.
        /// </summary>
        public static void SaveShapeCalloutBoxOvalLine2(XmlNode node, ShapeCalloutBoxOvalLine2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "BasePointAngle", data.BasePointAngle);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);


            //Tip
            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

            //MIDPoint
            XmlNode xmlMidPoint = UtilXML.AppendChildNode(dataNode, "MidPoint");
            PersistCommon.SavePoint(xmlMidPoint, data.MidPoint);
        }
        #endregion

        #region Read Shape CalloutBoxOvalLine2

        /// <summary>
        /// Private reader for the two-segment oval callout; BasePointAngle defaults to 0.0.
        /// </summary>
        private static void ReadShapeCalloutBoxOvalLine2(XmlNode node, ShapeCalloutBoxOvalLine2 data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            data.BasePointAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "BasePointAngle", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("MidPoint");
            // MidPoint is read last, matching the order the writer appended it.
            data.MidPoint = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape CalloutCloud

        /// <summary>
        /// Writes a cloud callout as Rotation, body Box and Tip.
        /// </summary>
        public static void SaveShapeCalloutCloud(XmlNode node, ShapeCalloutCloud data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.BodyBox);


            //Tip
            XmlNode xmlPoint = UtilXML.AppendChildNode(dataNode, "Tip");
            PersistCommon.SavePoint(xmlPoint, data.Tip);

        }

        #endregion

        #region Read Shape CalloutCloud

        /// <summary>
        /// Private reader for the cloud callout; without Data only common data is applied.
        /// </summary>
        private static void ReadShapeCalloutCloud(XmlNode node, ShapeCalloutCloud data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.BodyBox = PersistCommon.ReadExtent(xmlExtent);

            xmlExtent = dataNode.SelectSingleNode("Tip");
            data.Tip = PersistCommon.ReadPoint(xmlExtent);
        }

        #endregion

        #region SaveShape Text

        /// <summary>
        /// Writes a text shape as its auto-size flag, Rotation and Extent. Nothing else about the
        /// text is written in the Data node.
        /// </summary>
        public static void SaveShapeText(XmlNode node, ShapeText data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            // The property is AutoSize and the attribute is "AutoExtent"; the reader uses the
            // attribute string.
            UtilXML.SaveXMLAttrValue(dataNode, "AutoExtent", data.AutoSize);
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape Text

        /// <summary>
        /// Reads the text shape's sizing flag, rotation and extent.
        /// </summary>
        public static void ReadShapeText(XmlNode node, ShapeText data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // A missing AutoExtent attribute reads as true, so older nodes without it load with
            // automatic sizing on.
            data.AutoSize = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "AutoExtent", true);
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Image

        /// <summary>
        /// Writes an image shape's Rotation and Extent; no image content is written in the Data
        /// node.
        /// </summary>
        public static void SaveShapeImage(XmlNode node, ShapeImage data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        /// <summary>
        /// Reads image rotation and extent after common data; a missing Data node leaves both as
        /// constructed.
        /// </summary>
        public static void ReadShapeImage(XmlNode node, ShapeImage data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape BlockArrow

        /// <summary>
        /// Writes a block arrow as Rotation, head and base widths, direction by name and Box.
        /// Notched arrows reach this writer too, through SaveShape.
        /// </summary>
        public static void SaveShapeBlockArrow(XmlNode node, ShapeBlockArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);
            // The direction name comes from GetArrowDirectionName, and every arrow reader here
            // resolves it with GetArrowDirectionByName.
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape BlockArrow

        /// <summary>
        /// Reads the block arrow with the block-arrow width constants as fallbacks.
        /// </summary>
        public static void ReadShapeBlockArrow(XmlNode node, ShapeBlockArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultBlockArrowBaseWidth);
            // Unlike the double arrow, a missing direction passes an empty string to the
            // converter.
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape BlockArrowDouble

        /// <summary>
        /// Writes a double-headed block arrow with the same attributes as the single block arrow.
        /// </summary>
        public static void SaveShapeBlockArrowDouble(XmlNode node, ShapeBlockArrowDouble data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape BlockArrowDouble

        /// <summary>
        /// Reads the double arrow with block-arrow width defaults.
        /// </summary>
        public static void ReadShapeBlockArrowDouble(XmlNode node, ShapeBlockArrowDouble data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultBlockArrowBaseWidth);

            // The direction fallback here is "LeftRight", not an empty string, so a double arrow
            // saved without ArrowDirection loads with whatever the converter returns for that
            // name.
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "LeftRight");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape BlockArrowL

        /// <summary>
        /// Writes an L-shaped block arrow as Rotation, head and base widths and Box. No direction
        /// is stored.
        /// </summary>
        public static void SaveShapeBlockArrowL(XmlNode node, ShapeBlockArrowL data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape BlockArrowL

        /// <summary>
        /// Reads only rotation, widths and Box, since the writer saves no direction.
        /// </summary>
        public static void ReadShapeBlockArrowL(XmlNode node, ShapeBlockArrowL data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultBlockArrowBaseWidth);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape FlatArrow

        /// <summary>
        /// Writes a flat arrow with three widths, ArrowHeadWidth, ArrowBaseWidth and
        /// ArrowHeadWidth2, plus direction and Box.
        /// </summary>
        public static void SaveShapeFlatArrow(XmlNode node, ShapeFlatArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth2", data.HeadWidth2);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape FlatArrow

        /// <summary>
        /// Reads the flat arrow's three widths with the flat-arrow constants, not the block-arrow
        /// ones.
        /// </summary>
        public static void ReadShapeFlatArrow(XmlNode node, ShapeFlatArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultFlatArrowHeadWidth1);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultFlatArrowBaseWidth);
            // The second head width has its own default constant, separate from the first.
            data.HeadWidth2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth2", Constants.DefaultFlatArrowHeadWidth2);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape FlatArrow2

        /// <summary>
        /// Same layout as the flat arrow writer, kept as a separate method for the FlatArrow2
        /// class.
        /// </summary>
        public static void SaveShapeFlatArrow2(XmlNode node, ShapeFlatArrow2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth2", data.HeadWidth2);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape FlatArrow2

        /// <summary>
        /// Reads the FlatArrow2 fields with the same defaults as ReadShapeFlatArrow.
        /// </summary>
        public static void ReadShapeFlatArrow2(XmlNode node, ShapeFlatArrow2 data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultFlatArrowHeadWidth1);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultFlatArrowBaseWidth);
            data.HeadWidth2 = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth2", Constants.DefaultFlatArrowHeadWidth2);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction =NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape PentagonArrow

        /// <summary>
        /// Writes a pentagon arrow as Rotation, one head width, direction and Box. No base width is
        /// stored.
        /// </summary>
        public static void SaveShapePentagonArrow(XmlNode node, ShapePentagonArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape PentagonArrow

        /// <summary>
        /// Reads the pentagon arrow. The missing-width fallback is the flat arrow's first head
        /// width constant.
        /// </summary>
        public static void ReadShapePentagonArrow(XmlNode node, ShapePentagonArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultFlatArrowHeadWidth1);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape ChevronArrow

        /// <summary>
        /// Writes a chevron with the pentagon arrow's layout: Rotation, head width, direction, Box.
        /// </summary>
        public static void SaveShapeChevronArrow(XmlNode node, ShapeChevron data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape ChevronArrow

        /// <summary>
        /// Reads the chevron; its head width fallback is the block arrow constant, unlike the
        /// pentagon arrow's.
        /// </summary>
        public static void ReadShapeChevron(XmlNode node, ShapeChevron data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);
            
            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape ArrowHead

        /// <summary>
        /// Writes an arrowhead shape as Rotation, head width, direction and Box.
        /// </summary>
        public static void SaveShapeArrowHead(XmlNode node, ShapeArrowHead data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //HeadWidth
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);

            //Direction
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape ArrowHead

        /// <summary>
        /// Reads the arrowhead with the block-arrow head width as fallback.
        /// </summary>
        public static void ReadShapeArrowHead(XmlNode node, ShapeArrowHead data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //HeadWidth
            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);

            //Direction
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction = NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape ArrowHead2

        /// <summary>
        /// Writes the second arrowhead variant, which adds ArrowBaseCurvePointPosition to the
        /// arrowhead's fields.
        /// </summary>
        public static void SaveShapeArrowHead2(XmlNode node, ShapeArrowHead2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //HeadWidth
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);

            //ArrowBaseCurvePointPosition
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseCurvePointPosition", data.BaseCurvePointPosition);

            //Direction
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape ArrowHead2

        /// <summary>
        /// Reads the second arrowhead. The curve point position falls back to its own dedicated
        /// constant.
        /// </summary>
        public static void ReadShapeArrowHead2(XmlNode node, ShapeArrowHead2 data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //HeadWidth
            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);

            //ArrowBaseCurvePointPosition
            data.BaseCurvePointPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseCurvePointPosition", Constants.DefaultBlockArrowHead2BaseCurvePointPosition);

            //Direction
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction =NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape ArrowCallout

        /// <summary>
        /// Writes an arrow callout with six numbers and a direction: head width, base width, arrow
        /// length, arrow width, tip position, direction, then Box.
        /// </summary>
        public static void SaveShapeArrowCallout(XmlNode node, ShapeArrowCallout data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //HeadWidth
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);

            //BaseWidth
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);

            //ArrowLength
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowLength", data.ArrowLength);

            //ArrowWidth
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowWidth",data.ArrowWidth);

            //ArrowTipPosition
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowTipPosition", data.TipPosition);

            //Direction
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape ArrowCallout

        /// <summary>
        /// Reads the arrow callout, giving each of the five numeric fields its own block-arrow
        /// constant as fallback.
        /// </summary>
        public static void ReadShapeArrowCallout(XmlNode node, ShapeArrowCallout data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //HeadWidth
            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);

            //BaseWidth
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultBlockArrowBaseWidth);

            //ArrowLength
            data.ArrowLength = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowLength", Constants.DefaultBlockArrowLength);

            //ArrowWidth
            data.ArrowWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowWidth", Constants.DefaultBlockArrowWidth);

            //ArrowTipPosition
            data.TipPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowTipPosition", Constants.DefaultBlockArrowTipPosition);

            //Direction
            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction =NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape NotchedArrow

        /// <summary>
        /// Writes Rotation, head width, base width, direction and Box for a notched arrow. It
        /// produces the same attribute names as the block-arrow writer that SaveShape dispatches
        /// notched arrows to.
        /// </summary>
        public static void SaveShapeNotchedArrow(XmlNode node, ShapeNotchedArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "ArrowHeadWidth", data.HeadWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowBaseWidth", data.BaseWidth);
            UtilXML.SaveXMLAttrValue(dataNode, "ArrowDirection", NameTypeConverter.GetArrowDirectionName(data.Direction));
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape NotchedArrow

        /// <summary>
        /// Reads a notched arrow with the block-arrow width constants as defaults.
        /// </summary>
        public static void ReadShapeNotchedArrow(XmlNode node, ShapeNotchedArrow data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.HeadWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowHeadWidth", Constants.DefaultBlockArrowHeadWidth);
            data.BaseWidth = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowBaseWidth", Constants.DefaultBlockArrowBaseWidth);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "ArrowDirection", "");
            data.Direction =NameTypeConverter.GetArrowDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape CardinalSpline

        /// <summary>
        /// Writes a cardinal spline as Rotation and its through-points in order. No tension value
        /// is written here.
        /// </summary>
        public static void SaveShapeCardinalSpline(XmlNode node, ShapeCardinalSpline data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Points
            XmlNode pointsNode = UtilXML.AppendChildNode(dataNode, "Points");
            PersistCommon.SavePoints(pointsNode, data.Points);
        }

        #endregion

        #region Read Shape CardinalSpline

        /// <summary>
        /// Reads the spline's points into a fresh list and assigns it through the Points property.
        /// </summary>
        public static void ReadShapeCardinalSpline(XmlNode node, ShapeCardinalSpline data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;
        }

        #endregion

        #region SaveShape BezierCurve

        /// <summary>
        /// Writes a Bezier curve as Rotation, its anchor Points, and a separate BezierControlPoints
        /// list.
        /// </summary>
        public static void SaveShapeBezierCurve(XmlNode node, ShapeBezierCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Points
            XmlNode pointsNode = UtilXML.AppendChildNode(dataNode, "Points");
            PersistCommon.SavePoints(pointsNode, data.Points);


            //Control Points
            XmlNode controlPointsNode = UtilXML.AppendChildNode(dataNode, "BezierControlPoints");
            // Control points go in their own list, so a reader can tell anchors and controls apart
            // by node name alone.
            PersistCommon.SavePoints(controlPointsNode, data.BezierControlPoints);
        }

        #endregion

        #region Read Shape BezierCurve

        /// <summary>
        /// Reads both point lists. Each gets its own new list, so Points and BezierControlPoints
        /// never share a List instance.
        /// </summary>
        public static void ReadShapeBezierCurve(XmlNode node, ShapeBezierCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;

            //control points
            XmlNode bezierControlPointsNode = dataNode.SelectSingleNode("BezierControlPoints");
            // The points variable is pointed at a new list; the list already assigned to Points is
            // not cleared or reused.
            points = new List<PointF>();
            PersistCommon.ReadPoints(bezierControlPointsNode, points);
            data.BezierControlPoints = points;
        }

        #endregion

        #region SaveShape CubicBezierCurve

        /// <summary>
        /// Same layout as the Bezier curve writer: Rotation, Points and BezierControlPoints.
        /// </summary>
        public static void SaveShapeCubicBezierCurve(XmlNode node, ShapeCubicBezierCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            //Points
            XmlNode pointsNode = UtilXML.AppendChildNode(dataNode, "Points");
            PersistCommon.SavePoints(pointsNode, data.Points);


            //Control Points
            XmlNode controlPointsNode = UtilXML.AppendChildNode(dataNode, "BezierControlPoints");
            PersistCommon.SavePoints(controlPointsNode, data.BezierControlPoints);
        }

        #endregion

        #region Read Shape CubicBezierCurve

        /// <summary>
        /// Reads the cubic curve's two lists into separate new lists, as the Bezier reader does.
        /// </summary>
        public static void ReadShapeCubicBezierCurve(XmlNode node, ShapeCubicBezierCurve data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            //points
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;

            //control points
            XmlNode bezierControlPointsNode = dataNode.SelectSingleNode("BezierControlPoints");
            points = new List<PointF>();
            PersistCommon.ReadPoints(bezierControlPointsNode, points);
            data.BezierControlPoints = points;
        }

        #endregion

        #region SaveShape RegularPolygon

        /// <summary>
        /// Writes any regular polygon as Rotation, XStartPosition and Box. Diamond, hexagon and
        /// octagon all come through here.
        /// </summary>
        public static void SaveShapeRegularPolygon(XmlNode node, ShapeRegularPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            // XStartPosition is saved as a plain number, and its reload default is 0.25.
            UtilXML.SaveXMLAttrValue(dataNode, "XStartPosition", data.XStartPosition);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape RegularPolygon

        /// <summary>
        /// Reads rotation, XStartPosition and Box into the ShapeRegularPolygon part of whichever
        /// concrete class ReadShape built.
        /// </summary>
        public static void ReadShapeRegularPolygon(XmlNode node, ShapeRegularPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            // A missing XStartPosition gives 0.25, the same default the triangle reader uses.
            data.XStartPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "XStartPosition", 0.25);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Triangle

        /// <summary>
        /// Writes a triangle as Rotation, XStartPosition, a vertical Direction by name and Box.
        /// </summary>
        public static void SaveShapeTriangle(XmlNode node, ShapeTriangle data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "XStartPosition", data.XStartPosition);

            // The direction is stored with the vertical-direction converter, which the pentagon
            // writer also uses.
            string direction = NameTypeConverter.GetVerticalDirectionName(data.Direction);
            UtilXML.SaveXMLAttrValue(dataNode, "Direction", direction);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape Triangle

        /// <summary>
        /// Reads the triangle; XStartPosition defaults to 0.25 and the direction name to an empty
        /// string.
        /// </summary>
        public static void ReadShapeTriangle(XmlNode node, ShapeTriangle data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.XStartPosition = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "XStartPosition", 0.25);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Direction", string.Empty);
            data.Direction = NameTypeConverter.GetVerticalDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Pentagon

        /// <summary>
        /// Writes a pentagon as Rotation, vertical Direction and Box. Unlike the triangle it stores
        /// no XStartPosition.
        /// </summary>
        public static void SaveShapePentagon(XmlNode node, ShapePentagon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            string direction = NameTypeConverter.GetVerticalDirectionName(data.Direction);
            UtilXML.SaveXMLAttrValue(dataNode, "Direction", direction);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }

        #endregion

        #region Read Shape Pentagon

        /// <summary>
        /// Reads the pentagon's rotation, direction and Box.
        /// </summary>
        public static void ReadShapePentagon(XmlNode node, ShapePentagon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Direction", string.Empty);
            data.Direction = NameTypeConverter.GetVerticalDirectionByName(direction);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape StarPolygon

        /// <summary>
        /// Writes a star as Rotation, MinorRadius and Box; the point count is carried by the
        /// concrete class alone.
        /// </summary>
        public static void SaveShapeStarPolygon(XmlNode node, ShapeStarPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);

            UtilXML.SaveXMLAttrValue(dataNode, "MinorRadius", data.MinorRadius);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, data.Box);
        }
        #endregion

        #region Read Shape StarPolygon

        /// <summary>
        /// Reads a star into the ShapeStarPolygon part of whichever star class ReadShape built.
        /// </summary>
        public static void ReadShapeStarPolygon(XmlNode node, ShapeStarPolygon data)
        {
            if (node == null || data == null)
            {
                return;
            }
            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            // A missing MinorRadius becomes 0.4.
            data.MinorRadius = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "MinorRadius", 0.4);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Box");
            data.Box = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Pie

        /// <summary>
        /// Writes a pie as Rotation, StartAngle, sweep and Extent.
        /// </summary>
        public static void SaveShapePie(XmlNode node, ShapePie data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "StartAngle", data.StartAngle);
            // The property is SweepAngle and the attribute is "Sweep". The arc, block arc and
            // chord writers use the same string.
            UtilXML.SaveXMLAttrValue(dataNode, "Sweep", data.SweepAngle);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape Pie

        /// <summary>
        /// Reads the pie; missing angles fall back to the arc start and sweep constants shared with
        /// the arc, block arc and chord.
        /// </summary>
        public static void ReadShapePie(XmlNode node, ShapePie data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.StartAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "StartAngle", Constants.DefaultArcStartAngle);
            data.SweepAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Sweep", Constants.DefaultArcSweepAngle);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Arc

        /// <summary>
        /// Writes an arc with the same four items as the pie.
        /// </summary>
        public static void SaveShapeArc(XmlNode node, ShapeArc data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "StartAngle", data.StartAngle);
            UtilXML.SaveXMLAttrValue(dataNode, "Sweep", data.SweepAngle);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape Arc

        /// <summary>
        /// Reads the arc with the shared arc defaults.
        /// </summary>
        public static void ReadShapeArc(XmlNode node, ShapeArc data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.StartAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "StartAngle", Constants.DefaultArcStartAngle);
            data.SweepAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Sweep", Constants.DefaultArcSweepAngle);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Arc2

        /// <summary>
        /// Writes the point-based arc: MidPointDistance and the start and end points. No Rotation
        /// attribute is written.
        /// </summary>
        public static void SaveShapeArc2(XmlNode node, ShapeArc2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "MidPointDistance", data.MidPointDistance);

            //Start point
            XmlNode startPointNode = UtilXML.AppendChildNode(dataNode, "StartingPoint");
            // The end points go into StartingPoint and EndingPoint children, names that differ
            // from the StartPoint used by the leader line.
            PersistCommon.SavePoint(startPointNode, data.StartingPoint);

            //End point
            XmlNode endPointNode = UtilXML.AppendChildNode(dataNode, "EndingPoint");
            PersistCommon.SavePoint(endPointNode, data.EndingPoint);
        }

        #endregion

        #region Read Shape Arc2

        /// <summary>
        /// Reads the point-based arc. MidPointDistance defaults to 0.0 here, whereas the leader
        /// line's default is 10.0.
        /// </summary>
        public static void ReadShapeArc2(XmlNode node, ShapeArc2 data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.MidPointDistance = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "MidPointDistance", 0.0);

            //start
            XmlNode startPointNode = dataNode.SelectSingleNode("StartingPoint");
            data.StartingPoint = PersistCommon.ReadPoint(startPointNode);

            //end
            startPointNode = dataNode.SelectSingleNode("EndingPoint");
            data.EndingPoint = PersistCommon.ReadPoint(startPointNode);
        }

        #endregion

        #region SaveShape BlockArc

        /// <summary>
        /// Writes a block arc: the arc's Rotation, StartAngle and Sweep, plus InnerArcSizeFactor,
        /// and Extent.
        /// </summary>
        public static void SaveShapeBlockArc(XmlNode node, ShapeBlockArc data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "StartAngle", data.StartAngle);
            UtilXML.SaveXMLAttrValue(dataNode, "Sweep", data.SweepAngle);
            UtilXML.SaveXMLAttrValue(dataNode, "InnerArcSizeFactor", data.InnerArcSizeFactor);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape BlockArc

        /// <summary>
        /// Reads the block arc; the inner size factor falls back to its own constant.
        /// </summary>
        public static void ReadShapeBlockArc(XmlNode node, ShapeBlockArc data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.StartAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "StartAngle", Constants.DefaultArcStartAngle);
            data.SweepAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Sweep", Constants.DefaultArcSweepAngle);
            data.InnerArcSizeFactor = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "InnerArcSizeFactor", Constants.DefaultInnerArcSizeFactor);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape Chord

        /// <summary>
        /// Writes a chord with the same angles and Extent as the arc and pie.
        /// </summary>
        public static void SaveShapeChord(XmlNode node, ShapeChord data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            UtilXML.SaveXMLAttrValue(dataNode, "StartAngle", data.StartAngle);
            UtilXML.SaveXMLAttrValue(dataNode, "Sweep", data.SweepAngle);

            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape Chord

        /// <summary>
        /// Reads the chord with the shared arc defaults.
        /// </summary>
        public static void ReadShapeChord(XmlNode node, ShapeChord data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);

            data.StartAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "StartAngle", Constants.DefaultArcStartAngle);
            data.SweepAngle = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Sweep", Constants.DefaultArcSweepAngle);

            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape LeaderLine

        //SaveShapeLeaderLine
        public static void SaveShapeLeaderLine(XmlNode node, ShapeLeaderLine data)
        {
            // Writes a leader line: MidPointDistance, pointing direction, start and target points,
            // text position, label and associated shape, each in its own child after the
            // attributes.
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataNode, "MidPointDistance", data.MidPointDistance);

            // The local is named diretion; the value stored is the converter's name for the
            // pointing direction.
            string diretion = NameTypeConverter.GetPointingDirectionName(data.Direction);
            UtilXML.SaveXMLAttrValue(dataNode, "PointingDirection", diretion);

            //start point
            XmlNode startPointNode= UtilXML.AppendChildNode(dataNode, "StartPoint");
            PersistCommon.SavePoint(startPointNode, data.StartPoint);

            //PointTo
            XmlNode pointToNode = UtilXML.AppendChildNode(dataNode, "PointTo");
            PersistCommon.SavePoint(pointToNode, data.PointTo);

            //TextPosition
            XmlNode textPositionNode = UtilXML.AppendChildNode(dataNode, "TextPosition");
            // The text position is written from TextPositionInfo through PersistCommon, which owns
            // its attribute names.
            PersistCommon.SaveTextPosition(textPositionNode, data.TextPositionInfo);

            //Label
            XmlNode labelNode = UtilXML.AppendChildNode(dataNode, "Label");
            PersistCommon.SaveLineLabel(labelNode, data.LineLabel);

            // Associated shape
            XmlNode assocShapeNode = UtilXML.AppendChildNode(dataNode, "AssociatedShape");
            // The helper is named SaveAssoicatedShape; the read side uses ReadAssoicatedShape with
            // the same spelling.
            PersistCommon.SaveAssoicatedShape(assocShapeNode, data.AssociatedShape); 
        }
        #endregion

        #region Read Shape LeaderLine

        /// <summary>
        /// Reads the leader line and finishes with UpdateTransientData once every stored field is
        /// in place.
        /// </summary>
        public static void ReadShapeLeaderLine(XmlNode node, ShapeLeaderLine data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // Data part 
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            
            // MidPointDistance falls back to 10.0 when absent.
            data.MidPointDistance = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "MidPointDistance", 10.0);

            string direction = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "PointingDirection", string.Empty);
            data.Direction =NameTypeConverter.GetPointingDirectionByName(direction);

            //start point
            XmlNode startPointNode = dataNode.SelectSingleNode("StartPoint");
            data.StartPoint = PersistCommon.ReadPoint(startPointNode);

            //PointTo
            startPointNode = dataNode.SelectSingleNode("PointTo");
            data.PointTo = PersistCommon.ReadPoint(startPointNode);
            
            //TextPosition
            XmlNode textNode = dataNode.SelectSingleNode("TextPosition");
            // The text position, label and associated shape are filled into objects the shape
            // already owns, not replaced.
            PersistCommon.ReadTextPosition(textNode, data.TextPositionInfo);

            //Label
            XmlNode labelNode = dataNode.SelectSingleNode("Label");
            PersistCommon.ReadLineLabel(labelNode, data.LineLabel);

            // Associated shape
            XmlNode assocShapeNode = dataNode.SelectSingleNode("AssociatedShape");
            PersistCommon.ReadAssoicatedShape(assocShapeNode, data.AssociatedShape);
            // Runs after all stored fields are set. A missing Data node returns earlier, so it is
            // skipped then, though ReadShape still calls UpdateResource.
            data.UpdateTransientData(); 
        }

        #endregion

        #region SaveShape AngularDimension

        /// <summary>
        /// Writes an angular dimension as two children of Data: the geometry under
        /// AngularDimensionData and the display options under AngularDimensionSettings.
        /// </summary>
        public static void SaveShapeAngularDimension(XmlNode node, ShapeAngularDimension data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            // Unlike most writers, the Data node here holds no attributes of its own, only the two
            // children.
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            //save the Data
            XmlNode xmlDataData= UtilXML.AppendChildNode(dataNode, "AngularDimensionData");
            // The private helper writes arc origin, arc size factor and three points.
            SaveAngularDimensionData(xmlDataData, data.Data);

            // save the Settings 
            XmlNode settingsNode = UtilXML.AppendChildNode(dataNode, "AngularDimensionSettings");
            SaveAngularDimensionSettings(settingsNode, data.AngularDimensionSettings);
        }

        #endregion

        #region Read Shape AngularDimension

        /// <summary>
        /// Reads an angular dimension: arrows are unset, then common data, geometry and settings
        /// are read, and finally transient data is rebuilt.
        /// </summary>
        public static void ReadShapeAngularDimension(XmlNode node, ShapeAngularDimension data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Must unset arrows! 
            data.UnsetArrows(); 

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            // A missing Data node returns after the arrows were unset and common data read, and
            // UpdateTransientData is not called.
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            XmlNode xmlDataData = dataNode.SelectSingleNode("AngularDimensionData");
            // Geometry is read before settings; both fill objects the shape already holds.
            ReadAngularDimensionData(xmlDataData, data.Data);

            XmlNode settingsNode = dataNode.SelectSingleNode("AngularDimensionSettings");
            ReadAngularDimensionSettings(settingsNode, data.AngularDimensionSettings);
            // Runs once after geometry and settings are both loaded.
            data.UpdateTransientData(); 
        }

        #endregion

        #region AngularDimension Data

        /// <summary>
        /// Writes ArcOrigin and ArcSizeFactor as attributes, then the center, start and end points
        /// as children.
        /// </summary>
        private static void SaveAngularDimensionData(XmlNode node, AngularDimensionData data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Attr
            UtilXML.SaveXMLAttrValue(node, "ArcOrigin", data.ArcOrigin);
            // Both arc factors are saved as they are; no clamp is applied before saving.
            UtilXML.SaveXMLAttrValue(node, "ArcSizeFactor", data.ArcSizeFactor);
            // Point
            XmlNode centerPonitNode = UtilXML.AppendChildNode(node, "CenterPoint");
            //save point
            PersistCommon.SavePoint(centerPonitNode, data.Center);

            // Each point gets its own named child, and the reader finds them by these names.
            XmlNode startPonitNode = UtilXML.AppendChildNode(node, "StartPoint");
            //save point
            PersistCommon.SavePoint(startPonitNode, data.StartPoint);

            XmlNode endPonitNode = UtilXML.AppendChildNode(node, "EndPoint");
            //save point
            PersistCommon.SavePoint(endPonitNode, data.EndPoint);
        }


        /// <summary>
        /// Reads the arc factors and the three points; the reader raises ArcSizeFactor to ArcOrigin
        /// when it is smaller.
        /// </summary>
        private static void ReadAngularDimensionData(XmlNode node, AngularDimensionData data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode xmlAttribute = null;

            // ArcOrigin defaults to 0.0 and ArcSizeFactor to 0.25.
            data.ArcOrigin = UtilXML.GetXMLAttrWithDefaultValue(node, "ArcOrigin", 0.0);
            data.ArcSizeFactor = UtilXML.GetXMLAttrWithDefaultValue(node, "ArcSizeFactor", 0.25);
            // Keeps ArcSizeFactor at least ArcOrigin. With ArcOrigin 0.4 and no ArcSizeFactor
            // attribute, the factor reads as 0.25, is less than 0.4, and becomes 0.4; with both
            // attributes absent it stays 0.25.
            if (data.ArcSizeFactor < data.ArcOrigin)
            {
                // old version
                data.ArcSizeFactor = data.ArcOrigin;
            }
            
            // Center
            xmlAttribute = node.SelectSingleNode("CenterPoint");
            //Read points 
            data.Center = PersistCommon.ReadPoint(xmlAttribute);

            // xmlAttribute is reused for each point node, despite its name.
            xmlAttribute = node.SelectSingleNode("StartPoint");
            //Read points 
            data.StartPoint = PersistCommon.ReadPoint(xmlAttribute);

            xmlAttribute = node.SelectSingleNode("EndPoint");
            //Read points 
            data.EndPoint = PersistCommon.ReadPoint(xmlAttribute);


        }

        #endregion

        #region AngularDimension Settings

        /// <summary>
        /// Writes the direction flag, label, text position and extension-line flags of an angular
        /// dimension.
        /// </summary>
        private static void SaveAngularDimensionSettings(XmlNode node, AngularDimensionSettings data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // The clockwise flag is saved; the reader defaults it to true.
            UtilXML.SaveXMLAttrValue(node, "IsClockWise", data.IsClockWise);

            //Label
            XmlNode labelNode = UtilXML.AppendChildNode(node, "Label");
            PersistCommon.SaveLineLabel(labelNode, data.LineLabel);

            XmlNode textPositionNode = UtilXML.AppendChildNode(node, "TextPosition");
            PersistCommon.SaveTextPosition(textPositionNode, data.TextPosition);

            XmlNode witnessLineNode = UtilXML.AppendChildNode(node, "ExtensionLine");
            // The child is ExtensionLine but its first attribute is "HasWitnessLine", read back
            // under that string into HasExtensionLine.
            UtilXML.SaveXMLAttrValue(witnessLineNode, "HasWitnessLine", data.ExtensionLine.HasExtensionLine);
            UtilXML.SaveXMLAttrValue(witnessLineNode, "KeepSameLength", data.ExtensionLine.KeepSameLength);

        }


        /// <summary>
        /// Reads the settings into the existing LineLabel, TextPosition and ExtensionLine objects.
        /// </summary>
        private static void ReadAngularDimensionSettings(XmlNode node, AngularDimensionSettings data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Attr
            XmlNode xmlAttribute = null;
            // A missing IsClockWise reads as true.
            data.IsClockWise = UtilXML.GetXMLAttrWithDefaultValue(node, "IsClockWise", true);

            //Label
            xmlAttribute = node.SelectSingleNode("Label");
            PersistCommon.ReadLineLabel(xmlAttribute, data.LineLabel);

            //TextPosition
            xmlAttribute = node.SelectSingleNode("TextPosition");
            PersistCommon.ReadTextPosition(xmlAttribute, data.TextPosition);

            //WitnessLine
            xmlAttribute = node.SelectSingleNode("ExtensionLine");
            // The HasWitnessLine and KeepSameLength flags each fall back to true.
            data.ExtensionLine.HasExtensionLine = UtilXML.GetXMLAttrWithDefaultValue(xmlAttribute, "HasWitnessLine", true);
            data.ExtensionLine.KeepSameLength = UtilXML.GetXMLAttrWithDefaultValue(xmlAttribute, "KeepSameLength", true);

        }

        #endregion

        #region SaveShape ScaleBar

        /// <summary>
        /// Writes a scale bar: its settings under ScaleBarData and its Extent, both under Data.
        /// </summary>
        public static void SaveShapeScaleBar(XmlNode node, ShapeScaleBar data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            PersistCommon.SaveShapeCommonData(node, data as IShape);
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");

            //save the Data
            XmlNode xmlData = UtilXML.AppendChildNode(dataNode, "ScaleBarData");
            // The child is named ScaleBarData but holds ScaleBarSettings, written by
            // PersistCommon.
            PersistCommon.SaveScaleBarSettings(xmlData, data.ScaleBarSettings);

            // save the Box 
            XmlNode boxNode = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(boxNode, data.Extent);
        }

        #endregion

        #region Read Shape ScaleBar

        /// <summary>
        /// Reads the scale bar settings into the shape's existing settings object, then the Extent.
        /// </summary>
        public static void ReadShapeScaleBar(XmlNode node, ShapeScaleBar data)
        {
            if (node == null || data == null)
            {
                return;
            }
            

            // Read the shape common data 
            PersistCommon.ReadShapeCommonData(node, data as IShape);

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            XmlNode xmlData = dataNode.SelectSingleNode("ScaleBarData");
            // ReadScaleBarSettings fills data.ScaleBarSettings in place rather than returning a
            // new object.
            PersistCommon.ReadScaleBarSettings(xmlData, data.ScaleBarSettings);

            XmlNode boxNode = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(boxNode);
        }

        #endregion

        #region SaveShape RectangularPixelation

        /// <summary>
        /// Writes only the Type attribute on the shape node, then Rotation, pixelation settings and
        /// Extent under Data.
        /// </summary>
        public static void SaveShapeRectangularPixelation(XmlNode node, ShapeRectangularPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // The whole shape is passed to SavePixelationSettings, not a separate settings object.
            PersistCommon.SavePixelationSettings(UtilXML.AppendChildNode(dataNode, "PixelationSettings"), data);

            // Save Extent
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape RectangularPixelation
        /// <summary>
        /// Reads no common data, matching the writer. Rotation and pixelation settings are read
        /// before the Extent.
        /// </summary>
        public static void ReadShapeRectangularPixelation(XmlNode node, ShapeRectangularPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // Read the shape common data 
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            // The shape itself receives the settings, as on the save side.
            PersistCommon.ReadPixelationSettings(dataNode.SelectSingleNode("PixelationSettings"), data); 

            // Read Extent
            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape OvalPixelation

        /// <summary>
        /// Same layout as the rectangular pixelation writer, for the oval region.
        /// </summary>
        public static void SaveShapeOvalPixelation(XmlNode node, ShapeOvalPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            PersistCommon.SavePixelationSettings( UtilXML.AppendChildNode(dataNode, "PixelationSettings"), data);

            // Save Extent
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape OvalPixelation
        /// <summary>
        /// Reads the oval pixelation's rotation, settings and Extent.
        /// </summary>
        public static void ReadShapeOvalPixelation(XmlNode node, ShapeOvalPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            // Read the shape common data 
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            PersistCommon.ReadPixelationSettings(dataNode.SelectSingleNode("PixelationSettings"), data);

            // Read Extent
            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape PolygonPixelation

        /// <summary>
        /// Writes the polygon pixelation's Type, Rotation, settings and the region's Points.
        /// </summary>
        public static void SaveShapePolygonPixelation(XmlNode node, ShapePolygonPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            PersistCommon.SavePixelationSettings(UtilXML.AppendChildNode(dataNode, "PixelationSettings"), data);
            // The region is stored as a point list in place of an Extent.
            PersistCommon.SavePoints(UtilXML.AppendChildNode(dataNode, "Points"), data.Points);
        }

        #endregion

        #region Read Shape PolygonPixelation
        /// <summary>
        /// Reads rotation and settings, then assigns the region as a new list through Points.
        /// </summary>
        public static void ReadShapePolygonPixelation(XmlNode node, ShapePolygonPixelation data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // Read the shape common data 
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            PersistCommon.ReadPixelationSettings(dataNode.SelectSingleNode("PixelationSettings"), data);

            // Pixelation region
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            data.Points = points;
        }

        #endregion

        #region SaveShape RectangularBlur

        /// <summary>
        /// Writes Type, Rotation, blur settings and Extent for a rectangular blur.
        /// </summary>
        public static void SaveShapeRectangularBlur(XmlNode node, ShapeRectangularBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            // The shape itself is passed to SaveBlurSettings.
            PersistCommon.SaveBlurSettings(UtilXML.AppendChildNode(dataNode, "BlurSettings"), data);

            // Save Extent
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape RectangularBlur

        /// <summary>
        /// Reads the rectangular blur while automatic updating is suspended.
        /// </summary>
        public static void ReadShapeRectangularBlur(XmlNode node, ShapeRectangularBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            // Suspended only after the null checks, so an early return does not leave the shape
            // suspended.
            data.SuspendAutoUpdate();
            // Read the shape common data 
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            PersistCommon.ReadBlurSettings(dataNode.SelectSingleNode("BlurSettings"), data);

            // Read Extent
            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);

            // Resumed after Rotation, settings and Extent are all set.
            data.ResumeAutoUpdate(); 
        }

        #endregion

        #region SaveShape OvalBlur

        /// <summary>
        /// Writes the oval blur with the rectangular blur's layout.
        /// </summary>
        public static void SaveShapeOvalBlur(XmlNode node, ShapeOvalBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            PersistCommon.SaveBlurSettings(UtilXML.AppendChildNode(dataNode, "BlurSettings"), data);

            // Save Extent
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape OvalBlur
        /// <summary>
        /// Reads the oval blur, suspending automatic updating around the three assignments.
        /// </summary>
        public static void ReadShapeOvalBlur(XmlNode node, ShapeOvalBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }

            // Read the shape common data 
            data.SuspendAutoUpdate();
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            PersistCommon.ReadBlurSettings(dataNode.SelectSingleNode("BlurSettings"), data);

            // Read Extent
            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
            // Resumes once the Extent is assigned.
            data.ResumeAutoUpdate(); 
        }

        #endregion

        #region SaveShape PolygonBlur

        /// <summary>
        /// Writes the polygon blur's Type, Rotation, blur settings and Points.
        /// </summary>
        public static void SaveShapePolygonBlur(XmlNode node, ShapePolygonBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            UtilXML.SaveXMLAttrValue(dataNode, "Rotation", data.Rotation);
            PersistCommon.SaveBlurSettings(UtilXML.AppendChildNode(dataNode, "BlurSettings"), data);
            PersistCommon.SavePoints(UtilXML.AppendChildNode(dataNode, "Points"), data.Points);
        }

        #endregion

        #region Read Shape PolygonBlur
        /// <summary>
        /// Reads the polygon blur with automatic updating suspended while fields are set.
        /// </summary>
        public static void ReadShapePolygonBlur(XmlNode node, ShapePolygonBlur data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            // Read the shape common data
            data.SuspendAutoUpdate();
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataNode, "Rotation", 0.0);
            PersistCommon.ReadBlurSettings(dataNode.SelectSingleNode("BlurSettings"), data);

            // Blur  region
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            // The points are assigned as one new list while updating is still suspended.
            data.Points = points;
            // Resumed after the points, so the region and settings are both in place first.
            data.ResumeAutoUpdate();
        }

        #endregion

        #region SaveShape RectangularHighlighter

        /// <summary>
        /// Writes the Type attribute, then highlight settings and Extent. No Rotation is stored for
        /// highlighters.
        /// </summary>
        public static void SaveShapeRectangularHighlighter(XmlNode node, ShapeRectangularHighlighter data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            // The HighlightSettings object is passed here, unlike pixelation and blur, which pass
            // the shape.
            PersistCommon.SaveHighlightSettings(UtilXML.AppendChildNode(dataNode, "HighlightSettings"), data.HighlightSettings);

            // Save Extent
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataNode, "Extent");
            PersistCommon.SaveExtent(xmlExtent, data.Extent);
        }

        #endregion

        #region Read Shape RectangularHighlighter

        /// <summary>
        /// Reads highlight settings into the shape's existing HighlightSettings object, then the
        /// Extent.
        /// </summary>
        public static void ReadShapeRectangularHighlighter(XmlNode node, ShapeRectangularHighlighter data)
        {
            if (node == null || data == null)
            {
                return;
            }

            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            PersistCommon.ReadHighlightSettings(dataNode.SelectSingleNode("HighlightSettings"), data.HighlightSettings);
            // Read Extent
            XmlNode xmlExtent = dataNode.SelectSingleNode("Extent");
            data.Extent = PersistCommon.ReadExtent(xmlExtent);
        }

        #endregion

        #region SaveShape PolygonHighlighter

        /// <summary>
        /// Writes the polygon highlighter's Type, highlight settings and region Points.
        /// </summary>
        public static void SaveShapePolygonHighlighter(XmlNode node, ShapePolygonHighlighter data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Save the shape common data 
            UtilXML.SaveXMLAttrValue(node, "Type", NameTypeConverter.GetShapeTypeName((ShapeType)data.Type));

            // Data
            XmlNode dataNode = UtilXML.AppendChildNode(node, "Data");
            PersistCommon.SaveHighlightSettings(UtilXML.AppendChildNode(dataNode, "HighlightSettings"),
                                    data.HighlightSettings);
            PersistCommon.SavePoints(UtilXML.AppendChildNode(dataNode, "Points"), data.Points);
        }

        #endregion

        #region Read Shape PolygonHighlighter
        /// <summary>
        /// Reads settings, then passes the points to SetData instead of assigning a Points
        /// property.
        /// </summary>
        public static void ReadShapePolygonHighlighter(XmlNode node, ShapePolygonHighlighter data)
        {
            if (node == null || data == null)
            {
                return;
            }
            XmlNode dataNode = node.SelectSingleNode("Data");
            if (dataNode == null)
            {
                return;
            }
            PersistCommon.ReadHighlightSettings(dataNode.SelectSingleNode("HighlightSettings"), data.HighlightSettings);
            // Highlight region
            XmlNode pointsNode = dataNode.SelectSingleNode("Points");
            List<PointF> points = new List<PointF>();
            PersistCommon.ReadPoints(pointsNode, points);
            // The list built above is handed to SetData as a whole.
            data.SetData(points);
        }

        #endregion

        #region Read/ SaveShape Group

        /// <summary>
        /// Writes a group's common data, its Rotation and body Box, then one ChildShape child per
        /// member in index order.
        /// </summary>
        public static void SaveShapeGroup(XmlNode node, ShapeGroup shape)
        {
            if (node == null || shape == null)
            {
                return;
            }

            // Groups use their own common-data helper, not SaveShapeCommonData.
            PersistCommon.SaveShapeGroupCommonData(node, shape);
            XmlNode dataShapeNode = UtilXML.AppendChildNode(node, "Data");

            UtilXML.SaveXMLAttrValue(dataShapeNode, "Rotation", shape.Rotation);
            XmlNode xmlExtent = UtilXML.AppendChildNode(dataShapeNode, "Box");
            PersistCommon.SaveExtent(xmlExtent, shape.BodyBox);

            // The count is taken once before the loop.
            var iCount1 = shape.Count;

            for (int i = 0; i < iCount1; i++)
            {
                // Each child's info carries both the shape and the rotation it is stored with.
                ChildShapeInfo info = shape.GetShapeInfo(i);
                XmlNode childNode = UtilXML.AppendChildNode(dataShapeNode, "ChildShape");
                // Each child is written through SaveShape, so a child group recurses into this
                // method.
                SaveShape(childNode, info.Shape);
                // OriginalRotation is set on the ChildShape node itself, beside the Type and other
                // attributes the child's writer put there.
                UtilXML.SaveXMLAttrValue(childNode, "OriginalRotation", info.Rotation);
            }
        }

        /// <summary>
        /// Reads a group's common data, Rotation and body box, then reads each ChildShape node
        /// through ReadShape and adds it.
        /// </summary>
        public static void ReadShapeGroup(XmlNode node, ShapeGroup data)
        {
            if (node == null || data == null)
            {
                return;
            }

            // Read the shape common data 
            PersistCommon.ReadShapeGroupCommonData(node, data);

            XmlNode dataShapeNode = node.SelectSingleNode("Data");
            if (dataShapeNode == null)
            {
                return;
            }
            // Rotation defaults to 0.0.
            data.Rotation = UtilXML.GetXMLAttrWithDefaultValue(dataShapeNode, "Rotation", 0.0);

            // Set only when a Box child exists, and it decides whether automatic updating is
            // suspended below.
            bool bUpdate = false;
            XmlNode xmlExtent = dataShapeNode.SelectSingleNode("Box");
            // not null, new priject file
            if (xmlExtent != null)
            {
                // Without a Box child, BodyBox keeps the value from the constructor.
                data.BodyBox = PersistCommon.ReadExtent(xmlExtent);
                bUpdate = true;
            }
            if (bUpdate)
            {
                data.SuspendAutoUpdate();
            }

            // Children are added in document order, the same order SaveShapeGroup wrote them.
            foreach (XmlNode childNode in dataShapeNode.SelectNodes("ChildShape"))
            {
                // ReadShape returns null for a node it cannot dispatch, and also runs
                // UpdateResource on each child before it is added.
                IShape subShape = ReadShape(childNode);
                double dOriginalRotation = UtilXML.GetXMLAttrWithDefaultValue(childNode, "OriginalRotation", 0.0);
                // Both center attributes fall back to 0.0, so a node without them gives the child
                // a center of (0,0).
                double dOriginalCenterX = UtilXML.GetXMLAttrWithDefaultValue(childNode, "OriginalCenterX", 0.0);
                double dOriginalCenterY = UtilXML.GetXMLAttrWithDefaultValue(childNode, "OriginalCenterY", 0.0);


                // A null child, or a child whose Type is Group, is not added, so groups nested
                // inside this group are dropped on reload.
                if (subShape != null && subShape.Type != (int)ShapeType.Group)
                {
                    PointF pCenter = new PointF((float)dOriginalCenterX, (float)dOriginalCenterY);
                    // The stored rotation and center are passed with the child; the child's own
                    // common data has already been read.
                    data.AddShape(subShape, dOriginalRotation, pCenter);
                }

            }
            // Resumes automatic updating after all children have been added.
            data.ResumeAutoUpdate();
        }
        #endregion
    }
}
