/*
 * Turns the GDI+ PropertyItem records of a System.Drawing image into typed values and readable
 * text, and writes items back onto an image. GetImageProperties walks the image's items and hands
 * each one to GetPropertyItemInfo, which decodes the raw bytes with GetValue and then builds
 * display text with GetStringValue. GetStringValue first looks up integer or string codes in the
 * ImagePropertyDictionary singleton. It then falls back to per-tag formatting (version bytes, GPS
 * degrees/minutes/seconds, rationals, times) and finally to generic array formatting. The set of
 * tags in _vUnderfinedTags is shared static state, filled once by the static constructor. The
 * smaller classes below hold tag-to-description tables keyed by integer or string, and the record
 * returned for each property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Imaging;

namespace minoTec.Utility
{
    /// <summary>
    /// 图像属性信息助手自定义类
    /// </summary>
    public class ImagePropertyHelper
    {

        /// <summary>
        /// 不知道正确含义的属性字典
        /// </summary>
        private static Dictionary<Interface.ImagePropertyType, Interface.ImagePropertyType> _vUnderfinedTags;

        /// <summary>
        /// Runs once before the class is first used, so IsTagUndefined always sees a filled set.
        /// The dictionary serves only as a set, with each tag mapped to itself, and Add would throw
        /// if the same tag were listed twice.
        /// </summary>
        static ImagePropertyHelper()
        {
            _vUnderfinedTags = new Dictionary<Interface.ImagePropertyType, Interface.ImagePropertyType>();
            _vUnderfinedTags.Add(Interface.ImagePropertyType.ExifTagMakerNote, Interface.ImagePropertyType.ExifTagMakerNote);
            _vUnderfinedTags.Add(Interface.ImagePropertyType.ExifTagUserComment, Interface.ImagePropertyType.ExifTagUserComment);
            _vUnderfinedTags.Add(Interface.ImagePropertyType.PrintIM, Interface.ImagePropertyType.PrintIM);
        }

        /// <summary>
        /// 获取PropertyItem对象的值
        /// </summary>
        /// <param name="propertyItem"></param>
        /// <returns></returns>
        public static object GetValue(PropertyItem propertyItem)
        {
            // A missing item or a missing byte buffer yields null, which GetStringValue later
            // turns into an empty string.
            if ((null == propertyItem) || (null == propertyItem.Value))
            {
                return null;
            }

            // The numeric PropertyItem.Type decides how the byte buffer is sliced. Each case
            // returns a single scalar when exactly one element fits and an array otherwise, so
            // callers must handle both shapes for the same tag.
            switch ((Interface.PropertyTagType)propertyItem.Type)
            {
                case Interface.PropertyTagType.PropertyTagTypeByte:
                    // Byte data comes back as one byte for a one-byte buffer, or as the item's
                    // byte array for any other length.
                    if (propertyItem.Value.Length == 1)
                    {
                        return propertyItem.Value[0];
                    }
                    else
                    {
                        return propertyItem.Value;
                    }
                case Interface.PropertyTagType.PropertyTagTypeASCII:
                    // EXIF ASCII counts include the terminating NUL byte, so Len - 1 is passed to
                    // leave it out; Len 2 for the bytes 'N' and NUL passes 1, keeping only the
                    // letter.
                    return UtilEncoding.GetStringFromBuffer(propertyItem.Value, propertyItem.Len - 1);
                case Interface.PropertyTagType.PropertyTagTypeShort:
                    {
                        // The element count is Len / 2 with integer division, so a trailing odd
                        // byte is ignored. Len 6 gives three ushort values read at offsets 0, 2
                        // and 4 in BitConverter's machine byte order. Len 0 gives an empty array,
                        // returned as an array rather than a scalar.
                        ushort[] shortValue = new ushort[propertyItem.Len / 2];
                        for (int i = 0; i < shortValue.Length; i++)
                        {
                            shortValue[i] = BitConverter.ToUInt16(propertyItem.Value, i * 2);
                        }
                        if (shortValue.Length == 1)
                        {
                            return shortValue[0];
                        }
                        else
                        {
                            return shortValue;
                        }
                    }
                case Interface.PropertyTagType.PropertyTagTypeLong:
                    {
                        // Same pattern with four-byte elements: Len 12 gives three uint values at
                        // offsets 0, 4 and 8, while Len 4 gives a single uint.
                        uint[] longValue = new uint[propertyItem.Len/4];
                        for (int i = 0; i < longValue.Length; i++)
                        {
                            longValue[i] = BitConverter.ToUInt32(propertyItem.Value, i * 4);
                        }
                        if (longValue.Length == 1)
                        {
                            return longValue[0];
                        }
                        else
                        {
                            return longValue;
                        }
                    }
                case Interface.PropertyTagType.PropertyTagTypeRational:
                    {
                        // Each rational takes eight bytes. Len 24 gives three fractions, the shape
                        // that the GPS latitude, longitude and timestamp formatting below expects,
                        // while Len 8 gives a lone Fraction.
                        Interface.Fraction[] rationalValue = new Interface.Fraction[propertyItem.Len / 8];

                        for (int i = 0; i < rationalValue.Length; i++)
                        {
                            UInt32 denom = 1;
                            // The first four bytes of each eight-byte group go into denom and the
                            // next four into nom, and the two are passed to the Fraction
                            // constructor in that order.
                            denom = BitConverter.ToUInt32(propertyItem.Value, i * 8);
                            UInt32 nom = BitConverter.ToUInt32(propertyItem.Value, i * 8 + 4);
                            rationalValue[i] = new Interface.Fraction(denom, nom);

                            if (null == rationalValue[i])
                            {
                                throw new Exception("Null Rational data.");
                            }
                        }
                        if (rationalValue.Length == 1)
                        {
                            return rationalValue[0];
                        }
                        else
                        {
                            return rationalValue;
                        }
                    }
                case Interface.PropertyTagType.PropertyTagTypeUndefined:
                    // Undefined-type data is handed back as raw bytes, or as a single byte when
                    // the buffer has exactly one.
                    if (propertyItem.Value.Length == 1)
                    {
                        return propertyItem.Value[0];
                    }
                    else
                    {
                        return propertyItem.Value;
                    }
                case Interface.PropertyTagType.PropertyTagTypeSLONG:
                    {
                        // Signed four-byte integers are decoded as in the unsigned case but with
                        // ToInt32, so negative values keep their sign.
                        int[] longValue = new int[propertyItem.Len / 4];
                        for (int i = 0; i < longValue.Length; i++)
                        {
                            longValue[i] = BitConverter.ToInt32(propertyItem.Value, i * 4);
                        }
                        if (longValue.Length == 1)
                        {
                            return longValue[0];
                        }
                        else
                        {
                            return longValue;
                        }
                    }
                case Interface.PropertyTagType.PropertyTagTypeSRational:
                    {
                        // Uses the same eight-byte layout and argument order as the unsigned
                        // rational case, reading both halves with ToUInt32.
                        Interface.Fraction[] rationalValue = new Interface.Fraction[propertyItem.Len / 8];

                        for (int i = 0; i < rationalValue.Length; i++)
                        {
                            UInt32 denom = BitConverter.ToUInt32(propertyItem.Value, i * 8);
                            UInt32 nom = BitConverter.ToUInt32(propertyItem.Value, i * 8 + 4);
                            rationalValue[i] = new Interface.Fraction(denom, nom);
                        }
                        if (rationalValue.Length == 1)
                        {
                            return rationalValue[0];
                        }
                        else
                        {
                            return rationalValue;
                        }
                    }
                default:
                    // Any type code not listed above is treated like byte data.
                    if (propertyItem.Value.Length == 1)
                    {
                        return propertyItem.Value[0];
                    }
                    else
                    {
                        return propertyItem.Value;
                    }
            }
        }

        /// <summary>
        /// 从图像中获取属性
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static List<ImagePropertyItemInfo> GetImageProperties(System.Drawing.Image img)
        {
            // The list is created before the null check, so a null image returns an empty list
            // rather than null.
            List<ImagePropertyItemInfo> vProperty = new List<ImagePropertyItemInfo>();
            if (null == img)
            {
                return vProperty;
            }

            PropertyItem[] vPropertyItems = img.PropertyItems;
            foreach (PropertyItem item in vPropertyItems)
            {
                try
                {

                    // A failure while decoding or describing one item is logged through LogHelper
                    // and that item is skipped. The result can therefore hold fewer entries than
                    // the image has properties, with the rest kept in order.
                    ImagePropertyItemInfo info = GetPropertyItemInfo(item);
                    vProperty.Add(info);
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }

            return vProperty;
        }

        /// <summary>
        /// 对图像设置属性
        /// </summary>
        /// <param name="img"></param>
        public static void SetImageProperties(System.Drawing.Image img, List<PropertyItem> vItems)
        {
            // Nothing happens when either argument is null; otherwise each item is applied to the
            // image in list order.
            if ((null == img) || (null == vItems))
            {
                return;
            }

            //设置属性信息
            foreach (PropertyItem item in vItems)
            {
                img.SetPropertyItem(item);
            }
        }

        /// <summary>
        /// 对图像设置属性
        /// </summary>
        /// <param name="img"></param>
        public static void SetImageProperties(System.Drawing.Image img, PropertyItem[] vItems)
        {
            // Array overload with the same null handling and ordering as the list version.
            if ((null == img) || (null == vItems))
            {
                return;
            }

            //设置属性信息
            foreach (PropertyItem item in vItems)
            {
                img.SetPropertyItem(item);
            }
        }


        /// <summary>
        /// set a ushort value to a property item, you should set $property_tag$ and $property_value$ first;
        /// </summary>
        /// <param name="item"></param>
        /// <param name="value"></param>
        public static void SetUShortValue(PropertyItem item, ushort value)
        {
            // BitConverter.GetBytes on a ushort yields two bytes in machine byte order, so Len
            // becomes 2. Type is set to the Short code, which GetValue decodes back into a single
            // ushort.
            byte[] byteValue = BitConverter.GetBytes(value);
            item.Type = (short)Interface.PropertyTagType.PropertyTagTypeShort;
            item.Len = byteValue.Length;
            item.Value = byteValue;
        }

        /// <summary>
        /// 为了运算方便，这里把经纬度度分秒数值使用double保存。三个数值中，非正数用负值表示。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Interface.MeasureDMS GetMeasureDMSValue(PropertyItem item)
        {
            Interface.MeasureDMS vInfo = null;
            // Only rational or signed rational items are converted; a null item or any other type
            // returns null.
            if ((null != item) && ((short)Interface.PropertyTagType.PropertyTagTypeRational == item.Type || (short)Interface.PropertyTagType.PropertyTagTypeSRational == item.Type))
            {
                // ExifFractionsToDMS accepts only an array of exactly three fractions (degree,
                // minute, second) and gives null for other array lengths.
                vInfo = ExifFractionsToDMS((Interface.Fraction[])GetValue(item));
            }

            return vInfo;
        }

        /// <summary>
        /// 获取图像GPS方向
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Interface.NavigationDirection GetNavigationDirection(PropertyItem item)
        {
            // The value -1 matches none of the named directions. It is returned for a null item, a
            // non-string value, an empty string, or any text other than E, S, W or N.
            Interface.NavigationDirection nDirection = (Interface.NavigationDirection)(-1);

            if (null == item)
            {
                return (Interface.NavigationDirection)(-1);
            }

            object objValue = GetValue(item);

            // Only ASCII items reach this branch, because GetValue returns a string only for that
            // type.
            if (objValue is string)
            {
                string strValue = (string)objValue;

                if (!string.IsNullOrEmpty(strValue))
                {
                    // The comparison ignores case, so "e" and "E" both give East.
                    if (strValue.Equals("E", StringComparison.InvariantCultureIgnoreCase))
                    {
                        nDirection = Interface.NavigationDirection.East;
                    }
                    else if (strValue.Equals("S", StringComparison.InvariantCultureIgnoreCase))
                    {
                        nDirection = Interface.NavigationDirection.South;
                    }
                    else if (strValue.Equals("W", StringComparison.InvariantCultureIgnoreCase))
                    {
                        nDirection = Interface.NavigationDirection.West;
                    }
                    else if (strValue.Equals("N", StringComparison.InvariantCultureIgnoreCase))
                    {
                        nDirection = Interface.NavigationDirection.North;
                    }
                }
            }

            return nDirection;
        }

        /// <summary>
        /// 从PropertyItem对象获取属性值
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static ImagePropertyItemInfo GetPropertyItemInfo(PropertyItem item )
        {
            // The raw Id is cast to ImagePropertyType even when it has no named member; the
            // display name is then looked up by the ImagePropertyItemInfo constructor.
            int nPropertyID = item.Id;
            object objValue = GetValue(item);
            // The text is built from the value already decoded, so GetValue runs once per item
            // here.
            string strValue = GetStringValue(item.Id, objValue);

            return new ImagePropertyItemInfo((Interface.ImagePropertyType)nPropertyID, objValue, strValue);
        }

        /// <summary>
        /// 获取属性值对应的字符串描述
        /// </summary>
        /// <param name="nPropertyTag"></param>
        /// <param name="objValue"></param>
        /// <returns></returns>
        private static string GetStringValue(int nPropertyTag, object objValue)
        {
            string strValue = string.Empty;
            if (objValue == null)
            {
                return string.Empty;
            }

            ImagePropertyDictionary vPropertyText = ImagePropertyDictionary.GetInstance();

            // Tags in the undefined set always get empty text, though their decoded value is still
            // kept in the record built by GetPropertyItemInfo.
            if (IsTagUndefined((Interface.ImagePropertyType)nPropertyTag))
            {
                return string.Empty;
            }

            //检测是否是数字类型必须有序,先检查是否数字类型
            int nValue = -1;
            // A scalar int, uint, short, ushort or byte is matched against the numeric
            // descriptions before any tag-specific formatting, so single-valued numeric tags never
            // reach the switch below. For example, a ushort of 3 becomes its description when the
            // dictionary holds one for this tag, and "3" when it does not.
            if (GetIntegerValue(objValue, out nValue))
            {
                if (!vPropertyText.GetImagePropertyItemValue(nPropertyTag, nValue, out strValue))
                {
                    //如果对此属性取值没有包含字符描述，则直接返回数字值；
                    strValue = nValue.ToString();
                }

                return strValue;
            }

            // Strings with a dictionary entry return that description. Other strings fall through
            // to the switch, where the default branch returns the string itself through ToString.
            if ((objValue is string) && vPropertyText.GetImagePropertyStrItemValue(nPropertyTag, objValue as string, out strValue))
            {
                return strValue;
            }

            switch ((Interface.ImagePropertyType)nPropertyTag)
            {
                case Interface.ImagePropertyType.ExifTagExifVersion:
                    // The version bytes are ASCII digits, so the bytes '0', '2', '3', '0' become
                    // "2.3" through GetVersionNumberChar.
                    strValue = GetVersionNumberChar(objValue as byte[]);
                    break;
                case Interface.ImagePropertyType.ExifTagGpsVersion:
                    strValue = GetVersionNumber(objValue as byte[]);
                    break;
                case Interface.ImagePropertyType.ExifTagGpsLatitude:
                case Interface.ImagePropertyType.ExifTagGpsLongitude:
                    // Expects the three-fraction array for degrees, minutes and seconds; any other
                    // shape yields an empty string from GetGPSLocationString.
                    strValue = GetGPSLocationString(objValue as Interface.Fraction[]);
                    break;
                case Interface.ImagePropertyType.ExifTagGpsAltitudeRef:
                case Interface.ImagePropertyType.ExifTagGpsAltitude:
                    // These cases cast the value straight to a single Fraction, which GetValue
                    // returns only when the item holds exactly eight bytes of rational data. The
                    // second argument is 0 here, 2 and 1 in the groups below.
                    strValue = UtilValue.GetDoubleValue((Interface.Fraction)objValue, 0);
                    break;
                case Interface.ImagePropertyType.ExifTagGpsImgDirection:
                case Interface.ImagePropertyType.ExifTagShutterSpeed:
                case Interface.ImagePropertyType.ExifTagAperture:
                case Interface.ImagePropertyType.ExifTagBrightness:
                case Interface.ImagePropertyType.ExifTagExposureBias:
                case Interface.ImagePropertyType.ExifTagFocalLength:
                    strValue = UtilValue.GetDoubleValue((Interface.Fraction)objValue, 2);
                    break;
                case Interface.ImagePropertyType.ExifTagFNumber:
                case Interface.ImagePropertyType.ExifTagFocalXRes:
                case Interface.ImagePropertyType.ExifTagFocalYRes:
                    strValue = UtilValue.GetDoubleValue((Interface.Fraction)objValue, 1);
                    break;
                case Interface.ImagePropertyType.ExifTagGpsTimestamp:
                    {
                        // Hour, minute and second fractions are combined into a TimeInfo, and its
                        // own ToString produces the text.
                        strValue = ExifFractionsToTime((Interface.Fraction[])objValue).ToString();
                    }
                    break;
                case Interface.ImagePropertyType.ExifTagCompConfig:
                    // The bytes are written back to back with no separator, so 1, 2, 3, 0 becomes
                    // "1230".
                    strValue = GetNumberString((byte[])objValue);
                    break;
                case Interface.ImagePropertyType.ThumbnailData:
                    // Thumbnail bytes get no text. strValue keeps the empty string set at the
                    // start, because neither dictionary lookup ran for a byte array.
                    break;
                default:
                    // Arrays of the supported element types are formatted by
                    // GetStringValueForArray. Anything else, such as unmatched strings or a single
                    // Fraction for another tag, uses the object's own ToString.
                    if (!GetStringValueForArray(objValue, out strValue))
                    {
                        strValue = objValue.ToString();
                    }
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// 获取整型属性值
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="nValue"></param>
        /// <returns></returns>
        private static bool GetIntegerValue(object obj, out int nValue)
        {
            // nValue stays -1 whenever the method returns false.
            nValue = -1;
            bool bRet = false;

            if (null == obj)
            {
                return false;
            }

            Type objType = obj.GetType();

            // The exact runtime type is compared, so boxed long or sbyte values are not treated as
            // integers.
            if (objType == typeof(int))
            {
                nValue = (int)obj;
                bRet = true;
            }
            else if (objType == typeof(UInt32))
            {
                // Under the default unchecked conversion, a uint above int.MaxValue wraps to a
                // negative int; 4294967295 becomes -1.
                nValue = (int)(uint)obj;
                bRet = true;
            }
            else if (objType == typeof(Int16))
            {
                nValue = (short)obj;
                bRet = true;
            }
            else if (objType == typeof(UInt16))
            {
                nValue = (UInt16)obj;
                bRet = true;
            }
            else if (objType == typeof(byte))
            {
                nValue = (byte)obj;
                bRet = true;
            }

            return bRet;
        }

        private static bool GetStringValueForArray(object obj, out string strValue)
        {
            strValue = "";
            bool bRet = false;

            if (null == obj)
            {
                return false;
            }

            Type objType = obj.GetType();
            

            // Each test checks the exact runtime array type. Byte arrays go through the charset
            // check in GetStringFromByteArray, and the other element types through
            // UtilString.GetString.
            if (objType == typeof(int[]))
            {
                strValue = UtilString.GetString<int>((int[])obj);
                bRet = true;
            }
            else if (objType == typeof(UInt32[]))
            {
                strValue = UtilString.GetString<UInt32>((UInt32[])obj);
                bRet = true;
            }
            if (objType == typeof(Int16[]))
            {
                strValue = UtilString.GetString<Int16>((Int16[])obj);
                bRet = true;
            }
            if (objType == typeof(UInt16[]))
            {
                strValue = UtilString.GetString<UInt16>((UInt16[])obj);
                bRet = true;
            }
            if (objType == typeof(byte[]))
            {
                strValue = GetStringFromByteArray((byte[])obj);
                bRet = true;
            }
            if (objType == typeof(Interface.Fraction[]))
            {
                strValue = UtilString.GetString<Interface.Fraction>((Interface.Fraction[])obj);
                bRet = true;
            }

            // Stays false for any type not tested above, leaving strValue as the empty string.
            return bRet;
        }

        /// <summary>
        /// 这里需要区分不同字符集，简单处理一下
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static string GetStringFromByteArray(byte[] data)
        {
            string strValue = "";
            int nLen = data != null ? data.Length : 0;

            if (nLen <= 0)
            {
                return "";
            }

            // Only buffers longer than two bytes are tested. A zero second byte is taken as UTF-16
            // little-endian text, so 0x41, 0x00, 0x42, 0x00 decodes to "AB". Every other buffer,
            // including any of one or two bytes, is decoded as UTF-8.
            if(nLen > 2)
            if (data[1] == 0)
            {
                //如果第二个字节为0,认可为unicode
                return Encoding.Unicode.GetString(data);
            }

            return Encoding.UTF8.GetString(data);
        }

        #region Helper Method
        private static DateTime ExifDTToDateTime(string exifDT)
        {
            //convert the date time from EXIF DT format     yyyy:MM:dd hh:mm:ss     to       dd/MM/yyyy hh:mm:ss
            exifDT = exifDT.Replace(' ', ':');
            // Spaces are turned into colons first, so date and time split into one array of six
            // fields read as year, month, day, hour, minute and second. Fewer fields or
            // non-numeric text makes indexing or int.Parse throw, and out-of-range parts make the
            // DateTime constructor throw.
            string[] v = exifDT.Split(':');

            int year = int.Parse(v[0]);
            int month = int.Parse(v[1]);
            int day = int.Parse(v[2]);
            int hour = int.Parse(v[3]);
            int min = int.Parse(v[4]);
            int second = int.Parse(v[5]);

            return new DateTime(year, month, day, hour, min, second);
        }

        private static string GetGPSLocationString(Interface.Fraction[] vFraction)
        {
            Interface.MeasureDMS info = ExifFractionsToDMS(vFraction);
            if (null == info)
            {
                return "";
            }

            // The degree, minute and second values go to UtilValue with 8 as the second argument.
            return UtilValue.GetStringDMSInDecimalFormat(info, 8);
        }

        private static string GetNumberString(byte[] data)
        {
            StringBuilder vBuilder = new StringBuilder();
            int nLen = data != null ? data.Length : 0;

            // A null or empty array yields an empty string.
            for (int i = 0; i < nLen; i++)
            {
                vBuilder.Append(data[i]);
            }

            return vBuilder.ToString();
        }

        private static string GetVersionNumber(byte[] data)
        {
            StringBuilder vBuilder = new StringBuilder();
            int nLen = data != null ? data.Length : 0;

            for (int i = 0; i < nLen; i++)
            {
                vBuilder.Append(data[i]);
                // A dot goes between bytes but not after the last one.
                if (i < nLen - 1)
                {
                    vBuilder.Append('.');
                }
            }

            return vBuilder.ToString();
        }

        private static string GetVersionNumberChar(byte[] data)
        {
            StringBuilder vBuilder = new StringBuilder();
            int nLen = data != null ? data.Length : 0;

            byte ustart = (byte)'0';

            for (int i = 0; i < nLen; i++)
            {
                // Subtracting the code of '0' turns each ASCII digit byte into its numeric value.
                // The int result is appended as decimal text, so a byte that is not a digit adds a
                // number other than a single digit.
                vBuilder.Append(data[i]-ustart);
            }

            string strValue = vBuilder.ToString();

            // Leading and trailing zeros are removed, so "0230" becomes "23". If every digit is
            // zero, the string becomes empty and the method returns "".
            strValue = strValue.TrimStart('0');
            strValue = strValue.TrimEnd('0');

            nLen = strValue.Length;

            vBuilder = new StringBuilder();
            // Each remaining character is split off by a dot, giving "2.3" from "23"; any
            // multi-digit number appended above is split character by character too.
            for (int i = 0; i < nLen; i++)
            {
                vBuilder.Append(strValue[i]);
                if (i < nLen - 1)
                {
                    vBuilder.Append('.');
                }
            }

            return vBuilder.ToString();
        }


        private static Interface.MeasureDMS ExifFractionsToDMS(Interface.Fraction[] vFraction)
        {
            // Exactly three fractions are required; null or any other count returns null.
            if ((vFraction == null) || (vFraction.Length != 3))
            {
                return null;
            }

            Interface.MeasureDMS info = new Interface.MeasureDMS()
            {
                Degree = vFraction[0].DoubleValue,
                Minute = vFraction[1].DoubleValue,
                Second = vFraction[2].DoubleValue
            };

            return info;
        }
        private static Interface.TimeInfo ExifFractionsToTime(Interface.Fraction[] vFraction)
        {
            Interface.TimeInfo info = new Interface.TimeInfo();
            // A null or wrongly sized array yields a TimeInfo with its default values rather than
            // null.
            if ((vFraction == null) || (vFraction.Length != 3))
            {
                return info;
            }

            // Hour and minute are rounded to the nearest whole number by adding one half before
            // truncation, so 13.6 becomes 14.
            info.Hour = (int)(vFraction[0].DoubleValue + 0.5f);
            info.Minute = (int)(vFraction[1].DoubleValue + 0.5);
            double dSecond = vFraction[2].DoubleValue;
            // Seconds are truncated and the fractional part becomes milliseconds: 12.5 seconds
            // gives Second 12 and Millisecond 500.
            info.Second = (int)dSecond;
            info.Millisecond = (int)((dSecond - (int)dSecond) * 1000f);

            return info;
        }
        #endregion

        private static bool IsTagUndefined(Interface.ImagePropertyType tagType)
        {
            return _vUnderfinedTags.ContainsKey(tagType);
        }
    }

    /// <summary>
    /// 属性标签
    /// </summary>
    class ImagePropertyIntTagItem
    {
        /// <summary>
        /// 标签属性ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 标签属性名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 标签属性实际取值字典
        /// </summary>
        private Dictionary<int, ImagePropertyIntValueItem> _vValueItems;

        /// <summary>
        /// 标签属性ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 标签属性名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 初始化实例
        /// </summary>
        public ImagePropertyIntTagItem()
        {
            // The parameterless constructor leaves ID at -1 and Name empty until the properties
            // are set; the value table starts empty.
            _id = -1;
            _name = "";
            _vValueItems = new Dictionary<int, ImagePropertyIntValueItem>();
        }
        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public ImagePropertyIntTagItem(int id, string name)
        {
            _id = id;
            _name = name;
            _vValueItems = new Dictionary<int, ImagePropertyIntValueItem>();
        }

        /// <summary>
        /// 判断当前标签属性是否包含对应值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(int key)
        {
            return _vValueItems.ContainsKey(key);
        }

        /// <summary>
        /// 获取某个属性值对应的描述
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValue(int key)
        {
            // A missing key returns an empty string, the same as a stored empty description, so
            // ContainsKey is needed to tell the two apart.
            if (_vValueItems.ContainsKey(key))
            {
                return _vValueItems[key].Value;
            }

            return "";
        }

        /// <summary>
        /// 添加一个属性取值信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddItem(int key, string value)
        {
            ImagePropertyIntValueItem item = new ImagePropertyIntValueItem(key, value);

            // Adding a key that already exists replaces the earlier description, so the last call
            // for a key wins.
            if (_vValueItems.ContainsKey(key))
            {
                _vValueItems[key] = item;
            }
            else
            {
                _vValueItems.Add(key, item);
            }
        }

        /// <summary>
        ///  添加一个属性取值信息
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(ImagePropertyIntValueItem item)
        {
            // A null item is ignored; otherwise the item's ID serves as its key, and an existing
            // entry with that key is replaced.
            if (null == item)
            {
                return;
            }
            int key = item.ID;

            if (_vValueItems.ContainsKey(key))
            {
                _vValueItems[key] = item;
            }
            else
            {
                _vValueItems.Add(key, item);
            }
        }
    }

    /// <summary>
    /// 属性值
    /// </summary>
    class ImagePropertyIntValueItem
    {
        /// <summary>
        /// 属性取值ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 取值对应的字符描述
        /// </summary>
        private string _value;

        /// <summary>
        /// 属性取值ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 取值对应的字符描述
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public ImagePropertyIntValueItem(int id, string value)
        {
            _id = id;
            _value = value;
        }
    }

    /// <summary>
    /// 图像属性信息类
    /// </summary>
    public class ImagePropertyItemInfo
    {
        /// <summary>
        /// 属性类型
        /// </summary>
        private Interface.ImagePropertyType _type = Interface.ImagePropertyType.ExifTagArtist;
        /// <summary>
        /// 属性名称,系统自动匹配名称
        /// </summary>
        private string _name = "";
        /// <summary>
        /// 属性值
        /// </summary>
        private object _value;
        /// <summary>
        /// 数值对应字符表示
        /// </summary>
        private string _valueAsString = "";

        /// <summary>
        /// 属性名称,系统自动匹配名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 属性值
        /// </summary>
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 属性类型
        /// </summary>
        public Interface.ImagePropertyType PropertyType
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 值类型
        /// </summary>
        public Type ValueType 
        {
            // Calls GetType on the stored value directly, so Value must be non-null; GetValue
            // returns null for an item without data.
            get => _value.GetType();
        }

        /// <summary>
        /// 数值对应字符表示
        /// </summary>
        public string ValueAsString
        {
            get { return _valueAsString; }
            set { _valueAsString = value; }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        public ImagePropertyItemInfo()
        {
        }
        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        public ImagePropertyItemInfo(Interface.ImagePropertyType type, object value)
        {
            _type = type;
            // The name comes from the ImagePropertyTypeCollections singleton for the given type
            // rather than from the caller.
            _name = Interface.ImagePropertyTypeCollections.GetInstance().GetPropertyName(type);
            _value = value;
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="valueAsString"></param>
        public ImagePropertyItemInfo(Interface.ImagePropertyType type, object value, string valueAsString)
        {
            // When called from ImagePropertyHelper, valueAsString is the text built by
            // GetStringValue.
            _type = type;
            _name = Interface.ImagePropertyTypeCollections.GetInstance().GetPropertyName(type);
            _value = value;
            _valueAsString = valueAsString;
        }
    }

    /// <summary>
    /// 属性标签
    /// </summary>
    class ImagePropertyStrTagItem
    {
        /// <summary>
        /// 标签属性ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 标签属性名称
        /// </summary>
        private string _name;
        /// <summary>
        /// 标签属性实际取值字典
        /// </summary>
        private Dictionary<string, ImagePropertyStrValueItem> _vValueItems;

        /// <summary>
        /// 标签属性ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 标签属性名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 初始化实例
        /// </summary>
        public ImagePropertyStrTagItem()
        {
            _id = -1;
            _name = "";
            _vValueItems = new Dictionary<string, ImagePropertyStrValueItem>();
        }
        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public ImagePropertyStrTagItem(int id, string name)
        {
            _id = id;
            _name = name;
            _vValueItems = new Dictionary<string, ImagePropertyStrValueItem>();
        }

        /// <summary>
        /// 判断当前标签属性是否包含对应值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(string key)
        {
            return _vValueItems.ContainsKey(key);
        }

        /// <summary>
        /// 获取某个属性值对应的描述
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            // Keys use the dictionary's default string comparer, which is case-sensitive; a null
            // key makes the dictionary throw ArgumentNullException.
            if (_vValueItems.ContainsKey(key))
            {
                return _vValueItems[key].Value;
            }

            return "";
        }

        /// <summary>
        /// 添加一个属性取值信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddItem(string key, string value)
        {
            ImagePropertyStrValueItem item = new ImagePropertyStrValueItem(key, value);

            // An existing key is overwritten, so the last description added for it wins, as in the
            // integer table.
            if (_vValueItems.ContainsKey(key))
            {
                _vValueItems[key] = item;
            }
            else
            {
                _vValueItems.Add(key, item);
            }
        }

        /// <summary>
        ///  添加一个属性取值信息
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(ImagePropertyStrValueItem item)
        {
            if (null == item)
            {
                return;
            }
            // The item's Key becomes the lookup key, so its Value is what GetValue later returns
            // for that string.
            string key = item.Key;

            if (_vValueItems.ContainsKey(key))
            {
                _vValueItems[key] = item;
            }
            else
            {
                _vValueItems.Add(key, item);
            }
        }
    }

    /// <summary>
    /// 属性值
    /// </summary>
    class ImagePropertyStrValueItem
    {
        /// <summary>
        /// 属性取值key
        /// </summary>
        private string _key;
        /// <summary>
        /// 取值对应的字符描述
        /// </summary>
        private string _value;

        /// <summary>
        /// 属性取值key
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// 取值对应的字符描述
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public ImagePropertyStrValueItem(string key, string value)
        {
            _key = key;
            _value = value;
        }
    }
}
