/*
 * Fills a combo box with one entry per image type. Each entry's key is the enum's integer value,
 * and its text is a short extension-style label. A null array yields an empty list, and a type
 * without a label gets empty text.
 */
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Utility
{
	public class ComboDropListHelper
	{
		public static ComboDropList CreateComboDropListForImageType(ComboBox comboBox, ImageType[] listImageType)
		{
			ComboDropList		combo = new ComboDropList();
			combo.Init(comboBox);

			int			count = listImageType == null ? 0 : listImageType.Length;
			for(int i=0; i<count; i++)
			{
				ImageType		type = listImageType[i];
				string			typeName = GetImageTypeName(type);
				combo.AddItem((int)type, typeName);
			}
			return combo;
		}
		static string GetImageTypeName(ImageType type)
		{
			string		name = "";
			switch(type)
			{
				case ImageType.Bmp:
					name = "BMP";
					break;
				case ImageType.Png:
					name = "PNG";
					break;
				case ImageType.Jpeg:
					name = "JPG";
					break;
				case ImageType.Gif:
					name = "GIF";
					break;
				case ImageType.Tiff:
					name = "TIF";
					break;
				case ImageType.Ipdx:
					name = "IPDX";
					break;
			}
			return name;
		}
	}
}
