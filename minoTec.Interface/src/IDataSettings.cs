/*
 * Cloneable settings that can copy from another instance and reset.
 */
using System;

namespace minoTec.Interface
{
    public interface IDataSettings : ICloneable
    {
        void CopyFrom(IDataSettings data);

        void Reset();
    }
}
