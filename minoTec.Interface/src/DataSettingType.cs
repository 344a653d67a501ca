/*
 * Enumerates kinds of data settings, with None at -1 and explicit values 0 through 8.
 */
namespace minoTec.Interface
{
    #region DataSettingType
    public enum DataSettingType
    {
        None = -1,
        Font = 0,
        Outline = 1,
        Fill = 2,
        Image = 3,
        Text = 4,
        LinearDimension = 5,
        AngularDimension = 6,
        LeaderLine = 7,
        ScaleBar = 8,

        /// <summary>
        /// Members without values continue from ScaleBar's 8, so TextEffect is 9 and Misc is 18.
        /// </summary>
        TextEffect,
        Pixelation,
        Blur,
        Shadow,
        Glow,

        WavyLine,
        JaggedRect,
        
        RoundCornersEffect,
        Highlighter,

        Misc,
    }
    #endregion
}
