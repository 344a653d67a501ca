using System;
using System.Linq;
using System.Windows.Forms;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Utility's forms and controls take their layout from their embedded .resx when created.
    /// </summary>
    public class UtilityFormsTests
    {
        [Theory]
        [InlineData(typeof(AlphaControl))]
        [InlineData(typeof(ChooseColorDialog))]
        [InlineData(typeof(ColorPickerControl))]
        [InlineData(typeof(FirstLineIndentControl))]
        [InlineData(typeof(FormChooseOption))]
        [InlineData(typeof(FormChooseSpecialCharSymbol))]
        [InlineData(typeof(FormDisplayInformation))]
        [InlineData(typeof(FormInputSimpleText))]
        [InlineData(typeof(ProgressDialog))]
        public void Screen_OpensWithEveryControlInsideAndApart(Type type)
        {
            object[] args = type == typeof(ProgressDialog) ? new object[] { "Progress", "Please wait", null } : new object[0];
            using (var screen = (Control)Activator.CreateInstance(type, args))
            {
                Assert.True(!(screen is Form) || screen.Text.Length > 0);
                AssertLaidOut(screen);
            }
        }

        private static void AssertLaidOut(Control parent)
        {
            parent.PerformLayout();
            Control[] children = parent.Controls.Cast<Control>().ToArray();
            foreach (Control child in children)
            {
                Assert.True(parent.ClientRectangle.Contains(child.Bounds) && child.Width > 0 && child.Height > 0, parent.Name + ": " + child.Name);
                Assert.DoesNotContain(children, other => other != child && other.Bounds.IntersectsWith(child.Bounds));
                if (child is Panel)
                {
                    AssertLaidOut(child);
                }
            }
        }
    }
}
