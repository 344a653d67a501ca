namespace minoTec.Controls
{
    using minoTec.Interface;
    using minoTec.Utility;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Static helpers that copy colour and alpha between a SimpleColor and the picker buttons.
    /// Every method does nothing when any argument it uses is null.
    /// </summary>
    public class UIControlHelper
    {
        /// <summary>
        /// Initialize a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        /// <param name="btnAlpha">The alpha button</param>
        public static void UpdateColorAndAlphaButtons(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha)
        {
            // Nothing is read or written unless all three objects exist, so a partly built panel
            // leaves the buttons unchanged.
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                byte bColor;
                Color clr;
                // GetColor hands back the alpha byte separately from the colour, and both buttons
                // are filled from this one read.
                data.GetColor(out bColor, out clr);

                btnColor.CurrentColor = clr;
                // Refresh redraws the button so the new colour shows straight away.
                btnColor.Refresh();

                // The byte widens to int without loss, so the alpha button always gets a value
                // from 0 to 255.
                btnAlpha.AlphaValue = (int)bColor;
                // The alpha button is also given the colour, presumably as the base it shows
                // transparency against.
                btnAlpha.AlphaColor = clr;
            }
        }

        /// <summary>
        /// Initialize a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        /// <param name="btnAlpha">The alpha button</param>
        public static void UpdateColorAndAlphaButtons(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha, bool hasColor)
        {
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                byte bColor;
                Color clr;
                data.GetColor(out bColor, out clr);

                btnColor.CurrentColor = clr;
                // HasColor is set before Refresh so the redraw already shows the new state.
                btnColor.HasColor = hasColor;
                btnColor.Refresh();

                btnAlpha.AlphaValue = (int)bColor;
                btnAlpha.AlphaColor = clr;
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectColorData(SimpleColor data, SelectColorButton btnColor)
        {
            if ((null != data) && (null != btnColor))
            {
                ColorData colorData = new ColorData();
                btnColor.GetCurrentData(colorData);

                // Without an alpha button the stored colour is always saved fully opaque (255).
                data.SetColor(255, colorData.Color);
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectColorData(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha)
        {
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                ColorData colorData = new ColorData();
                btnColor.GetCurrentData(colorData);

                // The cast keeps only the low 8 bits, so an AlphaValue outside 0 to 255 would
                // wrap, e.g. 256 becomes 0.
                data.SetColor((byte)btnAlpha.AlphaValue, colorData.Color);
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectColorData(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha, out bool bHasColor)
        {
            // The out flag is set first because C# requires it to be assigned on every path; a
            // null argument reports no colour.
            bHasColor = false;
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                ColorData colorData = new ColorData();
                btnColor.GetCurrentData(colorData);

                data.SetColor((byte)btnAlpha.AlphaValue, colorData.Color);
                // The flag comes from the button's data and is returned separately; SetColor does
                // not receive it.
                bHasColor = colorData.HasColor;
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectTransientColorData(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha)
        {
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                ColorData colorData = new ColorData();
                // Transient data is the button's current, possibly unconfirmed choice rather than
                // the committed one.
                btnColor.GetTransientData(colorData);

                // Uses TransientAlphaValue so that it matches the transient colour read above.
                data.SetColor((byte)btnAlpha.TransientAlphaValue, colorData.Color);
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectTransientColorData(SimpleColor data, SelectColorButton btnColor)
        {
            if ((null != data) && (null != btnColor))
            {
                ColorData colorData = new ColorData();
                btnColor.GetTransientData(colorData);

                // With no alpha button the transient colour is stored fully opaque (255).
                data.SetColor(255, colorData.Color);
            }
        }

        /// <summary>
        /// Update SimpleColor from a normal color button and an alpha button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void CollectTransientColorData(SimpleColor data, SelectColorButton btnColor, SelectAlphaButton btnAlpha, out bool bHasColor)
        {
            bHasColor = false;
            if ((null != data) && (null != btnColor) && (null != btnAlpha))
            {
                ColorData colorData = new ColorData();
                btnColor.GetTransientData(colorData);

                data.SetColor((byte)btnAlpha.TransientAlphaValue, colorData.Color);
                bHasColor = colorData.HasColor;
            }
        }

        /// <summary>
        /// Initialize a normal color button
        /// </summary>
        /// <param name="data">The color information</param>
        /// <param name="btnColor">The normal color button</param>
        public static void UpdateColorButton(SimpleColor data, SelectColorButton btnColor)
        {
            if ((null != data) && (null != btnColor))
            {
                Color clr;
                byte bColor;
                // Only the colour is used here; the alpha byte is discarded.
                data.GetColor(out bColor, out clr);

                btnColor.CurrentColor = clr;
                btnColor.Refresh();
            }
        }

        public static void InitSliderWithHorizontalLineStyle(CustomSlider slider)
        {
            if (null != slider)
            {
                // The painter copies the slider's BackColor when it is created, so a later change
                // to the slider's colour does not reach it.
                HorizontalLineContentPainter lineStyle = new HorizontalLineContentPainter()
                {
                    BackColor = slider.BackColor,
                };

                slider.ContentPainter = lineStyle;
            }
        }
    }
}
