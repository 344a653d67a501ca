/*
 * Maps file extensions and file names to ImageType values. At construction ImageTypeManager fills
 * a fixed registry of ImageTypeItem entries for BMP, PNG, JPEG, TIFF and GIF. Each entry holds one
 * or more dotted lower-case extensions, and lookups scan the registry in registration order.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class ImageTypeItem : IEnumerable<string>
    {
        private string _dispName;
        private ImageType _type;
        private List<string> _vExts;

        public ImageType ImageType
        {
            get { return _type; }
            set { _type = value; }
        }

        public string DisplayName
        {
            get { return _dispName; }
            set { _dispName = value; }
        }

        /// <summary>
        /// Returns the live list, so changes made through it alter what the item matches.
        /// </summary>
        public List<string> Extensions
        {
            get { return _vExts; }
        }

        public ImageTypeItem(ImageType type, string dispName)
        {
            _type = type;
            _dispName = dispName;
            _vExts = new List<string>();
        }

        public void AddExtensions(string ext)
        {
            _vExts.Add(ext);
        }

        #region IEnumerable<string> 成员

        /// <summary>
        /// Yields the extensions in the order they were added.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            foreach (string ext in _vExts)
            {
                yield return ext;
            }
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

    internal class ImageTypeManager
    {
        private List<ImageTypeItem> _vItems;

        public ImageTypeManager()
        {
            _vItems = new List<ImageTypeItem>();
            PopulateSupportedImageTypes();
        }

        //输入的字符串可以带也可以不带.，比如jpg，.jpg都可以
        public ImageType GetImageTypeByExtension(string ext)
        {
            if (String.IsNullOrEmpty(ext))
            {
                return ImageType.Unknown;
            }

            // Normalizes the input before matching: " JPG" becomes ".jpg" and maps to Jpeg, while
            // input of only spaces becomes "." and yields Unknown. Stored extensions are compared
            // with exact, case-sensitive equality.
            ext = ext.ToLower().Trim();
            if (!ext.StartsWith("."))
            {
                ext = "." + ext;
            }
            foreach (ImageTypeItem item in _vItems)
            {
                var extList = item as IEnumerable<string>;
                foreach (string s in extList)
                {
                    if (s.Equals(ext))
                    {
                        return item.ImageType;
                    }
                }
            }

            return ImageType.Unknown;
        }

        public ImageType GetImageTypeByFileName(string file)
        {
            if (String.IsNullOrEmpty(file))
            {
                return ImageType.Unknown;
            }

            // Path.GetExtension keeps the dot and the case, so "scan.TIFF" gives ".TIFF", which
            // the lookup lowers to ".tiff". A name without an extension gives an empty string and
            // therefore Unknown.
            string ext = System.IO.Path.GetExtension(file);
            return GetImageTypeByExtension(ext);
        }

        private void PopulateSupportedImageTypes()
        {
            AddImageType(ImageType.Bmp, "Bitmap", ".bmp");
            AddImageType(ImageType.Png, "PNG", ".png");
            AddImageType(ImageType.Jpeg, "JPG", ".jpg", ".jpeg");
            AddImageType(ImageType.Tiff, "TIFF", ".tif", ".tiff");
            AddImageType(ImageType.Gif, "GIF", ".gif");
        }

        /// <summary>
        /// A null extensions array registers the type with no extensions, so it can never be found
        /// by extension.
        /// </summary>
        private void AddImageType(ImageType type, string dispName, params string[] extensions)
        {
            ImageTypeItem item = new ImageTypeItem(type, dispName);
            if (extensions != null)
            {
                foreach (string s in extensions)
                {
                    item.AddExtensions(s);
                }
            }
            _vItems.Add(item);
        }
    }
}
