/*
 * Modifies a Bitmap within a reported region, optionally given the original pixel bytes.
 */
using System.Drawing;

namespace minoTec.Interface
{
    public interface IImageRegionModifier
    {
        Rectangle InterestedRegion { get; }

        void ModifyImageRegion(Bitmap bmp);

        void ModifyImageRegion(Bitmap bmp, byte[] originalPixels);
    }
}
