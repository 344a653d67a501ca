/*
 * Declares a creator for paths that adds nothing to ShapeCreator.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class PathCreator: ShapeCreator
	{
        
    }
}
