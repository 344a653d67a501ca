/*
 * Renders a preview of numbered-list settings as three stacked sample rows, each a generated
 * numbering symbol followed by a gray rule. Draw optionally paints a highlight, then runs
 * DrawSamples inside an AutoClipRegionSetter built on the boundary. DrawSamples fills _samples,
 * measures them, picks the symbol color and lays out the rows. Sample texts, symbol size and
 * symbol color are held in fields between these steps, and each call recomputes them.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls
{
    public class NumberedListSampleDrawer
    {
        public void Draw(Graphics g, Rectangle boundary, 
            NumberedListSettings data, bool highLighted = false)
        {
            if (g == null || data == null)
            {
                return;
            }

            if (highLighted)
            {
                // The highlight is drawn before the clip setter is created, outside the block that
                // draws the samples.
                HighlightBoxDrawer.DrawHighlightRectWithInflation(g, boundary);
            }

            using (AutoClipRegionSetter setter = 
                new AutoClipRegionSetter(g, boundary))
            {
                this.DrawSamples(g, boundary, data);
            }
        }

        #region Private Methods

        private void DrawSamples(Graphics g, Rectangle boundary, 
            NumberedListSettings data)
        {
            if (g == null || data == null)
            {
                return;
            }

            this.PopulateSamples(data);
            this.DetermineSampleItemSize(g);
            _crSymbol = TextBulletsHelper.DetermineColorForNumberedListSymbol(
                data, DefaultSymbolColor);
            this.DrawSampleItems(g, boundary);
        }

        private void PopulateSamples(NumberedListSettings data)
        {
            for (int i = 0; i < _totalSamples; i++)
            {
                // Sample i is the symbol generated from the number that GetResultNumber returns
                // for index i.
                int value = NumberedListSettings.GetResultNumber(i, null);
                _samples[i] = NumberedListSymbolGenerator.GenerateSymbol(data, value);
            }
        }

        private void DetermineSampleItemSize(Graphics g)
        {
            float width = 0;
            float height = 0;

            // The symbol size is the largest width and the largest height over all samples,
            // measured in the same 9-point Arial used to draw them.
            using (Font fnt = new Font("Arial", _fontSize, FontStyle.Regular))
            {
                for (int i = 0; i < _totalSamples; i++)
                {
                    SizeF size = g.MeasureString(_samples[i], fnt);
                    if (size.Width > width)
                    {
                        width = size.Width;
                    }

                    if (size.Height > height)
                    {
                        height = size.Height;
                    }
                }
            }

            _symbolSize.Width = width;
            _symbolSize.Height = height;
        }

        private void DrawSampleItems(Graphics g, Rectangle boundary)
        {
            // Example: boundary at X 0 and Y 0, 100 by 31, widest symbol 12: left = 0 + 2 + 12 =
            // 14, lineLeft 16, right 98, top 1, step (31 - 1 - 1) / 3 = 9, so the rows center at y
            // 5, 14 and 23. Since left includes the widest symbol, every symbol is anchored at
            // that one column.
            int left = (int)(boundary.X + _marginLeft + _symbolSize.Width);
            int lineLeft = left + _spacing;
            int right = boundary.Right - _marginRight;
            int top = boundary.Top + _marginTop;
            int step = (boundary.Bottom - _marginBottom - top) / _totalSamples;

            using (Font fnt = new Font("Arial", _fontSize, FontStyle.Regular))
            {
                for (int i = 0; i < _totalSamples; i++)
                {
                    int y = top + step * i + step / 2;
                    UtilDrawing.DrawTextAtRightMiddle(g, _samples[i], 
                        left, y, _crSymbol, fnt);

                    // The rule is skipped when the boundary leaves no room for it after the
                    // symbol.
                    if (right > lineLeft)
                    {
                        UtilDrawing.DrawLine(g,
                            new PointF(lineLeft, y),
                            new PointF(right, y),
                            _crLine, 2f);
                    }
                }
            }
        }

        #endregion

        #region Member Fields

        private static Color DefaultSymbolColor = Color.Black;
        private int _fontSize = 9;
        private string[] _samples = new string[]{ string.Empty, string.Empty, string.Empty };
        private SizeF _symbolSize;
        /// <summary>
        /// Loops index _samples up to this count, so it must not exceed the array's length.
        /// </summary>
        private int _totalSamples = 3;

        private int _marginLeft = 2;
        private int _marginRight = 2;
        private int _marginTop = 1;
        private int _marginBottom = 1;
        private int _spacing = 2;

        private Color _crSymbol = DefaultSymbolColor;
        private Color _crLine = Color.DarkGray;

        #endregion
    }
}
