/*
 * Holds one optional text style that overrides the default, made up of a use-it flag, a font name,
 * a FontStyle and a SimpleColor that starts from Constants.DefaultForegroundColor. CopyFrom
 * accepts any IDataSettings but changes nothing unless the argument really is a
 * CustomFontSettings. Clone builds a fresh instance and fills it through CopyFrom. Both CopyFrom
 * and Reset write the colour into the SimpleColor this object already holds instead of swapping in
 * another reference.
 */
using System;
using System.Drawing;

namespace minoTec.Interface
{
	/// <summary>
	/// 自定义的文字的样式
	/// </summary>
	public class CustomFontSettings
		: IDataSettings, ICloneable
	{
		/// <summary>
		/// 是否用户自定义文字样式
		/// </summary>
		private bool _useCustomSettings = false;

		/// <summary>
		/// 文本所使用的字体名
		/// </summary>
		private string _fontName = string.Empty;

		/// <summary>
		/// 文本所使用的字体颜色
		/// </summary>
		private SimpleColor _cr = SimpleColor.FromRGB(Constants.DefaultForegroundColor);

		/// <summary>
		/// 文本字样（粗体、斜体等）
		/// </summary>
		private FontStyle _style;

        /// <summary>
        /// 获取或设置是否用户自定义了文字样式
        /// </summary>
		public bool UseCustomSettings
		{
			get
			{
				return _useCustomSettings;
			}
			set
			{
				_useCustomSettings = value;
			}
		}

        /// <summary>
        /// 获取或设置文字的颜色
        /// </summary>
        public SimpleColor Color
        {
            get
            {
                return _cr;
            }
            set
            {
                _cr = value;
            }
        }

        /// <summary>
        /// 获取或设置文字的字样
        /// </summary>
        public FontStyle FontStyle
        {
            get
            {
                return _style;
            }
            set
            {
                _style = value;
            }
        }

        /// <summary>
        /// 文本所使用的字体名
        /// </summary>
        public string FontName
        {
            get
            {
                return _fontName;
            }
            set
            {
                _fontName = value;
            }
        }

		/// <summary>
		/// 从参数对象复制本对象中
		/// </summary>
		/// <param name="data">参数对象</param>
		public void CopyFrom(IDataSettings data)
		{
			// The as-cast gives null both for a null argument and for any other IDataSettings
			// type, so in either case the call returns without changing anything.
			CustomFontSettings target = data as CustomFontSettings;
			if (target != null)
			{
				this.UseCustomSettings = target.UseCustomSettings;
				this.FontName = target.FontName;
				this.FontStyle = target.FontStyle;
				// The colour is copied into this object's own SimpleColor instead of taking over
				// target's reference, so the two objects never end up sharing one colour instance.
				this.Color.CopyFrom(target.Color);
			}
		}

		/// <summary>
		/// 复位处理，重新设置为缺省值。
		/// </summary>
		public void Reset()
		{
			UseCustomSettings = false;

			FontName = string.Empty;
			FontStyle = FontStyle.Regular;
			// Reset writes the default colour into the existing Color object, so any caller
			// already holding that reference sees the change.
			Color.SetColor(Constants.DefaultForegroundColor);

		}

        /// <summary>
        /// 克隆当前对象
        /// </summary>
        /// <returns></returns>
		public object Clone()
		{
			CustomFontSettings ret = new CustomFontSettings();

			// Clone copies only what CopyFrom copies, so a field added to this class must also be
			// added to CopyFrom or clones will silently lose it.
			ret.CopyFrom(this);

			return ret;
		}
	}
}
