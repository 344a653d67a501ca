using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Builds the subset of source photo metadata that is carried over to an exported bitmap. A
    /// property is kept only when it is both supported by SupportedExif and listed in the preserved
    /// set below.
    /// </summary>
    internal static class  ImagePropertyHelperForExporter
    {
        /// <summary>
        /// Allow-list of property types kept on export; anything absent here is dropped even if
        /// SupportedExif accepts it. Filled once by the static constructor and only read
        /// afterwards.
        /// </summary>
        private static HashSet<ImagePropertyType> s_preservedProperties;

        static ImagePropertyHelperForExporter()
        {
            s_preservedProperties = new HashSet<ImagePropertyType>();
            s_preservedProperties.Add(ImagePropertyType.Copyright);
            s_preservedProperties.Add(ImagePropertyType.DocumentName);
            s_preservedProperties.Add(ImagePropertyType.EquipMake);
            s_preservedProperties.Add(ImagePropertyType.EquipModel);
            s_preservedProperties.Add(ImagePropertyType.SubjectDistance);
            s_preservedProperties.Add(ImagePropertyType.SubjectLocation);
            s_preservedProperties.Add(ImagePropertyType.UserComment);
            s_preservedProperties.Add(ImagePropertyType.ExifVersion);
            s_preservedProperties.Add(ImagePropertyType.GpsVersionID);
            s_preservedProperties.Add(ImagePropertyType.GpsLatitudeRef);
            s_preservedProperties.Add(ImagePropertyType.GpsLatitude);
            s_preservedProperties.Add(ImagePropertyType.GpsLongitudeRef);
            s_preservedProperties.Add(ImagePropertyType.GpsLongitude);
            s_preservedProperties.Add(ImagePropertyType.GpsAltitudeRef);
            s_preservedProperties.Add(ImagePropertyType.GpsAltitude);
            s_preservedProperties.Add(ImagePropertyType.GpsTimeStamp);
            s_preservedProperties.Add(ImagePropertyType.GpsSatellites);
            s_preservedProperties.Add(ImagePropertyType.GpsStatus);
            s_preservedProperties.Add(ImagePropertyType.GpsMeasureMode);
            s_preservedProperties.Add(ImagePropertyType.GpsDop);
            s_preservedProperties.Add(ImagePropertyType.GpsSpeedRef);
            s_preservedProperties.Add(ImagePropertyType.GpsSpeed);
            s_preservedProperties.Add(ImagePropertyType.GpsTrackRef);
            s_preservedProperties.Add(ImagePropertyType.GpsTrack);
            s_preservedProperties.Add(ImagePropertyType.GpsImgDirectionRef);
            s_preservedProperties.Add(ImagePropertyType.GpsImgDirection);
            s_preservedProperties.Add(ImagePropertyType.GpsMapDatum);
            s_preservedProperties.Add(ImagePropertyType.GpsDestLatitudeRef);
            s_preservedProperties.Add(ImagePropertyType.GpsDestLatitude);
            s_preservedProperties.Add(ImagePropertyType.GpsDestLongitudeRef);
            s_preservedProperties.Add(ImagePropertyType.GpsDestLongitude);
            s_preservedProperties.Add(ImagePropertyType.GpsDestBearingRef);
            s_preservedProperties.Add(ImagePropertyType.GpsDestBearing);
            s_preservedProperties.Add(ImagePropertyType.GpsDestDistanceRef);
            s_preservedProperties.Add(ImagePropertyType.GpsDestDistance);
            s_preservedProperties.Add(ImagePropertyType.GpsProcessingMethod);
            s_preservedProperties.Add(ImagePropertyType.GpsDateStamp);
            s_preservedProperties.Add(ImagePropertyType.GpsIfd);
            s_preservedProperties.Add(ImagePropertyType.ExifImageHistory);
            s_preservedProperties.Add(ImagePropertyType.ImageHistory);
            s_preservedProperties.Add(ImagePropertyType.ImageID);
            s_preservedProperties.Add(ImagePropertyType.ImageNumber);
            s_preservedProperties.Add(ImagePropertyType.ExifImageNumber);
            s_preservedProperties.Add(ImagePropertyType.ImageTitle);
            s_preservedProperties.Add(ImagePropertyType.OwnerName);
            s_preservedProperties.Add(ImagePropertyType.PageName);
            s_preservedProperties.Add(ImagePropertyType.PageNumber);
            s_preservedProperties.Add(ImagePropertyType.Rating);
            s_preservedProperties.Add(ImagePropertyType.RatingPercent);
            s_preservedProperties.Add(ImagePropertyType.SerialNumber);
            s_preservedProperties.Add(ImagePropertyType.TimeZoneOffset);
            s_preservedProperties.Add(ImagePropertyType.UniqueCameraModel);
            s_preservedProperties.Add(ImagePropertyType.Version);
            s_preservedProperties.Add(ImagePropertyType.XPAuthor);
            s_preservedProperties.Add(ImagePropertyType.XPComment);
            s_preservedProperties.Add(ImagePropertyType.XPKeywords);
            s_preservedProperties.Add(ImagePropertyType.XPTitle);
            s_preservedProperties.Add(ImagePropertyType.XPSubject);
        }

        /// <summary>
        /// Does nothing when the property list is null or empty, or when either image is null, so
        /// the destination keeps whatever properties it already has.
        /// </summary>
        public static void SetImageMetaDataToDestImage(Image imgSrc, List<PropertyItem> srcPropertyItems, Bitmap bmpDest)
        {
            if (srcPropertyItems != null && srcPropertyItems.Count > 0
                && imgSrc != null && bmpDest != null)
            {
                List<PropertyItem> metaData = GetRequiredMetaData(imgSrc, srcPropertyItems, bmpDest);
                ImagePropertyHelper.SetImageProperties(bmpDest, metaData);
            }
        }

        private static List<PropertyItem> GetRequiredMetaData(Image imgSrc, List<PropertyItem> srcProperties, Bitmap bmpDest)
        {
            List<PropertyItem> result = new List<PropertyItem>();
            // A null PropertyItems on the source yields null rather than an empty list, and that
            // null is passed straight on to SetImageProperties.
            if (imgSrc.PropertyItems == null)
            {
                return null;
            }

            // Pixel dimension tags describe the source size, so they stay valid only when the
            // export has the same width and height. A 4000x3000 source resized to 800x600 loses
            // both tags.
            bool sameSize = (imgSrc.Width == bmpDest.Width && imgSrc.Height == bmpDest.Height);

            SupportedExif exifChecker = SupportedExif.GetInstance();
            foreach (PropertyItem item in srcProperties)
            {
                // The raw Id is cast to the enum without a range check, so an Id with no named
                // value simply fails both lookups and is skipped.
                if (!IsPropertyTypeSupportForExport(exifChecker, (ImagePropertyType)item.Id))
                {
                    continue;
                }

                // PixelXDimension and PixelYDimension are kept only when they also pass the
                // allow-list check above.
                if (item.Id == (int)ImagePropertyType.PixelXDimension || item.Id == (int)ImagePropertyType.PixelYDimension)
                {
                    if (sameSize)
                    {
                        result.Add(item);
                    }
                }
                else
                {
                    result.Add(item);
                }
            }
            return result;
        }

        private static bool IsPropertyTypeSupportForExport(SupportedExif exifChecker, ImagePropertyType type)
        {
            return ( exifChecker.IsSupported(type) && s_preservedProperties.Contains(type));
        }
    }
}
