/*
 * Replaces pixel colours in place according to ColorReplacementSettings. Each pixel goes to one
 * ColorReplacer and is overwritten only when SubstituteColor returns true. Empty input, or
 * settings without data, do nothing.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
	public static class UtilImageReplaceColors
	{
		public static void ReplaceColors(Color[] colors, ColorReplacementSettings settings)
		{
			if((null == colors) || (0 == colors.Length) || (null == settings))
				return;
			
			if(!settings.HasData)
				return;
			
			ColorReplacer replacer = new ColorReplacer(settings);
			int nCount = colors.Length;
			for(int i = 0; i < nCount; i ++)
			{
				Color crNew = colors[i];
				if(replacer.SubstituteColor(ref crNew))
				{
					colors[i] = crNew;
				}
			}
		}
	}
}
