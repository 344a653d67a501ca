/*
 * Takes a list of shapes through Init, then returns the selected one.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IChooseShape
    {
        void Init(List<IShape> shapes);

        IShape GetSelectedShape();
    }
}
