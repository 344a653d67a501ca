using System.Text;

namespace minoTec.Interface
{
    /// <summary>
    /// Display names of the image property tags: the ImagePropertyType member name without its
    /// "ExifTag" prefix, split into words ("ExifTagExposureTime" gives "Exposure Time"). A tag id
    /// with no member shows as its hexadecimal number, e.g. "0x9999".
    /// </summary>
    public class ImagePropertyTypeCollections
    {
        #region Fields
        private const string s_prefix = "ExifTag";
        private static readonly object s_syncObject = new object();
        private static ImagePropertyTypeCollections s_instance;
        #endregion

        private ImagePropertyTypeCollections()
        {
        }

        #region Public methods
        public static ImagePropertyTypeCollections GetInstance()
        {
            lock (s_syncObject)
            {
                if (s_instance == null)
                {
                    s_instance = new ImagePropertyTypeCollections();
                }
                return s_instance;
            }
        }

        public string GetPropertyName(ImagePropertyType type)
        {
            if (!System.Enum.IsDefined(typeof(ImagePropertyType), type))
            {
                return string.Format("0x{0:X4}", (int)type);
            }

            string member = type.ToString();
            if (member.StartsWith(s_prefix))
            {
                member = member.Substring(s_prefix.Length);
            }

            // A space goes before each capital that follows a non-capital, so runs such as "XP"
            // or "DPI" stay together.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < member.Length; i++)
            {
                if (i > 0 && char.IsUpper(member[i]) && !char.IsUpper(member[i - 1]))
                {
                    sb.Append(' ');
                }
                sb.Append(member[i]);
            }
            return sb.ToString();
        }
        #endregion
    }
}
