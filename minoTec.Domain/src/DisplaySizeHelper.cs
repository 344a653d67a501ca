/*
 * Clears a display size collection and refills it with four preset entries, each a name with width
 * and height; a null collection is left untouched.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    internal static class DisplaySizeHelper
    {
        public static void InitWithSystemDisplaySizes(DisplaySizes data)
        {
            if (data == null) return;

            data.Clear();

            data.AddItem("720p", 1280, 720);
            data.AddItem("1080p", 1920, 1080);
            data.AddItem("4K", 3840, 2160);
            data.AddItem("8K", 7680, 4320);
        }
    }
}
