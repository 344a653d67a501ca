using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// PlaqueEditor.
	/// </summary>
    internal class PlaqueEditor : RoundRectangleEditor
	{
        // nothing to do
    }
}
