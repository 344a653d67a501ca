/*
 * Title-cases text with the current culture's TextInfo, which leaves words that are entirely upper
 * case unchanged; null or whitespace-only input yields an empty string.
 */
namespace minoTec.Editor
{
	using System.Globalization;
	using minoTec.Interface;

	internal class CommandTextTitleCase : CommandChangeTextCase
	{
		public CommandTextTitleCase(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandTextTitleCase_Name;
		}

		protected override string ProcessString(string text)
		{
			string result = string.Empty;
			if (!string.IsNullOrWhiteSpace(text))
			{
				result = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
			}

			return result;
		}
	}
}
