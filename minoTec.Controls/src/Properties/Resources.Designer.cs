namespace minoTec.Controls.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("minoTec.Controls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap add {
            get {
                object obj = ResourceManager.GetObject("add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap align_above {
            get {
                object obj = ResourceManager.GetObject("align_above", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        internal static System.Drawing.Bitmap align_bellow {
            get {
                object obj = ResourceManager.GetObject("align_bellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap align_middle {
            get {
                object obj = ResourceManager.GetObject("align_middle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Arrow {
            get {
                object obj = ResourceManager.GetObject("Arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_down_green {
            get {
                object obj = ResourceManager.GetObject("arrow_down_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_down_left {
            get {
                object obj = ResourceManager.GetObject("arrow_down_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_down_right {
            get {
                object obj = ResourceManager.GetObject("arrow_down_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_left {
            get {
                object obj = ResourceManager.GetObject("arrow_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_right {
            get {
                object obj = ResourceManager.GetObject("arrow_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_green {
            get {
                object obj = ResourceManager.GetObject("arrow_up_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap arrow_up_left {
            get {
                object obj = ResourceManager.GetObject("arrow_up_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap arrow_up_right {
            get {
                object obj = ResourceManager.GetObject("arrow_up_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowDown {
            get {
                object obj = ResourceManager.GetObject("ArrowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ArrowUp {
            get {
                object obj = ResourceManager.GetObject("ArrowUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bullet_ball_blue {
            get {
                object obj = ResourceManager.GetObject("bullet_ball_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bullet_diamond {
            get {
                object obj = ResourceManager.GetObject("bullet_diamond", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap bullet_grid {
            get {
                object obj = ResourceManager.GetObject("bullet_grid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BulletedList {
            get {
                object obj = ResourceManager.GetObject("BulletedList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string BulletedListButton_Edit {
            get {
                return ResourceManager.GetString("BulletedListButton_Edit", resourceCulture);
            }
        }
        
        internal static string BulletedListButton_NoBullets {
            get {
                return ResourceManager.GetString("BulletedListButton_NoBullets", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CapCircle {
            get {
                object obj = ResourceManager.GetObject("CapCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CapNone {
            get {
                object obj = ResourceManager.GetObject("CapNone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
                
        internal static System.Drawing.Bitmap CapOpenArrow {
            get {
                object obj = ResourceManager.GetObject("CapOpenArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CapSolidArrow {
            get {
                object obj = ResourceManager.GetObject("CapSolidArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CircleOpenArrowLine {
            get {
                object obj = ResourceManager.GetObject("CircleOpenArrowLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CircleSolidArrowLine {
            get {
                object obj = ResourceManager.GetObject("CircleSolidArrowLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap copy {
            get {
                object obj = ResourceManager.GetObject("copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CustomToolItemPersister_ErrLoadFile {
            get {
                return ResourceManager.GetString("CustomToolItemPersister_ErrLoadFile", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dimension {
            get {
                object obj = ResourceManager.GetObject("Dimension", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap document_margins {
            get {
                object obj = ResourceManager.GetObject("document_margins", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fill {
            get {
                object obj = ResourceManager.GetObject("Fill", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FillSettingsControl_ErrFileNotSupported {
            get {
                return ResourceManager.GetString("FillSettingsControl_ErrFileNotSupported", resourceCulture);
            }
        }

        internal static string FillSettingsControl_NoFill {
            get {
                return ResourceManager.GetString("FillSettingsControl_NoFill", resourceCulture);
            }
        }

        internal static string FillSettingsControl_Title {
            get {
                return ResourceManager.GetString("FillSettingsControl_Title", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap first_line_indent {
            get {
                object obj = ResourceManager.GetObject("first_line_indent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap floppy_disk_add {
            get {
                object obj = ResourceManager.GetObject("floppy_disk_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap floppy_disk2 {
            get {
                object obj = ResourceManager.GetObject("floppy_disk2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap folder {
            get {
                object obj = ResourceManager.GetObject("folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string FontSettingsControl_FontName {
            get {
                return ResourceManager.GetString("FontSettingsControl_FontName", resourceCulture);
            }
        }

        internal static string FontSettingsControl_FontSize {
            get {
                return ResourceManager.GetString("FontSettingsControl_FontSize", resourceCulture);
            }
        }

        internal static string FontSettingsControl_Title {
            get {
                return ResourceManager.GetString("FontSettingsControl_Title", resourceCulture);
            }
        }

        internal static string FormEditBulletedList_Image {
            get {
                return ResourceManager.GetString("FormEditBulletedList_Image", resourceCulture);
            }
        }

        internal static string FormEditBulletedList_SaveInfo {
            get {
                return ResourceManager.GetString("FormEditBulletedList_SaveInfo", resourceCulture);
            }
        }
        
        internal static string FormEditBulletedList_Symbol {
            get {
                return ResourceManager.GetString("FormEditBulletedList_Symbol", resourceCulture);
            }
        }

        internal static string FormEditNumberedList_SaveInfo {
            get {
                return ResourceManager.GetString("FormEditNumberedList_SaveInfo", resourceCulture);
            }
        }

        internal static string FormNewImage_ZoomFactor {
            get {
                return ResourceManager.GetString("FormNewImage_ZoomFactor", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap glow {
            get {
                object obj = ResourceManager.GetObject("glow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_blue3 {
            get {
                object obj = ResourceManager.GetObject("glow_blue3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_blue6 {
            get {
                object obj = ResourceManager.GetObject("glow_blue6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_blue9 {
            get {
                object obj = ResourceManager.GetObject("glow_blue9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_cyan3 {
            get {
                object obj = ResourceManager.GetObject("glow_cyan3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_cyan6 {
            get {
                object obj = ResourceManager.GetObject("glow_cyan6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_cyan9 {
            get {
                object obj = ResourceManager.GetObject("glow_cyan9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_green3 {
            get {
                object obj = ResourceManager.GetObject("glow_green3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_green6 {
            get {
                object obj = ResourceManager.GetObject("glow_green6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_green9 {
            get {
                object obj = ResourceManager.GetObject("glow_green9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_orange3 {
            get {
                object obj = ResourceManager.GetObject("glow_orange3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_orange6 {
            get {
                object obj = ResourceManager.GetObject("glow_orange6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_orange9 {
            get {
                object obj = ResourceManager.GetObject("glow_orange9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_purple3 {
            get {
                object obj = ResourceManager.GetObject("glow_purple3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_purple6 {
            get {
                object obj = ResourceManager.GetObject("glow_purple6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_purple9 {
            get {
                object obj = ResourceManager.GetObject("glow_purple9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_red3 {
            get {
                object obj = ResourceManager.GetObject("glow_red3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_red6 {
            get {
                object obj = ResourceManager.GetObject("glow_red6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap glow_red9 {
            get {
                object obj = ResourceManager.GetObject("glow_red9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap half_wave_sample {
            get {
                object obj = ResourceManager.GetObject("half_wave_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Hexagon {
            get {
                object obj = ResourceManager.GetObject("Hexagon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImageSize {
            get {
                object obj = ResourceManager.GetObject("ImageSize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap InvertColor {
            get {
                object obj = ResourceManager.GetObject("InvertColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap irregular_line_sample {
            get {
                object obj = ResourceManager.GetObject("irregular_line_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap lightbulb_on {
            get {
                object obj = ResourceManager.GetObject("lightbulb_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineArrow_Left {
            get {
                object obj = ResourceManager.GetObject("LineArrow_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LineArrow_Right {
            get {
                object obj = ResourceManager.GetObject("LineArrow_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LineArrowHeadDualMenuController_EndArrowHead {
            get {
                return ResourceManager.GetString("LineArrowHeadDualMenuController_EndArrowHead", resourceCulture);
            }
        }
        
        internal static string LineArrowHeadDualMenuController_NoArrows {
            get {
                return ResourceManager.GetString("LineArrowHeadDualMenuController_NoArrows", resourceCulture);
            }
        }
        
        internal static string LineArrowHeadDualMenuController_StartArrowHead {
            get {
                return ResourceManager.GetString("LineArrowHeadDualMenuController_StartArrowHead", resourceCulture);
            }
        }
        
        internal static string LineArrowHeadMenuItemsController_Edit {
            get {
                return ResourceManager.GetString("LineArrowHeadMenuItemsController_Edit", resourceCulture);
            }
        }
        
        internal static string LineSettingsControl_NoOutline {
            get {
                return ResourceManager.GetString("LineSettingsControl_NoOutline", resourceCulture);
            }
        }
        
        internal static string LineSettingsControl_Title {
            get {
                return ResourceManager.GetString("LineSettingsControl_Title", resourceCulture);
            }
        }
        
        internal static string LineSpacingMenuController_AddSpaceAfterParagraph {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_AddSpaceAfterParagraph", resourceCulture);
            }
        }
        
        internal static string LineSpacingMenuController_AddSpaceBeforeParagraph {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_AddSpaceBeforeParagraph", resourceCulture);
            }
        }
        
        internal static string LineSpacingMenuController_MoreOptions {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_MoreOptions", resourceCulture);
            }
        }

        internal static string LineSpacingMenuController_RemoveSpaceAfterParagraph {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_RemoveSpaceAfterParagraph", resourceCulture);
            }
        }
        
        internal static string LineSpacingMenuController_RemoveSpaceBeforeParagraph {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_RemoveSpaceBeforeParagraph", resourceCulture);
            }
        }

        internal static string LineSpacingMenuController_Standard {
            get {
                return ResourceManager.GetString("LineSpacingMenuController_Standard", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap LineStyle {
            get {
                object obj = ResourceManager.GetObject("LineStyle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LineStyleItemsController_Edit {
            get {
                return ResourceManager.GetString("LineStyleItemsController_Edit", resourceCulture);
            }
        }

        internal static string LineStyleItemsController_NoStyles {
            get {
                return ResourceManager.GetString("LineStyleItemsController_NoStyles", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap link {
            get {
                object obj = ResourceManager.GetObject("link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LinkControl_Link {
            get {
                return ResourceManager.GetString("LinkControl_Link", resourceCulture);
            }
        }

        internal static string LinkControl_Unlink {
            get {
                return ResourceManager.GetString("LinkControl_Unlink", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap nav_left_blue {
            get {
                object obj = ResourceManager.GetObject("nav_left_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NoLineArrows {
            get {
                object obj = ResourceManager.GetObject("NoLineArrows", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NumberedList {
            get {
                object obj = ResourceManager.GetObject("NumberedList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NumberedListButton_Edit {
            get {
                return ResourceManager.GetString("NumberedListButton_Edit", resourceCulture);
            }
        }
        
        internal static string NumberedListButton_NoNumbering {
            get {
                return ResourceManager.GetString("NumberedListButton_NoNumbering", resourceCulture);
            }
        }
        
        internal static string NumberedListButton_SetNumberingValue {
            get {
                return ResourceManager.GetString("NumberedListButton_SetNumberingValue", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Octagon {
            get {
                object obj = ResourceManager.GetObject("Octagon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Oval {
            get {
                object obj = ResourceManager.GetObject("Oval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paragraph_after_spacing {
            get {
                object obj = ResourceManager.GetObject("paragraph_after_spacing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap paragraph_before_spacing {
            get {
                object obj = ResourceManager.GetObject("paragraph_before_spacing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paragraph_no_after_spacing {
            get {
                object obj = ResourceManager.GetObject("paragraph_no_after_spacing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paragraph_no_before_spacing {
            get {
                object obj = ResourceManager.GetObject("paragraph_no_before_spacing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject("paste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap photo_landscape {
            get {
                object obj = ResourceManager.GetObject("photo_landscape", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PolyDiamond {
            get {
                object obj = ResourceManager.GetObject("PolyDiamond", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Polygon {
            get {
                object obj = ResourceManager.GetObject("Polygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Polyline {
            get {
                object obj = ResourceManager.GetObject("Polyline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PolyPentagon {
            get {
                object obj = ResourceManager.GetObject("PolyPentagon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Position {
            get {
                object obj = ResourceManager.GetObject("Position", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rainbow {
            get {
                object obj = ResourceManager.GetObject("Rainbow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Rectangle {
            get {
                object obj = ResourceManager.GetObject("Rectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceColors {
            get {
                object obj = ResourceManager.GetObject("ReplaceColors", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotate_left90 {
            get {
                object obj = ResourceManager.GetObject("rotate_left90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotate_right90 {
            get {
                object obj = ResourceManager.GetObject("rotate_right90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap rotate180 {
            get {
                object obj = ResourceManager.GetObject("rotate180", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap roundcap_end {
            get {
                object obj = ResourceManager.GetObject("roundcap_end", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap roundcap_start {
            get {
                object obj = ResourceManager.GetObject("roundcap_start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RoundRectangle {
            get {
                object obj = ResourceManager.GetObject("RoundRectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ScaleLineDown {
            get {
                object obj = ResourceManager.GetObject("ScaleLineDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ScaleLineMid {
            get {
                object obj = ResourceManager.GetObject("ScaleLineMid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ScaleLineUp {
            get {
                object obj = ResourceManager.GetObject("ScaleLineUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shape_flip_horizontal {
            get {
                object obj = ResourceManager.GetObject("shape_flip_horizontal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shape_flip_vertical {
            get {
                object obj = ResourceManager.GetObject("shape_flip_vertical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap solidline_sample {
            get {
                object obj = ResourceManager.GetObject("solidline_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sort_ascending {
            get {
                object obj = ResourceManager.GetObject("sort_ascending", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SpecialSymbol {
            get {
                object obj = ResourceManager.GetObject("SpecialSymbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_wave_sample {
            get {
                object obj = ResourceManager.GetObject("square_wave_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap star_yellow {
            get {
                object obj = ResourceManager.GetObject("star_yellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SwapAngle {
            get {
                object obj = ResourceManager.GetObject("SwapAngle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap table_cell {
            get {
                object obj = ResourceManager.GetObject("table_cell", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Text {
            get {
                object obj = ResourceManager.GetObject("Text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap text_align_center {
            get {
                object obj = ResourceManager.GetObject("text_align_center", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap text_align_left {
            get {
                object obj = ResourceManager.GetObject("text_align_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap text_align_right {
            get {
                object obj = ResourceManager.GetObject("text_align_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap text_line_spacing {
            get {
                object obj = ResourceManager.GetObject("text_line_spacing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TextSettingsControl_Title {
            get {
                return ResourceManager.GetString("TextSettingsControl_Title", resourceCulture);
            }
        }

        internal static string UCConfigLineArrowHead_Bevel {
            get {
                return ResourceManager.GetString("UCConfigLineArrowHead_Bevel", resourceCulture);
            }
        }
        
        internal static string UCConfigLineArrowHead_Miter {
            get {
                return ResourceManager.GetString("UCConfigLineArrowHead_Miter", resourceCulture);
            }
        }

        internal static string UCConfigLineArrowHead_Round {
            get {
                return ResourceManager.GetString("UCConfigLineArrowHead_Round", resourceCulture);
            }
        }
        
        internal static string UCConfigLineArrowHead_WarningNoShape {
            get {
                return ResourceManager.GetString("UCConfigLineArrowHead_WarningNoShape", resourceCulture);
            }
        }
        
        internal static string UCConfigStyleItems_ItemCopy {
            get {
                return ResourceManager.GetString("UCConfigStyleItems_ItemCopy", resourceCulture);
            }
        }

        internal static string UCConfigStyleItems_Name {
            get {
                return ResourceManager.GetString("UCConfigStyleItems_Name", resourceCulture);
            }
        }
        
        internal static string UCConfigStyleItems_Sample {
            get {
                return ResourceManager.GetString("UCConfigStyleItems_Sample", resourceCulture);
            }
        }
        
        internal static string UCEditSystemBullet_Decimal {
            get {
                return ResourceManager.GetString("UCEditSystemBullet_Decimal", resourceCulture);
            }
        }

        internal static string UCEditSystemBullet_Hex {
            get {
                return ResourceManager.GetString("UCEditSystemBullet_Hex", resourceCulture);
            }
        }

        internal static string UCFontSettings_FontName {
            get {
                return ResourceManager.GetString("UCFontSettings_FontName", resourceCulture);
            }
        }
        
        internal static string UCFontSettings_FontSize {
            get {
                return ResourceManager.GetString("UCFontSettings_FontSize", resourceCulture);
            }
        }

        internal static string UCGradientColor_ErrNameEmpty {
            get {
                return ResourceManager.GetString("UCGradientColor_ErrNameEmpty", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_GradientName {
            get {
                return ResourceManager.GetString("UCGradientColor_GradientName", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_InputName {
            get {
                return ResourceManager.GetString("UCGradientColor_InputName", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_NewGradient {
            get {
                return ResourceManager.GetString("UCGradientColor_NewGradient", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_TypeLinear {
            get {
                return ResourceManager.GetString("UCGradientColor_TypeLinear", resourceCulture);
            }
        }

        internal static string UCGradientColor_TypeRadial {
            get {
                return ResourceManager.GetString("UCGradientColor_TypeRadial", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_TypeRectangular {
            get {
                return ResourceManager.GetString("UCGradientColor_TypeRectangular", resourceCulture);
            }
        }
        
        internal static string UCGradientColor_WarningDupName {
            get {
                return ResourceManager.GetString("UCGradientColor_WarningDupName", resourceCulture);
            }
        }
        
        internal static string UCImageResizeOption_OriginalSize {
            get {
                return ResourceManager.GetString("UCImageResizeOption_OriginalSize", resourceCulture);
            }
        }

        internal static string UCLineSettings_Bevel {
            get {
                return ResourceManager.GetString("UCLineSettings_Bevel", resourceCulture);
            }
        }

        internal static string UCLineSettings_Miter {
            get {
                return ResourceManager.GetString("UCLineSettings_Miter", resourceCulture);
            }
        }
        
        internal static string UCLineSettings_NoOutline {
            get {
                return ResourceManager.GetString("UCLineSettings_NoOutline", resourceCulture);
            }
        }

        internal static string UCLineSettings_Round {
            get {
                return ResourceManager.GetString("UCLineSettings_Round", resourceCulture);
            }
        }
        
        internal static string UCLineStyles_ColLine {
            get {
                return ResourceManager.GetString("UCLineStyles_ColLine", resourceCulture);
            }
        }

        internal static string UCLineStyles_ColName {
            get {
                return ResourceManager.GetString("UCLineStyles_ColName", resourceCulture);
            }
        }

        internal static string UCPickColorPanel_Hex {
            get {
                return ResourceManager.GetString("UCPickColorPanel_Hex", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_ScaleLineEndingBoth {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_ScaleLineEndingBoth", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_ScaleLineEndingLeft {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_ScaleLineEndingLeft", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_ScaleLineEndingOpen {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_ScaleLineEndingOpen", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_ScaleLineEndingRight {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_ScaleLineEndingRight", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_StyleBar {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_StyleBar", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_StyleScaleLine {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_StyleScaleLine", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_UnitImperial {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitImperial", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_UnitMetric {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitMetric", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_UnitPosAuto {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitPosAuto", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_UnitPosBottom {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitPosBottom", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_UnitPosLeft {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitPosLeft", resourceCulture);
            }
        }
        
        internal static string UCScaleBarSettings_UnitPosRight {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitPosRight", resourceCulture);
            }
        }

        internal static string UCScaleBarSettings_UnitPosTop {
            get {
                return ResourceManager.GetString("UCScaleBarSettings_UnitPosTop", resourceCulture);
            }
        }

        internal static string UCTextEffectSettings_Bevel {
            get {
                return ResourceManager.GetString("UCTextEffectSettings_Bevel", resourceCulture);
            }
        }

        internal static string UCTextEffectSettings_Miter {
            get {
                return ResourceManager.GetString("UCTextEffectSettings_Miter", resourceCulture);
            }
        }

        internal static string UCTextEffectSettings_NoOutline {
            get {
                return ResourceManager.GetString("UCTextEffectSettings_NoOutline", resourceCulture);
            }
        }

        internal static string UCTextEffectSettings_Round {
            get {
                return ResourceManager.GetString("UCTextEffectSettings_Round", resourceCulture);
            }
        }
        
        internal static string UCTextPosition_ArcEnd {
            get {
                return ResourceManager.GetString("UCTextPosition_ArcEnd", resourceCulture);
            }
        }
        
        internal static string UCTextPosition_ArcStart {
            get {
                return ResourceManager.GetString("UCTextPosition_ArcStart", resourceCulture);
            }
        }

        internal static string UCTextPosition_Auto {
            get {
                return ResourceManager.GetString("UCTextPosition_Auto", resourceCulture);
            }
        }

        internal static string UCTextPosition_Bottom {
            get {
                return ResourceManager.GetString("UCTextPosition_Bottom", resourceCulture);
            }
        }

        internal static string UCTextPosition_Center {
            get {
                return ResourceManager.GetString("UCTextPosition_Center", resourceCulture);
            }
        }
        
        internal static string UCTextPosition_InnerArc {
            get {
                return ResourceManager.GetString("UCTextPosition_InnerArc", resourceCulture);
            }
        }
        
        internal static string UCTextPosition_Left {
            get {
                return ResourceManager.GetString("UCTextPosition_Left", resourceCulture);
            }
        }
        
        internal static string UCTextPosition_OuterArc {
            get {
                return ResourceManager.GetString("UCTextPosition_OuterArc", resourceCulture);
            }
        }

        internal static string UCTextPosition_Right {
            get {
                return ResourceManager.GetString("UCTextPosition_Right", resourceCulture);
            }
        }

        internal static string UCTextPosition_Top {
            get {
                return ResourceManager.GetString("UCTextPosition_Top", resourceCulture);
            }
        }
        
        internal static string UCWatermarkBasicSettings_WarningNoShape {
            get {
                return ResourceManager.GetString("UCWatermarkBasicSettings_WarningNoShape", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap unlink {
            get {
                object obj = ResourceManager.GetObject("unlink", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Variable {
            get {
                object obj = ResourceManager.GetObject("Variable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string VariableButtonController_Tooltip {
            get {
                return ResourceManager.GetString("VariableButtonController_Tooltip", resourceCulture);
            }
        }

        internal static string VariableButtonController_VariableCurrentDate {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableCurrentDate", resourceCulture);
            }
        }

        internal static string VariableButtonController_VariableCurrentDateTime {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableCurrentDateTime", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableCurrentTime {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableCurrentTime", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableDomainName {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableDomainName", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableImageName {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableImageName", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableImageSize {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableImageSize", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableMachineName {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableMachineName", resourceCulture);
            }
        }
        
        internal static string VariableButtonController_VariableUserName {
            get {
                return ResourceManager.GetString("VariableButtonController_VariableUserName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap wave_sample {
            get {
                object obj = ResourceManager.GetObject("wave_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wave2_sample {
            get {
                object obj = ResourceManager.GetObject("wave2_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zigzag_sample {
            get {
                object obj = ResourceManager.GetObject("zigzag_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zigzag2_sample {
            get {
                object obj = ResourceManager.GetObject("zigzag2_sample", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Zoom {
            get {
                object obj = ResourceManager.GetObject("Zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }

}
