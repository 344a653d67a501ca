/*
 * Upper-cases text with the current culture, so results can differ by locale, as with the Turkish
 * dotted and dotless i; blank or null text returns an empty string.
 */
namespace minoTec.Editor
{
	using System.Globalization;
	using minoTec.Interface;

	internal class CommandTextUpperCase : CommandChangeTextCase
	{
		public CommandTextUpperCase(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandTextUpperCase_Name;
		}

		protected override string ProcessString(string text)
		{
			string result = string.Empty;
			if (!string.IsNullOrWhiteSpace(text))
			{
				result = text.ToUpper(CultureInfo.CurrentCulture);
			}

			return result;
		}
	}
}
