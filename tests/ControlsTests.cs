/*
 * Round-trip tests for the settings user controls: each test fills a settings object, writes it
 * into a control with SetData or UpdateData, reads it back into a fresh object and compares the
 * fields. Several tests also change the inner controls found with MainWindowTests.Get between the
 * write and the read, as a user would. These tests check that typed values, open drop-downs and
 * layout passes leave the intended values in place. Each control is disposed by its using block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// The settings controls hand back what they were given: what the property dialog reads back
    /// from a panel's controls after SetData is what it writes into the shapes.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Runs once for each FillType listed, so the fill type must survive the round trip for
        /// None, Color and Gradient alike, even when the color isn't used by that type.
        /// </summary>
        [Theory]
        [InlineData(FillType.None)]
        [InlineData(FillType.Color)]
        [InlineData(FillType.Gradient)]
        public void Fill_ReadBackAsSet(FillType type)
        {
            using (var uc = new UCFillSettings())
            {
                var data = new FillSettings();
                data.FillType = type;
                // The first argument is the alpha, as the line test below reads it back through
                // Color.Alpha; 200 checks that a partly transparent color doesn't come back
                // opaque.
                data.Color = new SimpleColor(200, 10, 20, 30);
                uc.SetData(data);

                var back = new FillSettings();
                uc.GetData(back);   // read back from the controls
                Assert.Equal(type, back.FillType);
                Assert.Equal(data.Color, back.Color);
            }
        }

        [Fact]
        public void Line_ReadBackAsSet()
        {
            using (var uc = new UCLineSettings())
            {
                // Each field is given its own distinct value, so a control that dropped or swapped
                // one of them would fail one of the asserts below.
                var data = new OutlineSettings();
                data.OutlineType = OutlineType.Color;
                data.Thickness = 7;
                data.DashPattern = "3 1";
                data.Color = new SimpleColor(1, 2, 3);
                data.StartRoundCap = true;
                // The arrow values sit in the nested EndArrow object, so reading them back checks
                // that GetData fills that object of the target too.
                data.EndArrow.IncreaseRate = 50;
                data.EndArrow.EndPointOffset = 3;
                uc.SetData(data);

                var back = new OutlineSettings();
                uc.GetData(back);   // read back from the controls
                Assert.Equal(7, back.Thickness);
                Assert.Equal("3 1", back.DashPattern);
                Assert.Equal(data.Color, back.Color);
                Assert.True(back.StartRoundCap);
                Assert.Equal(50, back.EndArrow.IncreaseRate);
                Assert.Equal(3, back.EndArrow.EndPointOffset);
                Assert.Equal(OutlineType.Color, back.OutlineType);
            }
        }

        [Fact]
        public void Font_ReadBackAsSet()
        {
            using (var uc = new UCFontSettings())
            {
                var data = new FontSettings();
                data.Name = "Arial";
                data.Size = 17;
                // Two style flags together check that the combined value is kept, not just one of
                // its bits.
                data.FontStyle = FontStyle.Bold | FontStyle.Italic;
                data.Color = new SimpleColor(9, 8, 7);
                // The font control is written with UpdateData and read with GetSettingsData, not
                // SetData and GetData.
                uc.UpdateData(data);

                var back = new FontSettings();
                uc.GetSettingsData(back);
                Assert.Equal("Arial", back.Name);
                // Size is compared as the float 17f.
                Assert.Equal(17f, back.Size);
                Assert.Equal(FontStyle.Bold | FontStyle.Italic, back.FontStyle);
                Assert.Equal(data.Color, back.Color);
            }
        }

        [Fact]
        public void Gradient_ReadBackAsSet()
        {
            using (var uc = new UCGradientColor())
            {
                var data = new GradientSettings();
                data.GradientType = GradientType.Radial;
                data.Angle = 30;
                data.StartingColor = new SimpleColor(10, 20, 30);
                var stop = new GradientColorStop();
                stop.Position = 0.25;
                stop.Color = new SimpleColor(255, 0, 0);
                data.GradientStops.Add(stop);
                uc.SetData(data);
                // If the control read through to the caller's stop, this change would show up as
                // 0.5 in the assert below.
                stop.Position = 0.5;   // the control keeps its own copy

                var back = new GradientSettings();
                uc.GetData(back);
                Assert.Equal(GradientType.Radial, back.GradientType);
                Assert.Equal(30, back.Angle);
                Assert.Equal(data.StartingColor, back.StartingColor);
                // Single also fails if the stop list came back doubled or empty.
                Assert.Single(back.GradientStops);
                Assert.Equal(0.25, back.GradientStops[0].Position);
                Assert.Equal(new SimpleColor(255, 0, 0), back.GradientStops[0].Color);
            }
        }

        [Fact]
        public void ImageResize_TypedWidthBelowOnePercent_KeptWithoutError()
        {
            using (var uc = new UCImageResizeOption())
            {
                // CreateControl creates the handles of the control and its children without
                // showing it, so the text box below reacts to its Text as it would on screen.
                uc.CreateControl();
                uc.SetOriginalImageSize(new Size(400, 300));
                // Pixel mode at 100 percent of the 400 by 300 original.
                uc.SetData(ImageResizeMode.ByPixel, 100, 400, 300);
                // The first key of 300 typed over the width gives 3, under 1 percent of 400.
                Get<TextBox>(uc, "_txtWidth").Text = "3";

                // Worked numbers: a width of 3 keeps the aspect ratio as 3 × 300 / 400 = 2.25,
                // which reads back as height 2. The percentage is 3 / 400 = 0.75, below the box's
                // range, and reads back as 1. A NumericUpDown throws when its Value is set below
                // Minimum, and the test's name asks that no error is raised on the way.
                uc.GetData(out ImageResizeMode mode, out int percentage, out int width, out int height);
                Assert.Equal(3, width);
                Assert.Equal(2, height);
                Assert.Equal(1, percentage);   // the percentage box's Minimum
            }
        }

        [Fact]
        public void SimpleLine_OpacityPreviewOpen_OtherMenuClosedKeepsTheCommittedOpacity()
        {
            using (var uc = new UCSimpleLineSettings())
            {
                // Handles are created so the drop-down and menus below can be shown.
                uc.CreateControl();
                var data = new OutlineSettings();
                data.OutlineType = OutlineType.Color;
                data.Color = new SimpleColor(255, 10, 20, 30);
                // Alpha 255 is the committed opacity that the assert below expects back.
                uc.UpdateData(data);

                // The opacity drop-down is open and the user previews 100 without closing it.
                var button = Get<SelectAlphaButton>(uc, "_btnAlpha");
                button.DropDownControl.Show(Point.Empty);
                // The previewed value goes into the spin box of the alpha control inside the
                // drop-down, which stays open.
                Get<NumericUpDown>(Get<AlphaControl>(button, "_alphaControl"), "spinAlpha").Value = 100;
                // The line width menu is then opened and closed without a pick.
                var widths = Get<ContextMenuStrip>(uc, "_menuLineWidth");
                widths.Show(Point.Empty);
                // Closing this other menu must not commit the preview value from the still open
                // opacity drop-down.
                widths.Close();

                var back = new OutlineSettings();
                uc.GetData(back);
                // 255, not the previewed 100.
                Assert.Equal(255, back.Color.Alpha);
                // The button doesn't own its drop-down, and a shown one left to the finalizer
                // crashes Mono's exit.
                button.DropDownControl.Dispose();
            }
        }

        [Fact]
        public void BulletedList_SetBeforeTheFirstLayout_KeptAfterIt()
        {
            using (var button = new BulletedListButton())
            {
                // BulletType.Image is set while the button has had no layout yet.
                button.SetData(new BulletedListSettings { BulletType = BulletType.Image });
                // The first layout pass comes after the data, and the assert checks that it didn't
                // reset the type.
                button.PerformLayout();

                var back = new BulletedListSettings();
                button.GetData(back);
                Assert.Equal(BulletType.Image, back.BulletType);
            }
        }

        [Fact]
        public void TextPosition_ChoicesSetAfterLoad_OffsetEditKeepsTheType()
        {
            using (var uc = new UCTextPosition())
            {
                uc.CreateControl();
                uc.SetData(new minoTec.Render.TextPosition { PositionType = TextPositionType.Left });
                // The choices arrive after the data, and Left is one of them, so the set type is
                // still a valid choice.
                uc.SetChoices(TextPositionType.Center, TextPositionType.Left);
                // An offset edit made after the choices were set must not change the position type
                // that is read back.
                Get<NumericUpDown>(uc, "_spinTextPosXOffset").Value = 4;   // the user's edit

                var back = new minoTec.Render.TextPosition();
                uc.GetData(back);
                Assert.Equal(TextPositionType.Left, back.PositionType);
            }
        }

    }
}
