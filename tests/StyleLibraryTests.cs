using System;
using System.Windows.Forms;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The style libraries: a line style's name as typed.
    /// </summary>
    public class StyleLibraryTests
    {
        [Fact]
        public void LineStyleName_TypedWithASpace_KeepsTheSpace()
        {
            // The marker fill offers the galleries' gradients, which the main form hands over.
            SystemEnv sysEnv = SystemEnv.GetInstance();
            IGradientCollections gradients = sysEnv.Gradients;
            sysEnv.Gradients = new GradientCollections();
            try
            {
                using (var form = new FormEditLineStyle(null))
                {
                    form.SetData(new LineStyleGalleryItem());
                    form.Show();
                    var box = MainWindowTests.Get<TextBox>(form, "_txtName");

                    // Typed at the end, a key at a time: the space stays for the next key.
                    box.Text = "My ";
                    box.Text += "style";

                    Assert.Equal("My style", box.Text);
                }
            }
            finally
            {
                sysEnv.Gradients = gradients;
            }
        }
    }
}
