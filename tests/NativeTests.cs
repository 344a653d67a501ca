/*
 * The native helpers are called with a zero window handle and no real windows. Each is expected to
 * return an empty or neutral result: no windows found, an empty class name, no key state, a cursor
 * drawing that leaves the centre pixel transparent, and hotkey registration and unregistration
 * both reporting success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Native;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The capture jobs' calls into user32 (under Mono, the stand-in from stubs/user32).
    /// </summary>
    public class NativeTests
    {
        [Fact]
        public void CaptureAndHotkeyCallsRunWithoutWindowsOrCursor()
        {
            Assert.Equal(0, new WindowsFinder().FindWindows(IntPtr.Zero, null).Count);
            Assert.Equal(string.Empty, NativeProxy.GetClassNameForWindow(IntPtr.Zero));
            Assert.Equal(KeyStates.None, NativeProxy.GetKeyState((int)Keys.CapsLock));

            using (var bmp = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    APICursor.DrawCurrentCursor(g);
                }
                // A new 32-bit ARGB bitmap starts fully transparent, so alpha 0 at the centre
                // means nothing was drawn there.
                Assert.Equal(0, bmp.GetPixel(4, 4).A);
            }

            var key = new KeyData { NormalKey = Keys.F9 };
            Assert.True(NativeProxy.RegisterHotkey(IntPtr.Zero, 1, key));
            Assert.True(NativeProxy.UnregisterHotKey(IntPtr.Zero, 1));
        }
    }
}
