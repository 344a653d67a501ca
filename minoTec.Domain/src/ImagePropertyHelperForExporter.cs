/*
 * Copies an allowed subset of metadata property items from a source image onto an exported bitmap.
 * SetImageMetaDataToDestImage is the entry point. It checks its inputs, has GetRequiredMetaData
 * filter the caller-supplied item list, and hands the result to
 * ImagePropertyHelper.SetImageProperties. An item survives only if SupportedExif reports its id as
 * supported and the static set built in the type initializer also contains it. The set is filled
 * once, when the type is first used, and is only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal static class  ImagePropertyHelperForExporter
    {
        private static HashSet<ImagePropertyType> s_preservedProperties;

        static ImagePropertyHelperForExporter()
        {
            s_preservedProperties = new HashSet<ImagePropertyType>();
            s_preservedProperties.Add(ImagePropertyType.ExifTagCopyright);
            s_preservedProperties.Add(ImagePropertyType.DocumentName);
            s_preservedProperties.Add(ImagePropertyType.ExifTagMake);
            s_preservedProperties.Add(ImagePropertyType.ExifTagModel);
            s_preservedProperties.Add(ImagePropertyType.ExifTagSubjectDistance);
            s_preservedProperties.Add(ImagePropertyType.ExifTagSubjectLocation);
            s_preservedProperties.Add(ImagePropertyType.ExifTagUserComment);
            s_preservedProperties.Add(ImagePropertyType.ExifTagExifVersion);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsVersion);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsLatitudeRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsLatitude);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsLongitudeRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsLongitude);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsAltitudeRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsAltitude);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsTimestamp);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsSatellites);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsStatus);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsMeasureMode);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDop);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsSpeedRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsSpeed);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsTrackRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsTrack);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsImgDirectionRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsImgDirection);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsMapDatum);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestLatitudeRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestLatitude);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestLongitudeRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestLongitude);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestBearingRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestBearing);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestDistanceRef);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDestDistance);
            s_preservedProperties.Add(ImagePropertyType.GpsProcessingMethod);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsDateStamp);
            s_preservedProperties.Add(ImagePropertyType.ExifTagGpsIfd);
            s_preservedProperties.Add(ImagePropertyType.ImageHistory);
            s_preservedProperties.Add(ImagePropertyType.ImageHistory);
            s_preservedProperties.Add(ImagePropertyType.ImageID);
            s_preservedProperties.Add(ImagePropertyType.ImageNumber);
            s_preservedProperties.Add(ImagePropertyType.ImageNumber);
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
        /// Does nothing unless the item list is non-empty and both images are non-null, so callers
        /// may pass an image without metadata without checking first. The filtered properties are
        /// written straight onto bmpDest, which stays with the caller.
        /// </summary>
        public static void SetImageMetaDataToDestImage(Image imgSrc, List<PropertyItem> srcPropertyItems, Bitmap bmpDest)
        {
            if (srcPropertyItems != null && srcPropertyItems.Count > 0
                && imgSrc != null && bmpDest != null)
            {
                List<PropertyItem> metaData = GetRequiredMetaData(imgSrc, srcPropertyItems, bmpDest);
                // GetRequiredMetaData can return an empty list when no item passes the filter, or
                // null when imgSrc.PropertyItems is null, and either value is passed on unchanged.
                ImagePropertyHelper.SetImageProperties(bmpDest, metaData);
            }
        }

        /// <summary>
        /// Walks srcProperties in order and returns the items to keep in that same order. It
        /// returns null when the source image's PropertyItems is null. The sizes of imgSrc and
        /// bmpDest matter only for the pixel dimension tags.
        /// </summary>
        private static List<PropertyItem> GetRequiredMetaData(Image imgSrc, List<PropertyItem> srcProperties, Bitmap bmpDest)
        {
            List<PropertyItem> result = new List<PropertyItem>();
            if (imgSrc.PropertyItems == null)
            {
                return null;
            }

            // Pixel dimension tags describe the stored image size, so they stay valid only when
            // nothing was resized. An 800x600 source exported at 800x600 keeps them, while the
            // same source exported at 400x300 loses them.
            bool sameSize = (imgSrc.Width == bmpDest.Width && imgSrc.Height == bmpDest.Height);

            SupportedExif exifChecker = SupportedExif.GetInstance();
            foreach (PropertyItem item in srcProperties)
            {
                // Casting the raw Id accepts any integer, including ids the enum does not name;
                // such ids are never in the preserved set and are skipped.
                if (!IsPropertyTypeSupportForExport(exifChecker, (ImagePropertyType)item.Id))
                {
                    continue;
                }

                if (item.Id == (int)ImagePropertyType.ExifTagPixelXDimension || item.Id == (int)ImagePropertyType.ExifTagPixelYDimension)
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

        /// <summary>
        /// True only when both checks pass: the SupportedExif instance must accept the tag and the
        /// preserved set must list it. For example, a tag that SupportedExif supports but that is
        /// absent from the set returns false.
        /// </summary>
        private static bool IsPropertyTypeSupportForExport(SupportedExif exifChecker, ImagePropertyType type)
        {
            return ( exifChecker.IsSupported(type) && s_preservedProperties.Contains(type));
        }
    }
}
