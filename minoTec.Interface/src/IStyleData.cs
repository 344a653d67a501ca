using System;

namespace minoTec.Interface
{
    // data to be persisted, versatile data implementation
    // support four common data clone/copy/reset operations
    public interface IStyleData : ICloneable
    {
        void CopyFrom(IStyleData data);
        void Reset();
    }
}
