/*
 * Converts between enum values and the text stored for them in settings and documents, with one
 * writer and one reader per enum type. Each writer passes its value to GetName, which returns the
 * enum's ToString form. Each reader passes the text to GetByName together with a fallback: either
 * default of the type or a member chosen for that type. GetByName trims the text and parses it
 * without regard to case. For types without the Flags attribute it also requires the parsed number
 * to be a declared member, so a bad or stale setting gives the fallback and raises no error. The
 * class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Turns enum values into the names settings and documents persist, and those names back
    /// into values. A value is stored under its member name; reading accepts the name in any
    /// case (or the member's number), and gives the fallback for an empty or unknown name, so
    /// each ByName reads back what the matching Name wrote.
    /// </summary>
    public static class NameTypeConverter
    {
        #region Helpers

        /// <summary>
        /// The persisted name of a value: its member name ("Bold, Italic" for combined flags).
        /// </summary>
        private static string GetName<T>(T value) where T : struct
        {
            // Enum.ToString gives the member name in its declared casing, so DashStyle.Dot gives
            // "Dot". For a Flags type a combination gives the names joined by ", ", so
            // FontStyle.Bold | FontStyle.Italic gives "Bold, Italic". A non-Flags value that
            // matches no member comes out as its bare number, such as "7".
            return value.ToString();
        }

        /// <summary>
        /// The member with the given name, or fallback when the name is empty or names no member.
        /// </summary>
        private static T GetByName<T>(string name, T fallback) where T : struct
        {
            // IsNullOrEmpty catches null before name.Trim() is reached, so a null name gives the
            // fallback and never reaches Trim.
            if (String.IsNullOrEmpty(name))
            {
                return fallback;
            }

            // On failure TryParse leaves this at zero. The explicit fallback returned below is
            // therefore what a caller gets, which matters for readers that pass a named member
            // instead of default(T).
            T value;
            // Passing true makes the match case-insensitive, so "dot", "DOT" and "Dot" all give
            // DashStyle.Dot. Trim drops surrounding spaces, so " Dot " matches too. A name made
            // only of spaces trims to empty, fails to parse and gives the fallback. TryParse also
            // accepts a number string such as "2" and a comma-separated list of names, whose
            // values it ORs together.
            if (!Enum.TryParse<T>(name.Trim(), true, out value))
            {
                // Text that is not a member name, a list of names or a number ends here, for
                // example "Dotted" read as a DashStyle.
                return fallback;
            }

            // TryParse takes any number; only a defined member, or a combination of flags, counts.
            bool isFlags = typeof(T).IsDefined(typeof(FlagsAttribute), false);
            // IsDefined asks whether the exact number is a declared member. Traced for DashStyle,
            // which has no Flags attribute: "2" parses to 2, which is Dot, and is kept. "42"
            // parses but names no member, so it gives the fallback. "Dash, Dot" parses to 1 | 2 =
            // 3, which is DashDot, and is kept. For a Flags type this check is skipped, so "Bold,
            // Italic" returns the combination Bold | Italic. Passing false for inherit makes no
            // difference, because enums cannot be derived from.
            if (!isFlags && !Enum.IsDefined(typeof(T), value))
            {
                // A non-Flags value with no member of its own ends here, including a value that
                // GetName wrote out as a bare number.
                return fallback;
            }
            return value;
        }

        #endregion

        #region AlignType

        /// <summary>
        /// Writes the AlignType member name, which GetAlignTypeByName reads back.
        /// </summary>
        public static string GetAlignTypeName(AlignType value)
        {
            return GetName(value);
        }

        public static AlignType GetAlignTypeByName(string name)
        {
            // default(AlignType) is the value zero. Every reader here that passes default(T)
            // answers an empty, unknown or undeclared name with the member whose value is zero, or
            // with plain zero if no member has it.
            return GetByName(name, default(AlignType));
        }

        #endregion

        #region AnchorPosition

        public static string GetAnchorPositionName(AnchorPosition value)
        {
            return GetName(value);
        }

        public static AnchorPosition GetAnchorPositionByName(string name)
        {
            return GetByName(name, default(AnchorPosition));
        }

        #endregion

        #region ArrowDirection

        public static string GetArrowDirectionName(ArrowDirection value)
        {
            return GetName(value);
        }

        public static ArrowDirection GetArrowDirectionByName(string name)
        {
            return GetByName(name, default(ArrowDirection));
        }

        #endregion

        #region ArrowHeadType

        /// <summary>
        /// The ArrowHeadType region has only this reading half. It trims, ignores case and falls
        /// back to default(ArrowHeadType) like the other default readers.
        /// </summary>
        public static ArrowHeadType GetArrowHeadTypeByName(string name)
        {
            return GetByName(name, default(ArrowHeadType));
        }

        #endregion

        #region AssociatedShapeType

        public static string GetAssociatedShapeTypeName(AssociatedShapeType value)
        {
            return GetName(value);
        }

        public static AssociatedShapeType GetAssociatedShapeTypeByName(string name)
        {
            return GetByName(name, default(AssociatedShapeType));
        }

        #endregion

        #region AutoFileNameType

        public static string GetAutoFileNameTypeName(AutoFileNameType value)
        {
            return GetName(value);
        }

        public static AutoFileNameType GetAutoFileNameTypeByName(string name)
        {
            return GetByName(name, default(AutoFileNameType));
        }

        #endregion

        #region BasicLineType

        public static string GetBasicLineTypeName(BasicLineType value)
        {
            return GetName(value);
        }

        public static BasicLineType GetBasicLineTypeByName(string name)
        {
            return GetByName(name, default(BasicLineType));
        }

        #endregion

        #region BoxSide

        public static string GetBoxSideName(BoxSide value)
        {
            return GetName(value);
        }

        public static BoxSide GetBoxSideByName(string name)
        {
            return GetByName(name, default(BoxSide));
        }

        #endregion

        #region ButtonCategoryType

        /// <summary>
        /// This method works on ButtonCategoryType values even though its name leaves out "Type".
        /// It stores the member name that GetButtonCategoryByName reads back.
        /// </summary>
        public static string GetButtonCategoryName(ButtonCategoryType value)
        {
            return GetName(value);
        }

        public static ButtonCategoryType GetButtonCategoryByName(string name)
        {
            return GetByName(name, default(ButtonCategoryType));
        }

        #endregion

        #region CommandLineParameterType

        public static string GetCommandLineParameterTypeName(CommandLineParameterType value)
        {
            return GetName(value);
        }

        public static CommandLineParameterType GetCommandLineParameterTypeByName(string name)
        {
            // An empty, unknown or undeclared name gives the named member
            // CommandLineParameterType.Unknown, whatever its number, and not the zero value.
            return GetByName(name, CommandLineParameterType.Unknown);
        }

        #endregion

        #region ExtendedToolboxItemType

        /// <summary>
        /// These methods are named after CustomToolItemType, but the text they write and read is
        /// the ExtendedToolboxItemType member name.
        /// </summary>
        public static string GetCustomToolItemTypeName(ExtendedToolboxItemType value)
        {
            return GetName(value);
        }

        public static ExtendedToolboxItemType GetCustomToolItemTypeByName(string name)
        {
            return GetByName(name, default(ExtendedToolboxItemType));
        }

        #endregion

        #region DashStyle

        public static string GetDashStyleName(DashStyle value)
        {
            return GetName(value);
        }

        public static DashStyle GetDashStyleByName(string name)
        {
            // DashStyle.Solid is also DashStyle's zero value, so this gives the same result as
            // default(DashStyle). Traced: "dashdot" reads as DashDot, and "Dashed" names no member
            // and reads as Solid.
            return GetByName(name, DashStyle.Solid);
        }

        #endregion

        #region DisplayUnit

        public static string GetDisplayUnitName(DisplayUnit value)
        {
            return GetName(value);
        }

        public static DisplayUnit GetDisplayUnitByName(string name)
        {
            return GetByName(name, default(DisplayUnit));
        }

        #endregion

        #region ElbowLineType

        public static string GetElbowLineTypeName(ElbowLineType value)
        {
            return GetName(value);
        }

        public static ElbowLineType GetElbowLineTypeByName(string name)
        {
            return GetByName(name, default(ElbowLineType));
        }

        #endregion

        #region FillType

        public static string GetFillTypeName(FillType value)
        {
            return GetName(value);
        }

        public static FillType GetFillTypeByName(string name)
        {
            return GetByName(name, default(FillType));
        }

        #endregion

        #region FlipResult

        public static string GetFlipResultName(FlipResult value)
        {
            return GetName(value);
        }

        public static FlipResult GetFlipResultByName(string name)
        {
            // An empty, unknown or undeclared name gives FlipResult.None.
            return GetByName(name, FlipResult.None);
        }

        #endregion

        #region FontStyle

        /// <summary>
        /// FontStyle carries the Flags attribute, so combinations are written as lists. For
        /// example, Bold | Underline gives "Bold, Underline".
        /// </summary>
        public static string GetFontStyleName(FontStyle value)
        {
            return GetName(value);
        }

        public static FontStyle GetFontStyleByName(string name)
        {
            // FontStyle is a Flags type, so the parsed value is not checked against single
            // members. "bold, underline" gives Bold | Underline, which is 1 | 4 = 5, and "5" gives
            // the same value. An unknown name such as "Heavy" gives Regular, which is also
            // FontStyle's zero value.
            return GetByName(name, FontStyle.Regular);
        }

        #endregion

        #region GlobalHotkeyType

        public static string GetGlobalHotkeyTypeName(GlobalHotkeyType value)
        {
            return GetName(value);
        }

        public static GlobalHotkeyType GetGlobalHotkeyTypeByName(string name)
        {
            // Falls back to default(GlobalHotkeyType) for empty or unknown text. A name written by
            // GetGlobalHotkeyTypeName reads back whatever its casing.
            return GetByName(name, default(GlobalHotkeyType));
        }

        #endregion

        #region GradientType

        public static string GetGradientTypeName(GradientType value)
        {
            return GetName(value);
        }

        public static GradientType GetGradientTypeByName(string name)
        {
            return GetByName(name, default(GradientType));
        }

        #endregion

        #region GridOverlayAlignType

        public static string GetGridOverlayAlignTypeName(GridOverlayAlignType value)
        {
            return GetName(value);
        }

        public static GridOverlayAlignType GetGridOverlayAlignTypeByName(string name)
        {
            return GetByName(name, default(GridOverlayAlignType));
        }

        #endregion

        #region GridOverlayZOrder

        public static string GetGridOverlayZOrderName(GridOverlayZOrder value)
        {
            return GetName(value);
        }

        public static GridOverlayZOrder GetGridOverlayZOrderByName(string name)
        {
            return GetByName(name, default(GridOverlayZOrder));
        }

        #endregion

        #region GroupRenderingType

        public static string GetGroupRenderingTypeName(GroupRenderingType value)
        {
            return GetName(value);
        }

        public static GroupRenderingType GetGroupRenderingTypeByName(string name)
        {
            return GetByName(name, default(GroupRenderingType));
        }

        #endregion

        #region HorizontalDirection

        public static string GetHorizontalDirectionName(HorizontalDirection value)
        {
            return GetName(value);
        }

        public static HorizontalDirection GetHorizontalDirectionByName(string name)
        {
            return GetByName(name, default(HorizontalDirection));
        }

        #endregion

        #region ImageActionType

        public static string GetImageActionName(ImageActionType value)
        {
            return GetName(value);
        }

        public static ImageActionType GetImageActionByName(string name)
        {
            return GetByName(name, default(ImageActionType));
        }

        #endregion

        #region ImageFillType

        public static string GetImageFillTypeName(ImageFillType value)
        {
            return GetName(value);
        }

        public static ImageFillType GetImageFillTypeByName(string name)
        {
            return GetByName(name, default(ImageFillType));
        }

        #endregion

        #region ImageResizeMode

        public static string GetImageResizeModeName(ImageResizeMode value)
        {
            return GetName(value);
        }

        public static ImageResizeMode GetImageResizeModeByName(string name)
        {
            return GetByName(name, default(ImageResizeMode));
        }

        #endregion

        #region ImageStretchType

        public static string GetImageStretchTypeName(ImageStretchType value)
        {
            return GetName(value);
        }

        public static ImageStretchType GetImageStretchTypeByName(string name)
        {
            return GetByName(name, default(ImageStretchType));
        }

        #endregion

        #region ImageType

        public static string GetImageTypeName(ImageType value)
        {
            return GetName(value);
        }

        public static ImageType GetImageTypeByName(string name)
        {
            return GetByName(name, default(ImageType));
        }

        #endregion

        #region JaggedEdgeType

        public static string GetJaggedEdgeTypeName(JaggedEdgeType value)
        {
            return GetName(value);
        }

        public static JaggedEdgeType GetJaggedEdgeTypeByName(string name)
        {
            // An empty, unknown or undeclared name gives JaggedEdgeType.None.
            return GetByName(name, JaggedEdgeType.None);
        }

        #endregion

        #region LengthUnitType

        public static string GetLengthUnitTypeName(LengthUnitType value)
        {
            return GetName(value);
        }

        public static LengthUnitType GetLengthUnitTypeByName(string name)
        {
            return GetByName(name, default(LengthUnitType));
        }

        #endregion

        #region LineJoin

        public static string GetLineJoinName(LineJoin value)
        {
            return GetName(value);
        }

        /// <summary>
        /// This is the reading half of the LineJoin pair, even though its name says FromName.
        /// Traced: "round" gives Round and "3" gives MiterClipped. "9" names no member, so it gives
        /// Miter, which is also LineJoin's zero value.
        /// </summary>
        public static LineJoin GetLineJoinFromName(string name)
        {
            return GetByName(name, LineJoin.Miter);
        }

        #endregion

        #region LineOrientation

        public static string GetLineOrientationName(LineOrientation value)
        {
            return GetName(value);
        }

        public static LineOrientation GetLineOrientationByName(string name)
        {
            return GetByName(name, default(LineOrientation));
        }

        #endregion

        #region MapProvider

        public static string GetMapProviderName(MapProvider value)
        {
            return GetName(value);
        }

        public static MapProvider GetMapProviderByName(string name)
        {
            return GetByName(name, default(MapProvider));
        }

        #endregion

        #region MapType

        public static string GetMapTypeName(MapType value)
        {
            return GetName(value);
        }

        public static MapType GetMapTypeByName(string name)
        {
            return GetByName(name, default(MapType));
        }

        #endregion

        #region NumeralSystem

        /// <summary>
        /// Returns the NumeralSystem member name, even though the method name leaves out "Name".
        /// GetNumeralSystemByName reads that text back.
        /// </summary>
        public static string GetNumeralSystem(NumeralSystem value)
        {
            return GetName(value);
        }

        public static NumeralSystem GetNumeralSystemByName(string name)
        {
            return GetByName(name, default(NumeralSystem));
        }

        #endregion

        #region NumeralType

        /// <summary>
        /// Like GetNumeralSystem, this returns the member name that GetNumeralTypeByName reads
        /// back.
        /// </summary>
        public static string GetNumeralType(NumeralType value)
        {
            return GetName(value);
        }

        public static NumeralType GetNumeralTypeByName(string name)
        {
            return GetByName(name, default(NumeralType));
        }

        #endregion

        #region OutlineType

        public static string GetOutlineTypeName(OutlineType value)
        {
            return GetName(value);
        }

        public static OutlineType GetOutlineTypeByName(string name)
        {
            return GetByName(name, default(OutlineType));
        }

        #endregion

        #region OutputImageFormat

        public static string GetOutputImageFormatName(OutputImageFormat value)
        {
            return GetName(value);
        }

        public static OutputImageFormat GetOutputImageFormatByName(string name)
        {
            return GetByName(name, default(OutputImageFormat));
        }

        #endregion

        #region PageOrientation

        public static string GetPageOrientationName(PageOrientation value)
        {
            return GetName(value);
        }

        public static PageOrientation GetPageOrientationByName(string name)
        {
            return GetByName(name, default(PageOrientation));
        }

        #endregion

        #region PointingDirection

        public static string GetPointingDirectionName(PointingDirection value)
        {
            return GetName(value);
        }

        public static PointingDirection GetPointingDirectionByName(string name)
        {
            // An empty, unknown or undeclared name gives PointingDirection.Unknown, a member named
            // here instead of the zero value.
            return GetByName(name, PointingDirection.Unknown);
        }

        #endregion

        #region PrimaryBasePosition

        public static string GetPrimaryBasePositionName(PrimaryBasePosition value)
        {
            return GetName(value);
        }

        public static PrimaryBasePosition GetPrimaryBasePositionByName(string name)
        {
            // The fallback is PrimaryBasePosition.Bottom, chosen explicitly and not left to the
            // zero value.
            return GetByName(name, PrimaryBasePosition.Bottom);
        }

        #endregion

        #region RectCorner

        public static string GetRectCornerName(RectCorner value)
        {
            return GetName(value);
        }

        public static RectCorner GetRectCornerByName(string name)
        {
            return GetByName(name, default(RectCorner));
        }

        #endregion

        #region ScaleBarStyle

        public static string GetScaleBarStyleName(ScaleBarStyle value)
        {
            return GetName(value);
        }

        public static ScaleBarStyle GetScaleBarStyleByName(string name)
        {
            // An empty, unknown or undeclared name gives ScaleBarStyle.ScaleLine.
            return GetByName(name, ScaleBarStyle.ScaleLine);
        }

        #endregion

        #region ScaleLineEnding

        public static string GetScaleLineEndingName(ScaleLineEnding value)
        {
            return GetName(value);
        }

        public static ScaleLineEnding GetScaleLineEndingByName(string name)
        {
            // An empty, unknown or undeclared name gives ScaleLineEnding.Both.
            return GetByName(name, ScaleLineEnding.Both);
        }

        #endregion

        #region ScaleLineStyle

        public static string GetScaleLineStyleName(ScaleLineStyle value)
        {
            return GetName(value);
        }

        public static ScaleLineStyle GetScaleLineStyleByName(string name)
        {
            // An empty, unknown or undeclared name gives ScaleLineStyle.Mid.
            return GetByName(name, ScaleLineStyle.Mid);
        }

        #endregion

        #region ScreenCaptureDestination

        public static string GetScreenCaptureDestinationTypeName(ScreenCaptureDestination value)
        {
            return GetName(value);
        }

        public static ScreenCaptureDestination GetScreenCaptureDestinationTypeByName(string name)
        {
            return GetByName(name, default(ScreenCaptureDestination));
        }

        #endregion

        #region ScreenCaptureType

        public static string GetScreenCaptureTypeName(ScreenCaptureType value)
        {
            return GetName(value);
        }

        public static ScreenCaptureType GetScreenCaptureTypeByName(string name)
        {
            return GetByName(name, default(ScreenCaptureType));
        }

        #endregion

        #region ShapeType

        public static string GetShapeTypeName(ShapeType value)
        {
            return GetName(value);
        }

        /// <summary>
        /// This is the reading half of the ShapeType pair, named FromName like GetLineJoinFromName.
        /// Unknown text gives default(ShapeType).
        /// </summary>
        public static ShapeType GetShapeTypeFromName(string name)
        {
            return GetByName(name, default(ShapeType));
        }

        #endregion

        #region ShearDirection

        public static string GetShearDirectionName(ShearDirection value)
        {
            return GetName(value);
        }

        public static ShearDirection GetShearDirectionByName(string name)
        {
            // An empty, unknown or undeclared name gives ShearDirection.Right2Left.
            return GetByName(name, ShearDirection.Right2Left);
        }

        #endregion

        #region SourceImageFormat

        public static string GetSourceImageFormatName(SourceImageFormat value)
        {
            return GetName(value);
        }

        public static SourceImageFormat GetSourceImageFormatByName(string name)
        {
            return GetByName(name, default(SourceImageFormat));
        }

        #endregion

        #region SplitResult

        public static string GetSplitResultName(SplitResult value)
        {
            return GetName(value);
        }

        public static SplitResult GetSplitResultByName(string name)
        {
            return GetByName(name, default(SplitResult));
        }

        #endregion

        #region StampShapeType

        public static string GetStampShapeName(StampShapeType value)
        {
            return GetName(value);
        }

        public static StampShapeType GetStampShapeByName(string name)
        {
            return GetByName(name, default(StampShapeType));
        }

        #endregion

        #region BulletType

        /// <summary>
        /// Returns the BulletType member name, even though the method name leaves out "Name".
        /// GetTextBulletTypeByName reads that text back.
        /// </summary>
        public static string GetTextBulletType(BulletType value)
        {
            return GetName(value);
        }

        public static BulletType GetTextBulletTypeByName(string name)
        {
            return GetByName(name, default(BulletType));
        }

        #endregion

        #region TextHorizontalAlign

        public static string GetTextHorizontalAlignName(TextHorizontalAlign value)
        {
            return GetName(value);
        }

        public static TextHorizontalAlign GetTextHorizontalAlignByName(string name)
        {
            return GetByName(name, default(TextHorizontalAlign));
        }

        #endregion

        #region TextListType

        /// <summary>
        /// Returns the TextListType member name, which GetTextListTypeByName reads back.
        /// </summary>
        public static string GetTextListType(TextListType value)
        {
            return GetName(value);
        }

        public static TextListType GetTextListTypeByName(string name)
        {
            return GetByName(name, default(TextListType));
        }

        #endregion

        #region TextPositionType

        public static string GetTextPositionTypeName(TextPositionType value)
        {
            return GetName(value);
        }

        public static TextPositionType GetTextPositionTypeByName(string name)
        {
            // An empty, unknown or undeclared name gives TextPositionType.Center, not the zero
            // value.
            return GetByName(name, TextPositionType.Center);
        }

        #endregion

        #region TextRightToLeft

        public static string GetTextRightToLeftName(TextRightToLeft value)
        {
            return GetName(value);
        }

        public static TextRightToLeft GetTextRightToLeftByName(string name)
        {
            return GetByName(name, default(TextRightToLeft));
        }

        #endregion

        #region TextVerticalAlign

        public static string GetTextVerticalAlignName(TextVerticalAlign value)
        {
            return GetName(value);
        }

        public static TextVerticalAlign GetTextVerticalAlignByName(string name)
        {
            return GetByName(name, default(TextVerticalAlign));
        }

        #endregion

        #region TilePattern

        public static string GetTilePatternName(TilePattern value)
        {
            return GetName(value);
        }

        public static TilePattern GetTilePatternByName(string name)
        {
            return GetByName(name, default(TilePattern));
        }

        #endregion

        #region VerticalDirection

        public static string GetVerticalDirectionName(VerticalDirection value)
        {
            return GetName(value);
        }

        public static VerticalDirection GetVerticalDirectionByName(string name)
        {
            return GetByName(name, default(VerticalDirection));
        }

        #endregion

        #region WatermarkPositionType

        public static string GetWatermarkPositionTypeName(WatermarkPositionType value)
        {
            return GetName(value);
        }

        public static WatermarkPositionType GetWatermarkPositionTypeByName(string name)
        {
            // Falls back to default(WatermarkPositionType). A number string is kept only if it
            // equals a declared member, unless the type carries the Flags attribute.
            return GetByName(name, default(WatermarkPositionType));
        }

        #endregion

        #region WavePatternType

        public static string GetWavePatternTypeName(WavePatternType value)
        {
            return GetName(value);
        }

        public static WavePatternType GetWavePatternTypeByName(string name)
        {
            return GetByName(name, default(WavePatternType));
        }

        #endregion

        #region WrapMode

        public static string GetWrapModeName(WrapMode value)
        {
            return GetName(value);
        }

        public static WrapMode GetWrapModeByName(string name)
        {
            // WrapMode.Tile is also WrapMode's zero value. Traced: "clamp" gives Clamp and
            // "tileflipxy" gives TileFlipXY. "4" gives Clamp, and an unknown name gives Tile.
            return GetByName(name, WrapMode.Tile);
        }

        #endregion
    }
}
