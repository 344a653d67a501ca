/*
 * Hands every input, null or blank included, to SentenceCaseConverter, without the blank check
 * that the other case commands make.
 */
namespace minoTec.Editor
{
	using minoTec.Interface;
	using minoTec.Utility;

	internal class CommandTextSentenceCase : CommandChangeTextCase
	{
		public CommandTextSentenceCase(IPicDocument doc): base(doc)
		{
			_name = Properties.Resources.CommandTextSentenceCase_Name;
		}

		protected override string ProcessString(string text)
		{
			return SentenceCaseConverter.ToSentenceCase(text);
		}
	}
}
