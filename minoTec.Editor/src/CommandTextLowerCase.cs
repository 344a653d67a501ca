/*
 * Lower-cases text with the current culture's rules for CommandChangeTextCase; null, empty or
 * whitespace-only text becomes an empty string, so text made only of spaces is dropped.
 */
namespace minoTec.Editor
{
	using System.Globalization;
	using minoTec.Interface;

	internal class CommandTextLowerCase : CommandChangeTextCase
	{
		public CommandTextLowerCase(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandTextLowerCase_Name;
		}

		protected override string ProcessString(string text)
		{
			string result = string.Empty;
			if (!string.IsNullOrWhiteSpace(text))
			{
				result = text.ToLower(CultureInfo.CurrentCulture);
			}

			return result;
		}
	}
}
