/*
 * Makes a boolean show and accept localized yes/no words from the resources instead of True and
 * False. As a BooleanConverter, it keeps the base behavior for every other conversion.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;

using minoTec.Utility.Properties;

namespace minoTec.Utility
{
	public class YesNoConverter: BooleanConverter
	{
		/// <summary>
		/// Index 0 holds the word for true and index 1 the word for false; ConvertTo and
		/// ConvertFrom both depend on this order.
		/// </summary>
		private List<string> _values;
		
		public YesNoConverter():base()
		{
			_values = new List<string>();
			_values.Add(Resources.YesNoConverter_Yes);
			_values.Add(Resources.YesNoConverter_No);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if(value is bool && destinationType == typeof(string))
			{
				return _values[((bool)value)? 0 : 1];
			}
			
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Matches either word ignoring case. Any other input, including a non-string (which leaves
		/// strValue null), falls through to BooleanConverter, which still parses True and False.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string strValue = value as string;
			
			if(string.Equals(strValue, _values[0], StringComparison.InvariantCultureIgnoreCase))
				return true;
			
			if(string.Equals(strValue, _values[1], StringComparison.InvariantCultureIgnoreCase))
				return false;
			
			return base.ConvertFrom(context, culture, value);
		}
	}
}
