/*
 * Answers which tools, effects and settings pages apply to a shape, using a table from ShapeType
 * to a capability record that is built once, with a fallback record for types missing from it. The
 * type-based methods read one record. The IShape and list methods pass a per-shape test to
 * ShapeTraverse, so groups and selections are judged shape by shape. Several types share one
 * record object, so a record must not change after it is added. Settings checks compare flag
 * masks, and GetSupportedSettings ORs masks together to decide which settings pages a selection
 * shows.
 */
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// What each shape type supports (rotation, flipping, effects, text, fill, vertex editing,
    /// measuring) and which settings pages apply to it, kept as one ShapeTypeDesc per ShapeType.
    /// The IShape and list overloads look through groups: a group answers yes when one of its
    /// shapes does, and a list when one of its shapes does.
    /// </summary>
    public static class ShapeTypeInfo
    {
        #region Private Data

        /// <summary>
        /// The settings pages every closed shape gets. Closed adds its extra flags on top of this
        /// set, and LeaderLine reuses it through Line.
        /// </summary>
        private const ShapeSettingsType ClosedShapeSettings = ShapeSettingsType.Font | ShapeSettingsType.Outline
            | ShapeSettingsType.Fill | ShapeSettingsType.Text | ShapeSettingsType.TextEffect
            | ShapeSettingsType.Shadow | ShapeSettingsType.Glow;
        /// <summary>
        /// Line-like shapes get the outline page and the outline effects, but no fill or text
        /// pages.
        /// </summary>
        private const ShapeSettingsType LineShapeSettings = ShapeSettingsType.Outline
            | ShapeSettingsType.Shadow | ShapeSettingsType.Glow;
        /// <summary>
        /// Added to the dimension, scale bar and measuring types, which draw a label but have no
        /// text block.
        /// </summary>
        private const ShapeSettingsType LabelSettings = ShapeSettingsType.Font | ShapeSettingsType.TextEffect;

        /// <summary>
        /// Built once when the class is first used. CreateDescs reads only the constants above, so
        /// the order of these static fields does not matter to it.
        /// </summary>
        private static readonly Dictionary<ShapeType, ShapeTypeDesc> s_descs = CreateDescs();
        /// <summary>
        /// GetDesc returns this record for any type without an entry, so a lookup does not return
        /// null. Such types can't be flipped or formatted, and their other capabilities are
        /// whatever ShapeTypeDesc defaults to.
        /// </summary>
        private static readonly ShapeTypeDesc s_unknownDesc = new ShapeTypeDesc { SupportFlip = false, SupportFormatting = false };

        #endregion

        #region Type capabilities

        /// <summary>
        /// Null gives false. The measuring types also count as lines, because CreateDescs sets
        /// IsLine on their Tool records after creating them.
        /// </summary>
        public static bool IsLineShape(IShape shape)
        {
            // A group is a line shape when none of its shapes is anything else.
            return shape != null && !ShapeTraverse.TestShape(shape, s => !GetDesc(s.Type).IsLine);
        }

        public static bool SupportRotation(ShapeType type)
        {
            return GetDesc(type).SupportRotation;
        }

        /// <summary>
        /// The int overloads cast to ShapeType, so a number with no entry gets the fallback record.
        /// </summary>
        public static bool SupportRotation(int type)
        {
            return SupportRotation((ShapeType)type);
        }

        /// <summary>
        /// Reads the shape's own type and does not look inside groups, so a group answers with
        /// whatever the Group record holds.
        /// </summary>
        public static bool SupportRotation(IShape shape)
        {
            return shape != null && SupportRotation(shape.Type);
        }

        public static bool SupportFormatting(ShapeType type)
        {
            // False for types without an entry and for every Tool type, such as scale bars, image
            // filters and measuring shapes.
            return GetDesc(type).SupportFormatting;
        }

        public static bool SupportFormatting(int type)
        {
            return SupportFormatting((ShapeType)type);
        }

        public static bool SupportBlockText(int type)
        {
            // HasSettings needs every requested bit, so this is true exactly when the type lists
            // the Text page.
            return HasSettings(type, ShapeSettingsType.Text);
        }

        public static bool SupportOutline(int type)
        {
            return HasSettings(type, ShapeSettingsType.Outline);
        }

        public static bool SupportFillImage(int type)
        {
            return HasSettings(type, ShapeSettingsType.Fill);
        }

        /// <summary>
        /// True for types that hold an image: an embedded image fill or the picture itself.
        /// </summary>
        public static bool SupportImage(ShapeType type)
        {
            // Unlike HasSettings, either bit is enough here. Closed shapes match through Fill, and
            // the Image type matches through Image, since its record drops Fill.
            ShapeSettingsType settings = GetDesc(type).SupportedSettings;
            return (settings & (ShapeSettingsType.Fill | ShapeSettingsType.Image)) != ShapeSettingsType.None;
        }

        public static bool SupportImage(int type)
        {
            return SupportImage((ShapeType)type);
        }

        #endregion

        #region Shape capabilities

        /// <summary>
        /// SupportFlip is not set by Line or Closed, so those records keep the ShapeTypeDesc
        /// default. Tool types and unknown types give false.
        /// </summary>
        public static bool SupportFlip(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, s => GetDesc(s.Type).SupportFlip);
        }

        /// <summary>
        /// Each list overload wraps its single-shape test in ShapeTraverse.TestShapes, so every
        /// entry, group or not, goes through the same group handling.
        /// </summary>
        public static bool SupportFlip(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportFlip(s));
        }

        public static bool SupportShadow(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, s => GetDesc(s.Type).SupportShadow);
        }

        public static bool SupportShadow(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportShadow(s));
        }

        public static bool SupportGlow(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, s => GetDesc(s.Type).SupportGlow);
        }

        public static bool SupportGlow(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportGlow(s));
        }

        public static bool SupportWavyLine(IShape shape)
        {
            // Only Line, ElbowLine and Polygon have the WavyLine flag in their records, so only
            // they offer wavy lines.
            return ShapeTraverse.TestShape(shape, s => HasSettings(s.Type, ShapeSettingsType.WavyLine));
        }

        public static bool SupportWavyLine(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportWavyLine(s));
        }

        public static bool SupportRoundCorners(IShape shape)
        {
            // SupportRoundCorners is taken from the RoundCorners settings bit when each record is
            // built, so it agrees with that bit for the records made here.
            return ShapeTraverse.TestShape(shape, s => GetDesc(s.Type).SupportRoundCorners);
        }

        public static bool SupportRoundCorners(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportRoundCorners(s));
        }

        public static bool SupportText(IShape shape)
        {
            // SupportText is a record flag separate from the Text settings page. LeaderLine gets
            // it through Line's text argument, and the Image record turns it off.
            return ShapeTraverse.TestShape(shape, s => GetDesc(s.Type).SupportText);
        }

        public static bool SupportText(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportText(s));
        }

        /// <summary>
        /// Fill here means the Fill settings page. Closed shapes, LeaderLine, ScaleBar and
        /// MeasureArea have it; Image and the image filters do not.
        /// </summary>
        public static bool SupportFill(IEnumerable<IShape> shapes)
        {
            return ShapeTraverse.TestShapes(shapes, s => SupportFillForShape(s));
        }

        public static bool SupportFillForShape(IShape shape)
        {
            return ShapeTraverse.TestShape(shape, s => HasSettings(s.Type, ShapeSettingsType.Fill));
        }

        /// <summary>
        /// False for null (a shape that is not a group); otherwise true when one of the group's
        /// shapes takes a fill.
        /// </summary>
        public static bool SupportFillForShapeGroup(ShapeGroup group)
        {
            return group != null && SupportFillForShape(group);
        }

        /// <summary>
        /// Grouping needs at least two shapes.
        /// </summary>
        public static bool SupportGrouping(IEnumerable<IShape> shapes)
        {
            // Counts the non-null entries over the whole sequence. For example, { a, null, b }
            // gives 2 and allows grouping, while { a, null } gives 1 and does not. A null sequence
            // counts 0.
            int count = 0;
            if (shapes != null)
            {
                foreach (IShape shape in shapes)
                {
                    if (shape != null)
                        count++;
                }
            }
            return count >= 2;
        }

        /// <summary>
        /// Only a rectangle, a jagged rectangle or a picture can be split into jagged rectangles.
        /// </summary>
        public static bool SupportSplit(IShape shape)
        {
            if (shape == null)
                return false;
            // shape.Type is an int and is compared here as a ShapeType without a record lookup, so
            // this list is kept separately from CreateDescs.
            ShapeType type = (ShapeType)shape.Type;
            return type == ShapeType.Rectangle || type == ShapeType.JaggedRectangle || type == ShapeType.Image;
        }

        public static bool SupportEditVertex(IShape shape)
        {
            // Line and Closed set this flag when their minimum vertex count is above zero: Line
            // and CardinalSpline (2), Polygon and SmoothPolygon (3).
            return shape != null && GetDesc(shape.Type).SupportEditVertex;
        }

        /// <summary>
        /// The fewest vertices a shape of this type keeps when vertices are deleted; -1 for types
        /// without editable vertices.
        /// </summary>
        public static int GetMinRequiredVertexNumber(IShape shape)
        {
            // For example, this gives 2 for a Line and 3 for a Polygon.
            return shape == null ? -1 : GetDesc(shape.Type).MinRequiredVertexNumber;
        }

        public static bool SupportLengthMeasurement(IShape shape)
        {
            // Set for the Line records built with length true (Arc has it false), for measured
            // closed records (Polygon, SmoothPolygon, those passed through Measured, and Image),
            // and for LengthScale and MeasureDistance.
            return shape != null && GetDesc(shape.Type).SupportLengthMeasurement;
        }

        public static bool SupportAreaMeasurement(IShape shape)
        {
            // Line does not set area measurement; Closed sets it together with length. Among the
            // Tool types, only MeasureArea turns it on.
            return shape != null && GetDesc(shape.Type).SupportAreaMeasurement;
        }

        public static bool SupportMeasurement(IShape shape)
        {
            return SupportLengthMeasurement(shape) || SupportAreaMeasurement(shape);
        }

        /// <summary>
        /// The settings kinds of the shape; for a group, its own and those of all its shapes.
        /// </summary>
        public static ShapeSettingsType GetSupportedSettings(IShape shape)
        {
            ShapeSettingsType settings = ShapeSettingsType.None;
            if (shape != null)
            {
                // Starts from the shape's own record, so a group adds its own Misc page as well.
                settings = GetDesc(shape.Type).SupportedSettings;
                // The lambda ORs into the captured local, so repeat visits add nothing. A group
                // holding a Line and a Rectangle gives Misc, LineShapeSettings, WavyLine,
                // RoundCorners and ClosedShapeSettings.
                ShapeTraverse.ProcessShape(shape, s => settings |= GetDesc(s.Type).SupportedSettings);
            }
            return settings;
        }

        /// <summary>
        /// The union of the shapes' settings kinds: a page shows when one selected shape uses it.
        /// </summary>
        public static ShapeSettingsType GetSupportedSettings(IEnumerable<IShape> shapes)
        {
            ShapeSettingsType settings = ShapeSettingsType.None;
            if (shapes != null)
            {
                foreach (IShape shape in shapes)
                {
                    // A null entry adds None, because GetSupportedSettings(IShape) returns None
                    // for null.
                    settings |= GetSupportedSettings(shape);
                }
            }
            return settings;
        }

        /// <summary>
        /// True when one of the shapes draws a wavy outline.
        /// </summary>
        public static bool FoundWavyLine(IEnumerable<IShape> shapes)
        {
            // Both parts must hold: the type offers wavy lines, and the shape's own effect
            // settings switch them on.
            return ShapeTraverse.TestShapes(shapes, s => SupportWavyLine(s)
                && s.StyleSettings.EffectSettings.WavyLineSettings.UseWavyLine);
        }

        /// <summary>
        /// True when one of the shapes draws round corners.
        /// </summary>
        public static bool FoundRoundCorners(IEnumerable<IShape> shapes)
        {
            // Reads the flag on the Shape instance rather than the type record, so an IShape that
            // is not a Shape counts as having no round corners.
            return ShapeTraverse.TestShapes(shapes, s => s is Shape && ((Shape)s).HasRoundCorners);
        }

        #endregion

        #region Private APIs

        private static ShapeTypeDesc GetDesc(int type)
        {
            return GetDesc((ShapeType)type);
        }

        private static ShapeTypeDesc GetDesc(ShapeType type)
        {
            ShapeTypeDesc desc;
            // A dictionary miss falls back to the shared unknown-type record.
            return s_descs.TryGetValue(type, out desc) ? desc : s_unknownDesc;
        }

        private static bool HasSettings(int type, ShapeSettingsType settings)
        {
            // Every requested bit must be present. Asking for Outline | Fill is true for ScaleBar
            // and false for Image, which has no Fill. Asking for None is true for any type.
            return (GetDesc(type).SupportedSettings & settings) == settings;
        }

        /// <summary>
        /// Capabilities follow what each shape class draws: lines take outline effects, closed
        /// shapes fill and text, the classes with rounded polyline corners round corners, the
        /// image filters only their own settings. Length and area are offered where the class
        /// computes them.
        /// </summary>
        private static Dictionary<ShapeType, ShapeTypeDesc> CreateDescs()
        {
            // Each Add stores the same record object under every listed type, so records are
            // shared and a later change to one would show for all of its types.
            var descs = new Dictionary<ShapeType, ShapeTypeDesc>();

            // The arguments after the settings are rotation, length measurement, text and minimum
            // vertices. A Line allows vertex editing down to 2 points.
            Add(descs, Line(LineShapeSettings | ShapeSettingsType.WavyLine | ShapeSettingsType.RoundCorners, true, true, false, 2),
                ShapeType.Line);
            // ElbowLine has no rotation, and its -1 turns vertex editing off.
            Add(descs, Line(LineShapeSettings | ShapeSettingsType.WavyLine | ShapeSettingsType.RoundCorners, false, true, false, -1),
                ShapeType.ElbowLine);
            Add(descs, Line(LineShapeSettings, true, false, false, -1), ShapeType.Arc);
            Add(descs, Line(LineShapeSettings, true, true, false, -1),
                ShapeType.Arc2, ShapeType.BezierCurve, ShapeType.CubicBezierCurve);
            Add(descs, Line(LineShapeSettings, true, true, false, 2), ShapeType.CardinalSpline);
            // Dimensions get the label's font and text effect pages plus their own page, with no
            // rotation, length, text or vertex editing.
            Add(descs, Line(LineShapeSettings | LabelSettings | ShapeSettingsType.LinearDimension, false, false, false, -1),
                ShapeType.LinearDimension);
            Add(descs, Line(LineShapeSettings | LabelSettings | ShapeSettingsType.AngularDimension, false, false, false, -1),
                ShapeType.AngularDimension);
            // LeaderLine takes the full closed settings set and SupportText, yet still counts as a
            // line for IsLineShape.
            Add(descs, Line(ClosedShapeSettings | ShapeSettingsType.LeaderLine | ShapeSettingsType.RoundCorners, false, false, true, -1),
                ShapeType.LeaderLine);

            // The Closed arguments are the extra settings flags, whether the type is measured, and
            // the minimum vertex count. A Polygon can be edited down to 3 vertices.
            Add(descs, Closed(ShapeSettingsType.WavyLine | ShapeSettingsType.RoundCorners, true, 3), ShapeType.Polygon);
            Add(descs, Closed(ShapeSettingsType.None, true, 3), ShapeType.SmoothPolygon);
            // These closed types are not measured and have no vertex editing.
            Add(descs, Closed(ShapeSettingsType.None, false, -1),
                ShapeType.Cloud, ShapeType.Pie, ShapeType.Chord, ShapeType.BlockArc,
                ShapeType.CalloutBoxRect, ShapeType.CalloutBoxRoundRect, ShapeType.CalloutBoxRectLine,
                ShapeType.CalloutBoxRectLine2, ShapeType.CalloutBoxRectLine1Bar, ShapeType.CalloutBoxOval,
                ShapeType.CalloutBoxOvalCurve, ShapeType.CalloutBoxOvalLine, ShapeType.CalloutBoxOvalLine2,
                ShapeType.CalloutCloud, ShapeType.Text);
            // Measured turns on length and area in the record Closed has just built.
            Add(descs, Measured(Closed(ShapeSettingsType.None, false, -1)),
                ShapeType.Rectangle, ShapeType.DiagonalRoundRectangle, ShapeType.SameSideRoundRectangle,
                ShapeType.DiagonalSnipRectangle, ShapeType.SameSideSnipRectangle, ShapeType.Plaque,
                ShapeType.Stadium, ShapeType.SemiStadium, ShapeType.Oval);
            Add(descs, Measured(Closed(ShapeSettingsType.JaggedRect, false, -1)), ShapeType.JaggedRectangle);
            Add(descs, Measured(Closed(ShapeSettingsType.RoundCorners, false, -1)),
                ShapeType.Cross, ShapeType.DiagonalStripe, ShapeType.Trapezoid, ShapeType.Parallelogram,
                ShapeType.L, ShapeType.T, ShapeType.Ribbon, ShapeType.SemiRibbon,
                ShapeType.BlockArrow, ShapeType.BlockArrowDouble, ShapeType.BlockArrowL, ShapeType.FlatArrow,
                ShapeType.FlatArrow2, ShapeType.PentagonArrow, ShapeType.ChevronArrow, ShapeType.ArrowHead,
                ShapeType.ArrowHead2, ShapeType.ArrowCallout, ShapeType.NotchedArrow,
                ShapeType.Triangle, ShapeType.Diamond, ShapeType.Pentagon, ShapeType.Hexagon, ShapeType.Octagon,
                ShapeType.Star8, ShapeType.Star10, ShapeType.Star12, ShapeType.Star24, ShapeType.Star32,
                ShapeType.Star48, ShapeType.Star64);

            // Image starts as a measured closed record, and then its settings are replaced
            // outright. This drops the font, fill and text pages and adds Image, while rotation,
            // shadow and glow stay on.
            ShapeTypeDesc image = Measured(Closed(ShapeSettingsType.None, false, -1));
            image.SupportedSettings = ShapeSettingsType.Outline | ShapeSettingsType.Image
                | ShapeSettingsType.Shadow | ShapeSettingsType.Glow;
            image.SupportText = false;
            Add(descs, image, ShapeType.Image);

            // Tool records hold only settings and rotation. The image filters rotate; scale bars
            // and measuring shapes do not.
            Add(descs, Tool(ShapeSettingsType.Outline | ShapeSettingsType.Fill | LabelSettings | ShapeSettingsType.ScaleBar, false),
                ShapeType.ScaleBar);
            Add(descs, Tool(ShapeSettingsType.Outline | ShapeSettingsType.Pixelation, true),
                ShapeType.RectangularPixelation, ShapeType.OvalPixelation, ShapeType.PolygonPixelation);
            Add(descs, Tool(ShapeSettingsType.Outline | ShapeSettingsType.Blur, true),
                ShapeType.RectangularBlur, ShapeType.OvalBlur, ShapeType.PolygonBlur);
            // Highlighters get only the Highlight page, with no outline.
            Add(descs, Tool(ShapeSettingsType.Highlight, true),
                ShapeType.RectangularHighlighter, ShapeType.PolygonHighlighter);

            // Tool leaves IsLine unset, so the measuring record sets it here, before Add shares
            // the record between two types.
            ShapeTypeDesc measure = Tool(ShapeSettingsType.Outline | LabelSettings, false);
            measure.IsLine = true;
            Add(descs, measure, ShapeType.MeasureDPI, ShapeType.MeasurePixels);
            // This is a separate record from measure because it also offers length.
            ShapeTypeDesc distance = Tool(ShapeSettingsType.Outline | LabelSettings, false);
            distance.IsLine = true;
            distance.SupportLengthMeasurement = true;
            Add(descs, distance, ShapeType.LengthScale, ShapeType.MeasureDistance);
            ShapeTypeDesc area = Tool(ShapeSettingsType.Outline | ShapeSettingsType.Fill | LabelSettings, false);
            area.SupportAreaMeasurement = true;
            Add(descs, area, ShapeType.MeasureArea);
            Add(descs, Tool(ShapeSettingsType.Outline, false), ShapeType.Path);

            // The Group record adds only Misc; GetSupportedSettings unions in the pages of the
            // shapes inside the group.
            ShapeTypeDesc group = new ShapeTypeDesc();
            group.SupportedSettings = ShapeSettingsType.Misc;
            Add(descs, group, ShapeType.Group);

            return descs;
        }

        private static void Add(Dictionary<ShapeType, ShapeTypeDesc> descs, ShapeTypeDesc desc, params ShapeType[] types)
        {
            foreach (ShapeType type in types)
            {
                // Assigning through the indexer means a type listed twice keeps its last record,
                // where Dictionary.Add would throw.
                descs[type] = desc;
            }
        }

        private static ShapeTypeDesc Line(ShapeSettingsType settings, bool rotation, bool length, bool text, int minVertices)
        {
            // Every Line record counts as a line for IsLineShape and takes shadow and glow. Vertex
            // editing follows from minVertices being greater than 0.
            ShapeTypeDesc desc = new ShapeTypeDesc();
            desc.IsLine = true;
            desc.SupportedSettings = settings;
            desc.SupportRotation = rotation;
            desc.SupportShadow = true;
            desc.SupportGlow = true;
            desc.SupportText = text;
            desc.SupportLengthMeasurement = length;
            desc.SupportRoundCorners = (settings & ShapeSettingsType.RoundCorners) != ShapeSettingsType.None;
            desc.SupportEditVertex = minVertices > 0;
            desc.MinRequiredVertexNumber = minVertices;
            return desc;
        }

        private static ShapeTypeDesc Closed(ShapeSettingsType extraSettings, bool measured, int minVertices)
        {
            // Every Closed record can be a marker and offers rotation, text, shadow and glow.
            ShapeTypeDesc desc = new ShapeTypeDesc();
            desc.SupportedSettings = ClosedShapeSettings | extraSettings;
            desc.SupportRotation = true;
            desc.SupportShadow = true;
            desc.SupportGlow = true;
            desc.SupportText = true;
            desc.CanBeMarker = true;
            desc.SupportRoundCorners = (extraSettings & ShapeSettingsType.RoundCorners) != ShapeSettingsType.None;
            desc.SupportLengthMeasurement = measured;
            desc.SupportAreaMeasurement = measured;
            desc.SupportEditVertex = minVertices > 0;
            desc.MinRequiredVertexNumber = minVertices;
            return desc;
        }

        private static ShapeTypeDesc Measured(ShapeTypeDesc desc)
        {
            // Changes the record passed in and returns that same record, rather than a copy.
            desc.SupportLengthMeasurement = true;
            desc.SupportAreaMeasurement = true;
            return desc;
        }

        /// <summary>
        /// Scale bars, image filters and measuring shapes: no flipping, effects or formatting.
        /// </summary>
        private static ShapeTypeDesc Tool(ShapeSettingsType settings, bool rotation)
        {
            // Flags not set here, such as IsLine or measurement, are set by the caller after
            // creation and before Add.
            ShapeTypeDesc desc = new ShapeTypeDesc();
            desc.SupportedSettings = settings;
            desc.SupportRotation = rotation;
            desc.SupportFlip = false;
            desc.SupportFormatting = false;
            return desc;
        }

        #endregion
    }
}
