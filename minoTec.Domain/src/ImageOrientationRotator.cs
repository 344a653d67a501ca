/*
 * Turns an image upright according to its EXIF orientation, then later turns it back.
 * InitWithImageInfo reads the orientation, RotateImageToHorizontal applies the compensating turn
 * and remembers the reverse, and RotateImageBackToOriginalOrientation applies that reverse. They
 * are meant to be called in that order on the same image. Only the three rotation orientations are
 * handled; any other value leaves the image unchanged.
 */
using System.Drawing;
using minoTec.Utility;
using VW = minoTec.Interface;

namespace minoTec.Domain
{
  /// <summary>
  /// This is used to rotate the image to compensate the orientation to horizontal.
  /// </summary>
  internal class ImageOrientationRotator
  {
    private VW.ExifImageOrientation _orientation;

    /// <summary>
    /// Each case pairs opposite turns; for example, 270 degrees now and 90 degrees later return the
    /// image to where it started.
    /// </summary>
    private RotateFlipType _rotationTypeRecover;

    public ImageOrientationRotator()
    {
      // Horizontal (EXIF 1, top-left) is the default for a new rotator, and it means no rotation is needed.
      _orientation = VW.ExifImageOrientation.Horizontal;

      _rotationTypeRecover = RotateFlipType.RotateNoneFlipNone;
    }

    public void InitWithImageInfo(Image img)
    {
      // A null image keeps the orientation already held.
      if (img != null)
      {
        VW.ImageBasicMetaData data = new VW.ImageBasicMetaData();
        UtilImageBasicMetaData.ReadBasicMetaData(img, data);
        _orientation = data.ImageExifOrientation;
      }
    }

    public void RotateImageToHorizontal(Image img)
    {
      if (img != null)
      {
        switch (_orientation)
        {
          case VW.ExifImageOrientation.RotateLeft90:
            _rotationTypeRecover = RotateFlipType.Rotate90FlipNone;
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            break;
          case VW.ExifImageOrientation.RotateRight90:
            _rotationTypeRecover = RotateFlipType.Rotate270FlipNone;
            img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            break;
          case VW.ExifImageOrientation.RotateLeft180:
            _rotationTypeRecover = RotateFlipType.Rotate180FlipNone;
            img.RotateFlip(RotateFlipType.Rotate180FlipNone);
            break;
          default:
            _rotationTypeRecover = RotateFlipType.RotateNoneFlipNone;
            break;
        }
      }
    }

    public void RotateImageBackToOriginalOrientation(Image img)
    {
      // Nothing is done when no turn was applied.
      if (img != null && _rotationTypeRecover != RotateFlipType.RotateNoneFlipNone)
      {
        img.RotateFlip(_rotationTypeRecover);
      }
    }
  }
}
