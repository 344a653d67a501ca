/*
 * Holds pixelation settings: a cell size and a flag for keeping cells inside the boundary. The
 * constructor and Reset set the cell size to Constants.DefaultPixelationCellSize, and the flag
 * starts false. CopyFrom ignores data that is not a PixelationSettings, and Clone returns a
 * separate object with both values. The CellSize setter does no range check.
 */
using System;

namespace minoTec.Interface
{
    public class PixelationSettings : IDataSettings, ICloneable
    {
        private int _sizeCell;
        private bool _bConstrainCellInBoundary;

        public int CellSize { get { return _sizeCell; } set { _sizeCell = value; } }
        public bool ConstrainCellsInBoundary { get { return _bConstrainCellInBoundary; } set { _bConstrainCellInBoundary = value; } }

        public PixelationSettings()
        {
            _sizeCell = Constants.DefaultPixelationCellSize;
        }

        public void CopyFrom(IDataSettings data)
        {
            if (data is PixelationSettings temp)
            {
                _sizeCell = temp.CellSize;
                _bConstrainCellInBoundary = temp.ConstrainCellsInBoundary;
            }
        }

        public void Reset()
        {
            _sizeCell = Constants.DefaultPixelationCellSize;
            _bConstrainCellInBoundary = false;
        }

        public object Clone()
        {
            var item = new PixelationSettings();
            item.CellSize = _sizeCell;
            item.ConstrainCellsInBoundary = _bConstrainCellInBoundary;

            return item;
        }
    }
}
