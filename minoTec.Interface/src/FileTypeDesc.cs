/*
 * Returns localized descriptions for the BMP, JPEG and PNG file types, reading each from the
 * Resources class whenever its property is read.
 */
using minoTec.Interface.Properties;

namespace minoTec.Interface
{
	public static class FileTypeDesc
	{
		public static string BMP
		{
			get
			{
				return Resources.FileTypeDesc_BitmapFiles;
			}
		}

		public static string JPEG
		{
			get
			{
				return Resources.FileTypeDesc_JPEG;
			}
		}

        public static string PNG
        {
            get
            {
                return Resources.FileTypeDesc_PNG;
            }
        }
    }
}
