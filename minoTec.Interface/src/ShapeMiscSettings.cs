/*
 * Holds miscellaneous shape settings, which here is only the group rendering type. It defaults to
 * Unknown, which Reset restores. CopyFrom accepts only another ShapeMiscSettings, and Clone
 * returns a new instance carrying the same value.
 */
using System;
namespace minoTec.Interface
{
    public class ShapeMiscSettings : IDataSettings, ICloneable
    {
        private GroupRenderingType _groupRender = GroupRenderingType.Unknown;
        #region properties
        public GroupRenderingType GroupRendering
        {
            get
            {
                return _groupRender;
            }

            set
            {
                _groupRender = value;
            }
        }
        #endregion

        /// <summary>
        /// Copies only from a ShapeMiscSettings. Any other IDataSettings, or null, leaves this
        /// instance unchanged.
        /// </summary>
        public void CopyFrom(IDataSettings data)
        {
            ShapeMiscSettings src = data as ShapeMiscSettings;
            if (src != null)
            {
                _groupRender = src.GroupRendering;
            }
        }

        public void Reset()
        {
            _groupRender = GroupRenderingType.Unknown;
        }

        /// <summary>
        /// Virtual, so a derived class can return its own type.
        /// </summary>
        public virtual object Clone()
        {
            ShapeMiscSettings data = new ShapeMiscSettings();
            data.GroupRendering    = _groupRender;

            return data;
        }
    }
}
