/*
 * Bundles eight settings objects for one editor into a single value that can be passed around. The
 * constructor stores each reference as given, with no copying and no null checks. Every property
 * stays settable, and changes made through any other holder of those objects show up here too.
 */
namespace minoTec.Interface
{
    public class EditorFacadeSettings
    {
        public DrawingSettings DrawingSettings { get; set; }

        public EditSettings EditSettings { get; set; }

        public ShapeAsPictureSettings ShapeAsPictureSettings { get; set; }

        /// <summary>
        /// Typed as an interface, unlike the other seven, so any implementation can be supplied.
        /// </summary>
        public ISpecialCharSymbolSettings SpecialCharSymbolSettings { get; set; }

        public NumberStampSettings NumberStampSettings { get; set; }

        public LetterStampSettings LetterStampSettings { get; set; }

        public UnitSettings UnitSettings { get; set; }

        public GeneralSettings GeneralSettings { get; set; }

        public EditorFacadeSettings(DrawingSettings drawingSettings, EditSettings editSettings,
            ShapeAsPictureSettings shapeAsPictureSettings, ISpecialCharSymbolSettings specialCharSymbolSettings,
            NumberStampSettings numberStampSettings, LetterStampSettings letterStampSettings,
            UnitSettings unitSettings, GeneralSettings generalSettings)
        {
            this.DrawingSettings = drawingSettings;
            this.EditSettings = editSettings;
            this.ShapeAsPictureSettings = shapeAsPictureSettings;
            this.SpecialCharSymbolSettings = specialCharSymbolSettings;
            this.NumberStampSettings = numberStampSettings;
            this.LetterStampSettings = letterStampSettings;
            this.UnitSettings = unitSettings;
            this.GeneralSettings = generalSettings;
        }
    }
}
