/*
 * Holds one shared, sorted list of the image metadata property types that are handled, and answers
 * membership questions against it. The first call to GetInstance builds the list inside a lock. It
 * copies a fixed array of ExifTag values into the list and sorts it once, so every IsSupported
 * call can use a binary search. Once built, the list is only read. Any type not in the array, such
 * as one added to ImagePropertyType later, makes IsSupported return false.
 */
using System.Collections.Generic;
using minoTec.Interface;
namespace minoTec.Domain
{

    /// <summary>
    /// 已处理元数据项目类型
    /// </summary>
    internal class SupportedExif
    {
        /// <summary>
        /// Sorted once in the constructor and only read after that; IsSupported depends on this
        /// order.
        /// </summary>
        private List<ImagePropertyType> _vSupportedType;

        /// <summary>
        /// Lock object that makes the lazy creation in GetInstance run at most once, even when
        /// threads call it at the same time.
        /// </summary>
        private static object s_syncObject = new object();

        /// <summary>
        /// Null until the first GetInstance call, then shared by every caller.
        /// </summary>
        private static SupportedExif _instance;

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance.
        /// </summary>
        private SupportedExif()
        {
            _vSupportedType = new List<ImagePropertyType>();
            // Reserves room for 100 entries up front; the list still grows on its own if the array
            // holds more.
            _vSupportedType.Capacity = 100;

            // Adding a value to this array is all it takes to make it supported; order here does
            // not matter because the list is sorted afterwards, and a duplicate would still be
            // found.
            var commonEnums = new ImagePropertyType[] {ImagePropertyType.ExifTagArtist,
                ImagePropertyType.ExifTagCameraCalibration1,
                ImagePropertyType.ExifTagCameraCalibration2,
                ImagePropertyType.ExifTagCameraSerialNumber,
                ImagePropertyType.ExifTagCopyright,
                ImagePropertyType.ExifTagDateTime,
                ImagePropertyType.ExifTagMake,
                ImagePropertyType.ExifTagModel,
                ImagePropertyType.ExifTagAperture,
                ImagePropertyType.ExifTagBrightness,
                ImagePropertyType.ExifTagCfaPattern,
                ImagePropertyType.ExifTagColorSpace,
                ImagePropertyType.ExifTagDateTimeDigitized,
                ImagePropertyType.ExifTagSubsecTimeDigitized,
                ImagePropertyType.ExifTagDateTimeOriginal,
                ImagePropertyType.ExifTagSubsecTimeOriginal,
                ImagePropertyType.ExifTagSubsecTime,
                ImagePropertyType.ExifTagExposureBias,
                ImagePropertyType.ExifTagExposureIndex,
                ImagePropertyType.ExifTagExposureProgram,
                ImagePropertyType.ExifTagExposureTime,
                ImagePropertyType.ExifTagFileSource,
                ImagePropertyType.ExifTagFlash,
                ImagePropertyType.ExifTagFlashEnergy,
                ImagePropertyType.ExifTagFNumber,
                ImagePropertyType.ExifTagFocalLength,
                ImagePropertyType.ExifTagFocalResUnit,
                ImagePropertyType.ExifTagFocalXRes,
                ImagePropertyType.ExifTagFocalYRes,
                ImagePropertyType.ExifTagFlashpixVersion,
                ImagePropertyType.ExifTagExifIfd,
                ImagePropertyType.ExifTagInteropIfd,
                ImagePropertyType.ExifTagIsoSpeed,
                ImagePropertyType.ExifTagLightSource,
                ImagePropertyType.ExifTagMakerNote,
                ImagePropertyType.ExifTagMaxAperture,
                ImagePropertyType.ExifTagMeteringMode,
                ImagePropertyType.ExifTagOecf,
                ImagePropertyType.ExifTagPixelXDimension,
                ImagePropertyType.ExifTagPixelYDimension,
                ImagePropertyType.ExifTagRelatedSoundFile,
                ImagePropertyType.ExifTagSceneType,
                ImagePropertyType.ExifTagSensingMethod,
                ImagePropertyType.ExifTagShutterSpeed,
                ImagePropertyType.ExifTagSpatialFrequencyResponse,
                ImagePropertyType.ExifTagSpectralSensitivity,
                ImagePropertyType.ExifTagSubjectDistance,
                ImagePropertyType.ExifTagSubjectLocation,
                ImagePropertyType.ExifTagUserComment,
                ImagePropertyType.ExifTagExifVersion,
                ImagePropertyType.ExifTagPrivate65105,
                ImagePropertyType.ExifTagExposureIndexEp,
                ImagePropertyType.ExifTagExposureMode,
                ImagePropertyType.ExifTagFlashEnergyEp,
                ImagePropertyType.ExifTagFocalLengthIn35mm,
                ImagePropertyType.ExifTagFocalPlaneResUnitEp,
                ImagePropertyType.ExifTagFocalPlaneXResEp,
                ImagePropertyType.ExifTagFocalPlaneYResEp,
                ImagePropertyType.ExifTagGpsAltitude,
                ImagePropertyType.ExifTagGpsAltitudeRef,
                ImagePropertyType.ExifTagGpsDestBearing,
                ImagePropertyType.ExifTagGpsDestBearingRef,
                ImagePropertyType.ExifTagGpsDestDistance,
                ImagePropertyType.ExifTagGpsDestDistanceRef,
                ImagePropertyType.ExifTagGpsDestLatitude,
                ImagePropertyType.ExifTagGpsDestLatitudeRef,
                ImagePropertyType.ExifTagGpsDestLongitude,
                ImagePropertyType.ExifTagGpsDestLongitudeRef,
                ImagePropertyType.ExifTagGpsDop,
                ImagePropertyType.ExifTagGpsMeasureMode,
                ImagePropertyType.ExifTagGpsSatellites,
                ImagePropertyType.ExifTagGpsStatus,
                ImagePropertyType.ExifTagGpsTimestamp,
                ImagePropertyType.ExifTagGpsDateStamp,
                ImagePropertyType.ExifTagGpsIfd,
                ImagePropertyType.ExifTagGpsImgDirection,
                ImagePropertyType.ExifTagGpsImgDirectionRef,
                ImagePropertyType.ExifTagGpsLatitude,
                ImagePropertyType.ExifTagGpsLatitudeRef,
                ImagePropertyType.ExifTagGpsLongitude,
                ImagePropertyType.ExifTagGpsLongitudeRef,
                ImagePropertyType.ExifTagGpsMapDatum,
                ImagePropertyType.ExifTagGpsSpeed,
                ImagePropertyType.ExifTagGpsSpeedRef,
                ImagePropertyType.ExifTagGpsTrack,
                ImagePropertyType.ExifTagGpsTrackRef,
                ImagePropertyType.ExifTagGpsVersion,
                ImagePropertyType.ExifTagOrientation,
                ImagePropertyType.ExifTagPrivate65000,
                ImagePropertyType.ExifTagResolutionUnit,
                ImagePropertyType.ExifTagResolutionXLengthUnit,
                ImagePropertyType.ExifTagResolutionXUnit,
                ImagePropertyType.ExifTagResolutionYLengthUnit,
                ImagePropertyType.ExifTagResolutionYUnit,
                ImagePropertyType.ExifTagSaturation,
                ImagePropertyType.ExifTagPrivate65109,
                ImagePropertyType.ExifTagSceneCaptureType,
                ImagePropertyType.ExifTagUnknown41490,
                ImagePropertyType.ExifTagSecurityClassification,
                ImagePropertyType.ExifTagSelfTimerMode,
                ImagePropertyType.ExifTagPrivate34118,
                ImagePropertyType.ExifTagSensingMethodEp,
                ImagePropertyType.ExifTagPrivate65001,
                ImagePropertyType.ExifTagPrivate65106,
                ImagePropertyType.ExifTagShadowScale,
                ImagePropertyType.ExifTagSharpness,
                ImagePropertyType.ExifTagPrivate65110,
                ImagePropertyType.ExifTagSite,
                ImagePropertyType.ExifTagSMaxSampleValue,
                ImagePropertyType.ExifTagSMinSampleValue,
                ImagePropertyType.ExifTagPrivate65111,
                ImagePropertyType.ExifTagSoftwareUsed,
                ImagePropertyType.ExifTagSpatialFrequencyResponseEp
            };
            // Copies each value into the list one by one before sorting.
            for (var i = 0; i < commonEnums.Length; i++)
            {
                _vSupportedType.Add(commonEnums[i]);
            }

            // Sorts by the enum's underlying numeric values; without this step BinarySearch could
            // miss values that are in the list.
            _vSupportedType.Sort();
        }

        #region Public method
        /// <summary>
        /// 判断此类型是否已处理
        /// </summary>
        public bool IsSupported(ImagePropertyType nType)
        {
            // BinarySearch returns the index when the value is found, and a negative number (the
            // complement of its insertion point) when it is not, so only matches count as
            // supported.
            return _vSupportedType.BinarySearch(nType) >= 0;
        }
        #endregion

        #region Public static method
        /// <summary>
        /// Every caller gets the same instance, so the list is built only once.
        /// </summary>
        public static SupportedExif GetInstance()
        {
            lock (s_syncObject)
            {
                // Checked inside the lock, so two threads calling at the same time cannot both
                // construct an instance.
                if (_instance == null)
                {
                    _instance = new SupportedExif();
                }
            }
            // Read after the lock is released; by then the field is set and never changes again.
            return _instance;
        }
        #endregion
    }
}
